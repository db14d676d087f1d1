using System;
using System.Collections.Generic;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.MCN.User.Dtos;

/// <summary>
/// Back-office trainee detail; it adds albums and inviter fields to the list row.
/// </summary>
public class StudentResponseDto
{
    /// <summary>
    ///     主键
    /// </summary>
    public Guid UserId { get; set; }

    /// <summary>
    ///     姓名
    /// </summary>
    public string UserName { get; set; }
    
    /// <summary>
    ///     手机号
    /// </summary>
    public string PhoneNumber { get; set; }

    public DateTime StudyStartDate { get; set; }
    
    public string DouYinName { get; set; }
    
    public string DouYinId { get; set; }

    /// <summary>
    ///     主任
    /// </summary>
    public Guid TeacherId { get; set; }
    
    /// <summary>
    ///     主任
    /// </summary>
    public string TeacherName { get; set; }
    
    /// <summary>
    ///     性别
    /// </summary>
    public Sex Sex { get; set; }
    
    /// <summary>
    ///     头像
    /// </summary>
    public string Avatar { get; set; }
    
    /// <summary>
    /// 地址（定位中心点地址）
    /// </summary>
    public string UserAddress { get; set; }
    
    /// <summary>
    /// 合集
    /// </summary>
    public List<Albums> Albums { get; set; } = new();

    /// <summary>
    /// 简介
    /// </summary>
    public string UserSynopsis { get; set; }

    /// <summary>
    ///     邀请人ID
    /// </summary>
    public Guid RecommendId { get; set; }

    /// <summary>
    ///     邀请人姓名
    /// </summary>
    public string RecommendName { get; set; }

    /// <summary>
    /// 当前定位地址信息
    /// </summary>
    public UserAddressInfo UserAddressInfo { get; set; }
}
