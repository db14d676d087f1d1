/*
 * Wraps a single boolean Result reporting the outcome of student registration.
 */
namespace QuaviNia.XTime.MCN.User.Dtos.App;

public class RegisterStudentResponseDto
{
    /// <summary>
    ///     结果
    /// </summary>
    public bool Result { get; set; }
}
