using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题主订阅服务
/// </summary>
[Description("巡检问题主订阅服务")]
public class InspectionIssuesSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<IInspectionIssuesService>(scopeFactory), IInspectionIssuesSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssues.SendMsgByToBeConfirmed", Group = Constant.GroupName)]
    public virtual Task SendMsgByToBeConfirmedAsync(long id, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SendMsgByToBeConfirmedAsync(id, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssues.SendMsgByPass", Group = Constant.GroupName)]
    public virtual Task SendMsgByPassAsync(long id, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SendMsgByPassAsync(id, cancellationToken));

    /// <summary>
    /// 获取逾期问题并发送消息：截止时间为现在
    /// </summary>
    [CapSubscribe("EvnoZa.InspectionIssues.SendOverdueIssuesMsg", Group = Constant.GroupName)]
    public virtual Task SendOverdueIssuesMsgAsync(CancellationToken cancellationToken = default)
        => CallAsync(s => s.SendOverdueIssuesMsgAsync(DateTime.Now, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssues.SendMsgByBusiness", Group = Constant.GroupName)]
    public virtual Task SendMsgByBusinessAsync(long id, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SendMsgByBusinessAsync(id, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssues.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssues.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetInspectionIssuesRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssues.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
