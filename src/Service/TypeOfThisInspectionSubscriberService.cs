using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 本次检查类型订阅服务
/// </summary>
[Description("本次检查类型订阅服务")]
public class TypeOfThisInspectionSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<ITypeOfThisInspectionService>(scopeFactory), ITypeOfThisInspectionSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.TypeOfThisInspection.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.TypeOfThisInspection.SetStatus", Group = Constant.GroupName)]
    public virtual Task SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetStatusAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.TypeOfThisInspection.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetTypeOfThisInspectionRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.TypeOfThisInspection.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
