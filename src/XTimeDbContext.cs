/*
 * Exposes the profile and quiz question sets that the services query.
 */
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan.Admin.Dtos;
using QuaviNia.XTime.MCN.User;

namespace QuaviNia.XTime;

/// <summary>
/// Profiles with their albums, and quiz questions.
/// </summary>
public class XTimeDbContext : DbContext
{
    public XTimeDbContext(DbContextOptions<XTimeDbContext> options) : base(options)
    {
    }

    public DbSet<UserInfos> UserInfos { get; set; }

    public DbSet<ExamQuestionsDto> ExamQuestions { get; set; }

    /// <summary>
    /// UserAddressInfo is an owned type, so its fields are kept in the UserInfos table rather than
    /// in a table of their own.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.Entity<UserInfos>().OwnsOne(u => u.UserAddressInfo);
}
