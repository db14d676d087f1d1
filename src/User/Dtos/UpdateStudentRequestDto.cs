using System;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.MCN.User.Dtos
{
    /// <summary>
    /// Back-office profile update; unlike the app version it also sets StudyStartDate.
    /// </summary>
    public class UpdateStudentRequestDto
    {
        /// <summary>
        /// 开始学习时间
        /// </summary>
        public DateTime StudyStartDate { get; set; }

        /// <summary>
        /// 抖音昵称
        /// </summary>
        public string DouYinName { get; set; }
        
        /// <summary>
        /// 抖音号
        /// </summary>
        public string DouYinId { get; set; }

        /// <summary>
        /// 我的主任
        /// </summary>
        public Guid TeacherId { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string UserAddress { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public string UserSynopsis { get; set; }
        
        /// <summary>
        /// 性别
        /// </summary>
        public Sex Sex { get; set; }
        
        /// <summary>
        /// 头像
        /// </summary>
        public string Avatar { get; set; }

        /// <summary>
        ///     姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 当前定位地址信息
        /// </summary>
        public UserAddressInfo UserAddressInfo { get; set; }
    }

    /// <summary>
    /// Result only signals whether the update succeeded.
    /// </summary>
    public class UpdateStudentResponseDto
    {
        /// <summary>
        ///     结果
        /// </summary>
        public bool Result { get; set; }
    }
}
