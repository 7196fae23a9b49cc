/*
 * Declares the CAP subscriber for inspection issues, registered as a singleton through Furion's
 * ISingleton. Besides set, sync and delete handlers, it carries the message-sending steps of the
 * main service. Each of these takes only an issue id, except the overdue check, which takes no
 * date at all, unlike the service method that needs an overdueDate.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.EvnoZa.Request;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题主订阅服务接口
/// </summary>
[Description("巡检问题主订阅服务接口")]
public interface IInspectionIssuesSubscriberService : ICapSubscribe, ISingleton
{
    /// <summary>
    /// 收到咨询巡检问题确认
    /// </summary>
    [DisplayName("获取逾期问题并发送消息")]
    Task SendMsgByToBeConfirmedAsync(long id, CancellationToken cancellationToken = default);
    /// <summary>
    /// 咨询巡检抄送/收到咨询巡检整改
    /// </summary>
    [DisplayName("咨询巡检抄送/收到咨询巡检整改")]
    Task SendMsgByPassAsync(long id, CancellationToken cancellationToken = default);
    /// <summary>
    /// 获取逾期问题并发送消息
    /// </summary>
    [DisplayName("获取逾期问题并发送消息")]
    Task SendOverdueIssuesMsgAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据业务条件发送消息
    /// </summary>
    [DisplayName("根据业务条件发送消息")]
    Task SendMsgByBusinessAsync(long id, CancellationToken cancellationToken = default);
    /// <summary>
    /// These handlers take the same request types as IInspectionIssuesService's SetAsync, SyncAsync
    /// and DeleteAsync but return a bare Task, so they report no success value.
    /// </summary>
    Task SetAsync(SetInspectionIssuesRequest request, CancellationToken cancellationToken = default);
    Task SyncAsync(SyncRequest<SetInspectionIssuesRequest> request, CancellationToken cancellationToken = default);
    Task DeleteAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default);
}
