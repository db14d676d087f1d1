/*
 * Serves trainee and supervisor profiles from the UserInfos set: a paged, keyword-filtered list
 * for each role, a full profile read and update by id, and a read and update of the signed-in
 * trainee. The signed-in user comes from the NameIdentifier claim that HeaderSignInMiddleware sets
 * from a request header. Supervisor and inviter names are looked up by id in the same table, and a
 * missing row gives a null name rather than an error. Each update writes the fields it lists from
 * the request and saves once.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.MCN.User.Dtos;

namespace QuaviNia.XTime.MCN.User;

/// <summary>
/// Trainee and supervisor profiles for the back office and the app, served as its own controller.
/// </summary>
[ApiController]
[Route("api/app/user-infos")]
public class UserInfosAppService : ControllerBase, IUserInfosAppService
{
    private readonly XTimeDbContext _db;

    public UserInfosAppService(XTimeDbContext db) => _db = db;

    /// <summary>
    /// Trainees or supervisors whose name or phone number holds the keyword, by name.
    /// </summary>
    private IQueryable<UserInfos> Find(bool isTeacher, string keyword) => _db.UserInfos
        .Where(u => u.IsTeacher == isTeacher && (string.IsNullOrEmpty(keyword) || u.Name.Contains(keyword) || u.PhoneNumber.Contains(keyword)))
        .OrderBy(u => u.Name);

    /// <summary>
    /// Null when no profile has that id.
    /// </summary>
    private Task<string> NameOfAsync(Guid userId) =>
        _db.UserInfos.Where(u => u.Id == userId).Select(u => u.Name).FirstOrDefaultAsync();

    /// <summary>
    /// Guid.Empty when the request has no parseable NameIdentifier claim, so the app actions then
    /// look up Guid.Empty.
    /// </summary>
    private Guid CurrentUserId =>
        Guid.TryParse(User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : Guid.Empty;

    [HttpGet("student-page")]
    public async Task<ResponseData<PagedResultDto<StudentPageResponseDto>>> GetStudentPageAsync([FromQuery] StudentPageRequestDto input)
    {
        var query = Find(false, input.Keyword);
        // PageIndex counts from 1: index 2 with size 10 skips 10 rows and takes the next 10. The
        // supervisor name is a subquery inside the projection, so the page is read in one query.
        var items = await query.Skip((input.PageIndex - 1) * input.PageSize).Take(input.PageSize)
            .Select(u => new StudentPageResponseDto
            {
                UserId = u.Id, Name = u.Name, PhoneNumber = u.PhoneNumber, Sex = u.Sex, Avatar = u.Avatar,
                StudyStartDate = u.StudyStartDate, DouYinName = u.DouYinName, DouYinId = u.DouYinId, TeacherId = u.TeacherId,
                TeacherName = _db.UserInfos.Where(t => t.Id == u.TeacherId).Select(t => t.Name).FirstOrDefault(),
                UserAddress = u.UserAddress, UserSynopsis = u.UserSynopsis, Albums = u.Albums.ToList()
            }).ToListAsync();
        // The count runs over the unpaged query, so TotalCount is every match, not the size of the
        // page.
        return new() { Code = 200, Data = new() { TotalCount = await query.CountAsync(), Items = items } };
    }

    [HttpGet("student/{userId}")]
    public async Task<ResponseData<StudentResponseDto>> GetStudentAsync(Guid userId)
    {
        // Albums are loaded with Include here because this reply returns them.
        var u = await _db.UserInfos.Include(x => x.Albums).FirstOrDefaultAsync(x => x.Id == userId);
        // A missing profile answers Code 404 with a message and no Data.
        if (u == null) return new() { Code = 404, Message = "用户不存在" };
        return new()
        {
            Code = 200,
            Data = new()
            {
                UserId = u.Id, UserName = u.Name, PhoneNumber = u.PhoneNumber, StudyStartDate = u.StudyStartDate,
                DouYinName = u.DouYinName, DouYinId = u.DouYinId, TeacherId = u.TeacherId, TeacherName = await NameOfAsync(u.TeacherId),
                Sex = u.Sex, Avatar = u.Avatar, UserAddress = u.UserAddress, Albums = u.Albums, UserSynopsis = u.UserSynopsis,
                RecommendId = u.RecommendId, RecommendName = await NameOfAsync(u.RecommendId), UserAddressInfo = u.UserAddressInfo
            }
        };
    }

    [HttpPut("student/{userId}")]
    public async Task<ResponseData<UpdateStudentResponseDto>> UpdateStudentAsync(Guid userId, UpdateStudentRequestDto input)
    {
        // For an unknown id nothing is saved, and the reply is Result false with Code 200.
        var u = await _db.UserInfos.FindAsync(userId);
        if (u != null)
        {
            // Every listed field is overwritten from input, so a field left out of the request is
            // stored as its default.
            u.StudyStartDate = input.StudyStartDate; u.DouYinName = input.DouYinName; u.DouYinId = input.DouYinId;
            u.TeacherId = input.TeacherId; u.UserAddress = input.UserAddress; u.UserSynopsis = input.UserSynopsis;
            u.Sex = input.Sex; u.Avatar = input.Avatar; u.Name = input.Name; u.UserAddressInfo = input.UserAddressInfo;
            await _db.SaveChangesAsync();
        }
        return new() { Code = 200, Data = new() { Result = u != null } };
    }

    [HttpGet("teacher-page")]
    public async Task<ResponseData<PagedResultDto<TeacherPageResponseDto>>> GetTeacherPageAsync([FromQuery] TeacherPageRequestDto input)
    {
        // Uses the same paging as the trainee list, limited to supervisors.
        var query = Find(true, input.Keyword);
        var items = await query.Skip((input.PageIndex - 1) * input.PageSize).Take(input.PageSize)
            .Select(u => new TeacherPageResponseDto { UserId = u.Id, Name = u.Name, PhoneNumber = u.PhoneNumber }).ToListAsync();
        return new() { Code = 200, Data = new() { TotalCount = await query.CountAsync(), Items = items } };
    }

    [HttpGet("student")]
    public async Task<ResponseData<StudentAppResponseDto>> GetStudentAsync()
    {
        // No Include here, and Albums are not part of this reply.
        var u = await _db.UserInfos.FindAsync(CurrentUserId);
        if (u == null) return new() { Code = 404, Message = "用户不存在" };
        return new()
        {
            Code = 200,
            Data = new()
            {
                UserId = u.Id, UserName = u.Name, PhoneNumber = u.PhoneNumber, StudyStartDate = u.StudyStartDate,
                DouYinName = u.DouYinName, DouYinId = u.DouYinId, TeacherId = u.TeacherId, TeacherName = await NameOfAsync(u.TeacherId),
                Sex = u.Sex, Avatar = u.Avatar, UserAddress = u.UserAddress, UserSynopsis = u.UserSynopsis,
                RecommendId = u.RecommendId, RecommendName = await NameOfAsync(u.RecommendId), UserAddressInfo = u.UserAddressInfo
            }
        };
    }

    [HttpPut("student-app")]
    public async Task<ResponseData<UpdateStudentAppResponseDto>> UpdateStudentAppAsync(UpdateStudentAppRequestDto input)
    {
        var u = await _db.UserInfos.FindAsync(CurrentUserId);
        if (u != null)
        {
            // Works like UpdateStudentAsync, except that StudyStartDate is not copied, so the app
            // cannot change it.
            u.DouYinName = input.DouYinName; u.DouYinId = input.DouYinId; u.TeacherId = input.TeacherId;
            u.UserAddress = input.UserAddress; u.UserSynopsis = input.UserSynopsis; u.Sex = input.Sex;
            u.Avatar = input.Avatar; u.Name = input.Name; u.UserAddressInfo = input.UserAddressInfo;
            await _db.SaveChangesAsync();
        }
        return new() { Code = 200, Data = new() { Result = u != null } };
    }
}
