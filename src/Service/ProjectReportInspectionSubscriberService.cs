using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 工程报检订阅服务
/// </summary>
[Description("工程报检订阅服务")]
public class ProjectReportInspectionSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<IProjectReportInspectionService>(scopeFactory), IProjectReportInspectionSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ProjectReportInspection.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ProjectReportInspection.SetStatus", Group = Constant.GroupName)]
    public virtual Task SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetStatusAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ProjectReportInspection.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetProjectReportInspectionRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ProjectReportInspection.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
