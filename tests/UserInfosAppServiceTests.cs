/*
 * Checks the profile endpoints over HTTP against a TestApp built by Seeded. It seeds one
 * supervisor, one trainee tied to him as both supervisor and inviter, and any extra trainees a
 * test adds. Each test reads replies through TestApp.Call or the raw client and checks the stored
 * rows with Read.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using QuaviNia.XTime;
using QuaviNia.XTime.MCN.User;
using QuaviNia.XTime.MCN.User.Dtos;
using Volo.Abp.Application.Dtos;
using Xunit;

namespace BackEnd.Tests;

public class UserInfosAppServiceTests
{
    private const string Api = "api/app/user-infos/";
    /// <summary>
    /// Fixed ids let tests address the seeded rows, while each test still gets its own database.
    /// </summary>
    private static readonly Guid Teacher = Guid.NewGuid(), Student = Guid.NewGuid();

    /// <summary>
    /// A supervisor, his trainee with an album, and other trainees.
    /// </summary>
    private static TestApp Seeded(params UserInfos[] others) => new(others.Append(
        new UserInfos { Id = Teacher, IsTeacher = true, Name = "王主任", PhoneNumber = "13900000000" }).Append(
        new UserInfos
        {
            Id = Student, Name = "李明", PhoneNumber = "13800000000", TeacherId = Teacher, RecommendId = Teacher,
            StudyStartDate = new DateTime(2026, 1, 1), Albums = { new Albums { Title = "春" } }, UserAddressInfo = new() { City = "杭州" }
        }).ToArray());

    [Fact]
    public async Task StudentPage_lists_trainees_with_supervisor_name_and_albums()
    {
        using var app = Seeded();
        var page = await app.Call<PagedResultDto<StudentPageResponseDto>>(HttpMethod.Get, Api + "student-page");
        // The supervisor is filtered out by role, which leaves the one trainee.
        Assert.Equal(1, page.TotalCount);
        Assert.Equal(("李明", "王主任", "春"), (page.Items[0].Name, page.Items[0].TeacherName, page.Items[0].Albums.Single().Title));
    }

    [Fact]
    public async Task StudentPage_counts_every_match_and_returns_the_asked_page()
    {
        using var app = Seeded(new UserInfos { Name = "张三" }, new UserInfos { Name = "赵四" });
        // Ordered by name, the three trainees sort as 张三, 李明, 赵四; page 2 of size 2 skips 2 rows
        // and leaves 赵四.
        var page = await app.Call<PagedResultDto<StudentPageResponseDto>>(HttpMethod.Get, Api + "student-page?PageIndex=2&PageSize=2");
        Assert.Equal((3, "赵四"), (page.TotalCount, page.Items.Single().Name));
    }

    [Fact]
    public async Task TeacherPage_lists_supervisors_only_matched_by_keyword()
    {
        using var app = Seeded();
        var found = await app.Call<PagedResultDto<TeacherPageResponseDto>>(HttpMethod.Get, Api + "teacher-page?Keyword=1390");
        Assert.Equal("王主任", found.Items.Single().Name);
        // 1380 matches the trainee's phone, yet the role filter still finds no supervisor.
        var trainee = await app.Call<PagedResultDto<TeacherPageResponseDto>>(HttpMethod.Get, Api + "teacher-page?Keyword=1380");
        Assert.Equal(0, trainee.TotalCount);
    }

    [Fact]
    public async Task GetStudent_looks_up_supervisor_inviter_albums_and_address()
    {
        using var app = Seeded();
        var s = await app.Call<StudentResponseDto>(HttpMethod.Get, Api + "student/" + Student);
        // RecommendId is also the supervisor, so both looked-up names are the same.
        Assert.Equal(("李明", "王主任", "王主任", "春", "杭州"), (s.UserName, s.TeacherName, s.RecommendName, s.Albums.Single().Title, s.UserAddressInfo.City));
    }

    [Fact]
    public async Task UpdateStudent_sets_name_and_study_start_date()
    {
        using var app = Seeded();
        var input = new UpdateStudentRequestDto { Name = "李明明", StudyStartDate = new DateTime(2026, 3, 1) };
        // Fields not set in input are written as defaults too; the test only checks the name and
        // the date.
        Assert.True((await app.Call<UpdateStudentResponseDto>(HttpMethod.Put, Api + "student/" + Student, input)).Result);
        var u = app.Read(db => db.UserInfos.Find(Student));
        Assert.Equal(("李明明", new DateTime(2026, 3, 1)), (u.Name, u.StudyStartDate));
    }

    [Fact]
    public async Task Unknown_user_id_answers_404_and_result_false()
    {
        using var app = Seeded();
        // Reads through the raw client because Call drops Code.
        var get = await app.Client.GetFromJsonAsync<ResponseData<StudentResponseDto>>(Api + "student/" + Guid.NewGuid());
        Assert.Equal((404, null), (get.Code, get.Data));
        // An empty body is enough, since the id matches no profile.
        Assert.False((await app.Call<UpdateStudentResponseDto>(HttpMethod.Put, Api + "student/" + Guid.NewGuid(), new { })).Result);
    }

    [Fact]
    public async Task Keyword_over_100_characters_answers_400()
    {
        using var app = Seeded();
        // 101 characters is one past the limit that the expected message names.
        var reply = await app.Client.GetAsync(Api + "student-page?Keyword=" + new string('a', 101));
        Assert.Equal(HttpStatusCode.BadRequest, reply.StatusCode);
        Assert.Contains("Keyword长度不能超过100。", await reply.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task App_reads_and_updates_the_signed_in_trainee_but_not_his_study_start_date()
    {
        using var app = Seeded();
        // HeaderSignInMiddleware turns this header into the NameIdentifier claim that
        // CurrentUserId reads.
        app.Client.DefaultRequestHeaders.Add("X-User-Id", Student.ToString());
        var s = await app.Call<StudentAppResponseDto>(HttpMethod.Get, Api + "student");
        Assert.Equal((Student, "李明", "王主任"), (s.UserId, s.UserName, s.TeacherName));
        var input = new UpdateStudentAppRequestDto { Name = "小李", DouYinName = "dy" };
        Assert.True((await app.Call<UpdateStudentAppResponseDto>(HttpMethod.Put, Api + "student-app", input)).Result);
        var u = app.Read(db => db.UserInfos.Find(Student));
        // The study start date keeps its seeded value because the app update does not copy it.
        Assert.Equal(("小李", "dy", new DateTime(2026, 1, 1)), (u.Name, u.DouYinName, u.StudyStartDate));
    }
}
