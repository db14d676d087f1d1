/*
 * Declares the remote admin operations on exam questions. Listing, bulk insert and bulk update are
 * keyed by the exam id, while status change and delete act on a single question id. The interface
 * extends ABP's IApplicationService and IRemoteService, so implementations can be exposed as
 * remote endpoints. Each result comes wrapped in ResponseData.
 */
using QuaviNia.XTime.MCN.Plan.Admin.Dtos;
using QuaviNia.XTime.MCN.Plan.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.MCN.Plan
{
    /// <summary>
    /// UpdateAsync takes the same ExamQuestionsCreateDto list as InsertAsync, so both bulk calls
    /// accept identical item shapes.
    /// </summary>
    public interface IExamQuestionsAdminAppService
    : Volo.Abp.Application.Services.IApplicationService,
        Volo.Abp.IRemoteService
    {
        /// <summary>
        /// 获取测验题列表
        /// </summary>
        /// <returns></returns>
        Task<ResponseData<List<ExamQuestionsDto>>> GetAsync(Guid examId);
        /// <summary>
        /// 添加测验题
        /// </summary>
        /// <returns></returns>
        Task<ResponseData<ExamQuestionsCreateResponseDto>> InsertAsync(Guid examId, List<ExamQuestionsCreateDto> input);
        /// <summary>
        /// 更新测验题
        /// </summary>
        /// <returns></returns>
        Task<ResponseData<ExamQuestionsUpdateResponseDto>> UpdateAsync(Guid examId, List<ExamQuestionsCreateDto> input);
        /// <summary>
        /// 更新测验题状态
        /// </summary>
        /// <returns></returns>
        Task<ResponseData<ExamQuestionsUpdateResponseDto>> UpdateStatusAsync(Guid id, Status status);
        /// <summary>
        /// 删除测验题
        /// </summary>
        /// <returns></returns>
        Task<ResponseData<ExamQuestionsDeleteResponseDto>> DeleteAsync(Guid id);
    }
}
