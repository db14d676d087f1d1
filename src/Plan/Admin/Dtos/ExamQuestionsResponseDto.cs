namespace QuaviNia.XTime.MCN.Plan.Admin.Dtos;

/// <summary>
/// Result only signals whether the insert succeeded.
/// </summary>
public class ExamQuestionsCreateResponseDto
{
    public bool Result { get; set; }
}

/// <summary>
/// Result only signals whether the update succeeded.
/// </summary>
public class ExamQuestionsUpdateResponseDto
{
    public bool Result { get; set; }
}

/// <summary>
/// Result only signals whether the delete succeeded.
/// </summary>
public class ExamQuestionsDeleteResponseDto
{
    public bool Result { get; set; }
}
