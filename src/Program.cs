/*
 * Configures the web host with SQLite from the Default connection string, controllers, and the
 * header sign-in middleware.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<XTimeDbContext>(o => o.UseSqlite(builder.Configuration.GetConnectionString("Default")));
builder.Services.AddControllers();

var app = builder.Build();
// Creates the schema before any request is served; it runs in a scope because the context is a
// scoped service.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<XTimeDbContext>().Database.EnsureCreated();
app.UseMiddleware<HeaderSignInMiddleware>();
app.MapControllers();
app.Run();
