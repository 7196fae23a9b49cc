using DotNetCore.CAP;

using Furion.DependencyInjection;

using Microsoft.AspNetCore.Mvc;

using System.ComponentModel;

using RenneVik.Enums;
using RenneVik.Request;
using RenneVik.Service;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题主服务接口
/// </summary>
[Description("巡检问题主服务接口")]
public interface IInspectionIssuesService : IService, ITransient
{
    /// <summary>
    /// 新增巡检问题
    /// </summary>
    [DisplayName("新增巡检问题")]
    public Task<bool> AddAsync(BaseInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 驳回审核
    /// </summary>
    [DisplayName("驳回审核")]
    Task<bool> RejectAsync(BaseProblemAuditRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 通过审核
    /// </summary>
    [DisplayName("通过审核")]
    Task<bool> PassAsync(ProblemAuditRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 导出咨询问题报表
    /// </summary>
    [DisplayName("导出咨询问题报表")]
    public Task<XlsxFileResult> ExportAsync(PageInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取巡检问题详情
    /// </summary>
    [DisplayName("获取巡检问题详情")]
    public Task<InspectionIssuesDetailResponse> GetModelAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 分类统计巡检统计量
    /// </summary>
    [DisplayName("分类统计巡检统计量")]
    Task<IEnumerable<InspectionIssuesStateResponse>> GetStateStatAsync(InspectionIssuesStatRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取App端巡检问题主分页列表
    /// </summary>
    [DisplayName("获取App端巡检问题主分页列表")]
    Task<IPagedList<BaseInspectionIssuesItemResponse>> GetPageListAsync(PageInspectionIssuesByAppRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 状态回写
    /// </summary>
    [DisplayName("状态回写")]
    Task<bool> SetStateAsync(ValueText<long, InspectionIssuesState> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取逾期问题并发送消息
    /// </summary>
    [DisplayName("获取逾期问题并发送消息")]
    Task<bool> SendOverdueIssuesMsgAsync(DateTime overdueDate, CancellationToken cancellationToken = default);

    /// <summary>
    /// 收到咨询巡检问题确认
    /// </summary>
    [DisplayName("收到咨询巡检问题确认")]
    Task<bool> SendMsgByToBeConfirmedAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 咨询巡检抄送/收到咨询巡检整改
    /// </summary>
    [DisplayName("咨询巡检抄送/收到咨询巡检整改")]
    Task<bool> SendMsgByPassAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据业务条件发送消息
    /// </summary>
    [DisplayName("根据业务条件发送消息")]
    Task<bool> SendMsgByBusinessAsync(long id, CancellationToken cancellationToken = default);
    #region 后台业务服务
    /// <summary>
    /// 获取巡检问题主分页列表
    /// </summary>
    [DisplayName("获取巡检问题主分页列表")]
    Task<IPagedList<InspectionIssuesItemResponse>> PageAsync(PageInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取巡检问题主列表
    /// </summary>
    [DisplayName("获取巡检问题主列表")]
    Task<IEnumerable<InspectionIssuesItemResponse>> GetListAsync(ListInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条巡检问题主对象实例
    /// </summary>
    [DisplayName("获取单条巡检问题主对象实例")]
    Task<InspectionIssuesResponse> GetAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置巡检问题主
    /// </summary>
    [DisplayName("设置巡检问题主")]
    Task<bool> SetAsync(SetInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步巡检问题主
    /// </summary>
    [DisplayName("同步巡检问题主")]
    Task<bool> SyncAsync(SyncRequest<SetInspectionIssuesRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除巡检问题主
    /// </summary>
    [DisplayName("删除巡检问题主")]
    Task<bool> DeleteAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default);
    #endregion
}
