/*
 * Declares the user-info service contract in two groups: back-office calls that take an explicit
 * userId or a paging request, and front-end calls that take no user id. GetStudentAsync is
 * overloaded across the two groups. Each result comes wrapped in ResponseData, and the paged calls
 * also wrap PagedResultDto.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using QuaviNia.XTime.MCN.User.Dtos;
using QuaviNia.XTime.MCN.User.Dtos.App;

namespace QuaviNia.XTime.MCN.User;

/// <summary>
/// Extends IApplicationService, so ABP treats it as an application service.
/// </summary>
public interface IUserInfosAppService : IApplicationService
{
    #region 佣金后台

    /// <summary>
    ///     获取分页列表数据
    /// </summary>
    Task<ResponseData<PagedResultDto<StudentPageResponseDto>>> GetStudentPageAsync(StudentPageRequestDto input);

    /// <summary>
    ///     获取单条数据
    /// </summary>
    Task<ResponseData<StudentResponseDto>> GetStudentAsync(Guid userId);

    /// <summary>
    ///     更新数据
    /// </summary>
    Task<ResponseData<UpdateStudentResponseDto>> UpdateStudentAsync(Guid userId, UpdateStudentRequestDto input);
    
    /// <summary>
    /// 获取主任分页列表数据
    /// </summary>
    Task<ResponseData<PagedResultDto<TeacherPageResponseDto>>> GetTeacherPageAsync(TeacherPageRequestDto input);
    #endregion
    
    #region 前台
    
    /// <summary>
    /// 获取单条数据
    /// </summary>
    Task<ResponseData<StudentAppResponseDto>> GetStudentAsync();
    
    /// <summary>
    ///     更新数据
    /// </summary>
    Task<ResponseData<UpdateStudentAppResponseDto>> UpdateStudentAppAsync(UpdateStudentAppRequestDto input);
    #endregion
}
