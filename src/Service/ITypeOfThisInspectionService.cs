/*
 * Declares the contract for inspection-type records tied to a project report inspection. It adds
 * representative opinion entry and update, single and batch check-in, and a review-status update
 * keyed by one id to the usual page, list, get, set, status, sync and delete members.
 * GetListByHostIdAsync carries NonAction, so ASP.NET Core's action discovery does not treat it as
 * an endpoint, and it stays a plain call for other code. SetStatusAsync takes
 * SetProjectReportInspectionStatusRequest, the same status request the project report inspection
 * service uses. BatchCheckInAsync takes a sequence of the same CheckinRequest that CheckInAsync
 * handles one at a time.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using Microsoft.AspNetCore.Mvc;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.Service;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 本次检查类型服务接口
/// </summary>
public interface ITypeOfThisInspectionService : IService, ITransient
{
    /// <summary>
    /// 根据工程报检Id获取关联的数据信息
    /// </summary>
    [DisplayName("根据工程报检Id获取关联的数据信息")]
    [NonAction]
    Task<IEnumerable<TypeOfThisInspectionItemResponse>> GetListByHostIdAsync(long iid, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置咨询代表意见
    /// </summary>
    [DisplayName("设置咨询代表意见")]
    Task<bool> AddOpinionAsync(AddOpinionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置咨询代表意见
    /// </summary>
    [DisplayName("设置咨询代表意见")]
    Task<bool> UpdateOpinionAsync(UpdateOpinionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置咨询代表签到
    /// </summary>
    [DisplayName("设置咨询代表签到")]
    Task<bool> CheckInAsync(CheckinRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置咨询代表批量签到
    /// </summary>
    [DisplayName("设置咨询代表批量签到")]
    Task<bool> BatchCheckInAsync(IEnumerable<CheckinRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// [接口方法] 批量更新工程报检记录的整改审核完成状态
    /// </summary>
    Task<bool> SetRejectedRecordsReviewStatusAsync(long Id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取本次检查类型分页列表
    /// </summary>
    [DisplayName("获取本次检查类型分页列表")]
    Task<IPagedList<TypeOfThisInspectionItemResponse>> PageAsync(PageTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取本次检查类型列表
    /// </summary>
    [DisplayName("获取本次检查类型列表")]
    Task<IEnumerable<TypeOfThisInspectionItemResponse>> GetListAsync(ListTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条本次检查类型对象实例
    /// </summary>
    [DisplayName("获取单条本次检查类型对象实例")]
    Task<TypeOfThisInspectionResponse> GetAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置本次检查类型
    /// </summary>
    [DisplayName("设置本次检查类型")]
    Task<bool> SetAsync(SetTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置本次检查类型启/禁用状态
    /// </summary>
    [DisplayName("设置本次检查类型启/禁用状态")]
    Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步本次检查类型
    /// </summary>
    [DisplayName("同步本次检查类型")]
    Task<bool> SyncAsync(SyncRequest<SetTypeOfThisInspectionRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除本次检查类型
    /// </summary>
    [DisplayName("删除本次检查类型")]
    Task<bool> DeleteAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a bare long id instead of a key request object. Like
    /// SetRejectedRecordsReviewStatusAsync, it has no DisplayName, and unlike GetListByHostIdAsync
    /// it has no NonAction attribute.
    /// </summary>
    Task<bool> DeleteByProjectReportInspectionIdAsync(long Id, CancellationToken cancellationToken = default);
}
