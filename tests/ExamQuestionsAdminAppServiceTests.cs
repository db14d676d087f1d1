/*
 * Exercises the quiz question endpoints over HTTP through TestApp; each test runs on its own
 * seeded database and then checks the replies and the stored rows. Exam and Other are two quiz ids
 * shared by all tests. Seeding a row of Other shows that reads and replacements stay within the
 * quiz asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.MCN.Plan.Admin.Dtos;
using Xunit;

namespace BackEnd.Tests;

public class ExamQuestionsAdminAppServiceTests
{
    private const string Api = "api/app/exam-questions-admin";
    private static readonly Guid Exam = Guid.NewGuid(), Other = Guid.NewGuid();

    /// <summary>
    /// Leaves Id empty; the context fills it in when TestApp adds the row.
    /// </summary>
    private static ExamQuestionsDto Row(Guid examId, string title, int sort = 0) => new() { ExamId = examId, Title = title, Sort = sort };

    [Fact]
    public async Task Get_lists_the_quiz_questions_in_sort_order()
    {
        // O1 has the lowest Sort but belongs to Other, so only Q1 (sort 1) and then Q2 (sort 2)
        // come back.
        using var app = new TestApp(Row(Exam, "Q2", 2), Row(Exam, "Q1", 1), Row(Other, "O1"));
        var list = await app.Call<List<ExamQuestionsDto>>(HttpMethod.Get, Api + "?examId=" + Exam);
        Assert.Equal(new[] { "Q1", "Q2" }, list.Select(q => q.Title));
    }

    [Fact]
    public async Task Insert_adds_each_question_with_a_new_id()
    {
        using var app = new TestApp();
        var input = new[] { new ExamQuestionsCreateDto { Title = "Q1" }, new ExamQuestionsCreateDto { Title = "Q2" } };
        Assert.True((await app.Call<ExamQuestionsCreateResponseDto>(HttpMethod.Post, Api + "?examId=" + Exam, input)).Result);
        // The distinct Ids count 2 only if each inserted row got its own key.
        Assert.Equal(2, app.Read(db => db.ExamQuestions.Where(q => q.ExamId == Exam).Select(q => q.Id).Distinct().Count()));
    }

    [Fact]
    public async Task Update_replaces_the_quiz_questions_and_leaves_other_quizzes_alone()
    {
        using var app = new TestApp(Row(Exam, "Q1"), Row(Other, "O1"));
        var input = new[] { new ExamQuestionsCreateDto { Title = "N1" } };
        Assert.True((await app.Call<ExamQuestionsUpdateResponseDto>(HttpMethod.Put, Api + "?examId=" + Exam, input)).Result);
        // Sorted by title, the table holds N1 and O1: Q1 is gone and Other's row is kept.
        Assert.Equal(new[] { "N1", "O1" }, app.Read(db => db.ExamQuestions.OrderBy(q => q.Title).Select(q => q.Title).ToList()));
    }

    [Fact]
    public async Task UpdateStatus_sets_the_status_and_Delete_removes_the_question()
    {
        var q = Row(Exam, "Q1");
        using var app = new TestApp(q);
        // q.Id is valid here because seeding has already added q; status=on binds to the enum by
        // name.
        Assert.True((await app.Call<ExamQuestionsUpdateResponseDto>(HttpMethod.Put, $"{Api}/{q.Id}/status?status=on")).Result);
        Assert.Equal(Status.on, app.Read(db => db.ExamQuestions.Find(q.Id).Status));
        Assert.True((await app.Call<ExamQuestionsDeleteResponseDto>(HttpMethod.Delete, $"{Api}/{q.Id}")).Result);
        Assert.Null(app.Read(db => db.ExamQuestions.Find(q.Id)));
    }

    [Fact]
    public async Task UpdateStatus_and_Delete_answer_false_for_an_unknown_id()
    {
        using var app = new TestApp();
        // Fresh Guids match no row, so both actions answer Result false.
        Assert.False((await app.Call<ExamQuestionsUpdateResponseDto>(HttpMethod.Put, $"{Api}/{Guid.NewGuid()}/status?status=on")).Result);
        Assert.False((await app.Call<ExamQuestionsDeleteResponseDto>(HttpMethod.Delete, $"{Api}/{Guid.NewGuid()}")).Result);
    }
}
