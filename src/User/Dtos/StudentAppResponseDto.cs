/*
 * Flat student profile returned by the parameterless GetStudentAsync overload; it carries the same
 * fields as StudentResponseDto except the Albums list.
 */
using System;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.MCN.User.Dtos;

public class StudentAppResponseDto
{
    public Guid UserId { get; set; }

    public string UserName { get; set; }
    
    public string PhoneNumber { get; set; }
    
    public DateTime StudyStartDate { get; set; }
    
    public string DouYinName { get; set; }
    
    public string DouYinId { get; set; }

    public Guid TeacherId { get; set; }
    
    public string TeacherName { get; set; }
    
    public Sex Sex { get; set; }
    
    public string Avatar { get; set; }

    public string UserAddress { get; set; }

    public string UserSynopsis { get; set; }

    /// <summary>
    /// Guid is a value type, so this cannot be null; an unset value reads as Guid.Empty.
    /// </summary>
    public Guid RecommendId { get; set; }

    public string RecommendName { get; set; }

    public UserAddressInfo UserAddressInfo { get; set; }
}
