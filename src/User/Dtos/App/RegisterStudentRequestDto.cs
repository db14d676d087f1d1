using System.ComponentModel.DataAnnotations;

namespace QuaviNia.XTime.MCN.User.Dtos.App;

public class RegisterStudentRequestDto
{
    /// <summary>
    /// 用户名，一般为手机号
    /// </summary>
    [RegularExpression(@"^1[3456789]\d{9}$", ErrorMessage = "{0}格式不正确")]
    public string Phone { get; set; }

    /// <summary>
    /// 密码
    /// </summary>
    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
    public string Password { get; set; }

    /// <summary>
    /// 验证码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 邀请的会员编号
    /// </summary>
    public string Inviter { get; set; }
}
