using System;
using System.Collections.Generic;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.MCN.User.Dtos;

namespace QuaviNia.XTime.MCN.User;

/// <summary>
/// A trainee's or a supervisor's profile, one row per user.
/// </summary>
public class UserInfos
{
    public Guid Id { get; set; }

    /// <summary>
    /// Tells a supervisor (主任) from a trainee.
    /// </summary>
    public bool IsTeacher { get; set; }

    public string Name { get; set; }

    public string PhoneNumber { get; set; }

    public Sex Sex { get; set; }

    public string Avatar { get; set; }

    public DateTime StudyStartDate { get; set; }

    public string DouYinName { get; set; }

    public string DouYinId { get; set; }

    public Guid TeacherId { get; set; }

    public Guid RecommendId { get; set; }

    public string UserAddress { get; set; }

    public string UserSynopsis { get; set; }

    public UserAddressInfo UserAddressInfo { get; set; }

    public List<Albums> Albums { get; set; } = new();
}
