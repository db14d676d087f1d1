using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.MCN.Plan.Admin.Dtos;

/// <summary>
/// One question of a quiz as the admin sends it; it has no Id.
/// </summary>
public class ExamQuestionsCreateDto
{
    public string Title { get; set; }

    public string Options { get; set; }

    public string Answer { get; set; }

    public int Sort { get; set; }

    public Status Status { get; set; }
}
