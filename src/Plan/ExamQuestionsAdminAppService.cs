/*
 * Reads and writes the question rows of one quiz through XTimeDbContext, and wraps each result in
 * ResponseData with Code 200. Insert and Update build their rows with the private Add, which only
 * stages them. Each action saves once, so Update's removal and its re-insert go out in the same
 * SaveChangesAsync call. The status and delete actions work on one question by Id and report in
 * Result whether it was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.MCN.Plan.Admin.Dtos;

namespace QuaviNia.XTime.MCN.Plan;

/// <summary>
/// Admin over a quiz's questions, served as its own controller.
/// </summary>
[ApiController]
[Route("api/app/exam-questions-admin")]
public class ExamQuestionsAdminAppService : ControllerBase, IExamQuestionsAdminAppService
{
    private readonly XTimeDbContext _db;

    public ExamQuestionsAdminAppService(XTimeDbContext db) => _db = db;

    /// <summary>
    /// Copies each input into a new row tied to examId and leaves Id empty for the context to fill
    /// when the row is added; nothing is saved here.
    /// </summary>
    private void Add(Guid examId, List<ExamQuestionsCreateDto> input) =>
        _db.ExamQuestions.AddRange(input.Select(q => new ExamQuestionsDto
        {
            ExamId = examId, Title = q.Title, Options = q.Options, Answer = q.Answer, Sort = q.Sort, Status = q.Status
        }));

    [HttpGet]
    public async Task<ResponseData<List<ExamQuestionsDto>>> GetAsync(Guid examId) => new()
    {
        Code = 200, Data = await _db.ExamQuestions.Where(q => q.ExamId == examId).OrderBy(q => q.Sort).ToListAsync()
    };

    [HttpPost]
    public async Task<ResponseData<ExamQuestionsCreateResponseDto>> InsertAsync(Guid examId, List<ExamQuestionsCreateDto> input)
    {
        Add(examId, input);
        await _db.SaveChangesAsync();
        return new() { Code = 200, Data = new() { Result = true } };
    }

    [HttpPut]
    public async Task<ResponseData<ExamQuestionsUpdateResponseDto>> UpdateAsync(Guid examId, List<ExamQuestionsCreateDto> input)
    {
        // Replaces the whole question set: an empty input leaves the quiz with no questions, yet
        // Result is still true.
        _db.ExamQuestions.RemoveRange(_db.ExamQuestions.Where(q => q.ExamId == examId));
        Add(examId, input);
        await _db.SaveChangesAsync();
        return new() { Code = 200, Data = new() { Result = true } };
    }

    [HttpPut("{id}/status")]
    public async Task<ResponseData<ExamQuestionsUpdateResponseDto>> UpdateStatusAsync(Guid id, Status status)
    {
        var q = await _db.ExamQuestions.FindAsync(id);
        if (q != null)
        {
            q.Status = status;
            await _db.SaveChangesAsync();
        }
        // An unknown id still answers Code 200, with Result false.
        return new() { Code = 200, Data = new() { Result = q != null } };
    }

    [HttpDelete("{id}")]
    public async Task<ResponseData<ExamQuestionsDeleteResponseDto>> DeleteAsync(Guid id)
    {
        var q = await _db.ExamQuestions.FindAsync(id);
        if (q != null)
        {
            _db.ExamQuestions.Remove(q);
            await _db.SaveChangesAsync();
        }
        return new() { Code = 200, Data = new() { Result = q != null } };
    }
}
