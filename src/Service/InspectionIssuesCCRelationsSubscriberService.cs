using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题抄送人关联订阅服务
/// </summary>
[Description("巡检问题抄送人关联订阅服务")]
public class InspectionIssuesCCRelationsSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<IInspectionIssuesCCRelationsService>(scopeFactory), IInspectionIssuesCCRelationsSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssuesCCRelations.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssuesCCRelations.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetInspectionIssuesCCRelationsRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.InspectionIssuesCCRelations.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
