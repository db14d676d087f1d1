using System;

namespace QuaviNia.XTime.MCN.Plan.Admin.Dtos;

/// <summary>
/// A stored question of a quiz.
/// </summary>
public class ExamQuestionsDto : ExamQuestionsCreateDto
{
    public Guid Id { get; set; }

    public Guid ExamId { get; set; }
}
