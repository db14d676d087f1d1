/*
 * Hosts the program in-process for tests, points its Default connection string at a fresh
 * temporary SQLite file, and gives tests an HTTP client plus scoped access to the same database.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime;

namespace BackEnd.Tests;

/// <summary>
/// The real program over HTTP, on a temporary SQLite file of its own.
/// </summary>
public sealed class TestApp : IDisposable
{
    private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private readonly WebApplicationFactory<Program> _factory;

    public TestApp(params object[] rows)
    {
        _factory = new WebApplicationFactory<Program>()
            .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + _file));
        Client = _factory.CreateClient();
        // Runs after CreateClient has started the host, whose startup created the schema on this
        // file; all seed rows are written by one SaveChanges.
        Read(db => { db.AddRange(rows); return db.SaveChanges(); });
    }

    public HttpClient Client { get; }

    public async Task<T> Call<T>(HttpMethod method, string url, object body = null)
    {
        var reply = await Client.SendAsync(new(method, url) { Content = body == null ? null : JsonContent.Create(body) });
        // Returns only Data, so callers never see the Code or Message of the reply.
        return (await reply.Content.ReadFromJsonAsync<ResponseData<T>>()).Data;
    }

    public T Read<T>(Func<XTimeDbContext, T> read)
    {
        using var scope = _factory.Services.CreateScope();
        return read(scope.ServiceProvider.GetRequiredService<XTimeDbContext>());
    }

    public void Dispose()
    {
        _factory.Dispose();
        File.Delete(_file);
    }
}
