using System;

namespace QuaviNia.XTime.MCN.User.Dtos;

/// <summary>
/// One row of the back-office supervisor list.
/// </summary>
public class TeacherPageResponseDto
{
    public Guid UserId { get; set; }

    public string Name { get; set; }

    public string PhoneNumber { get; set; }
}
