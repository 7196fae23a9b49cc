using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 变更影响关联订阅服务
/// </summary>
[Description("变更影响关联订阅服务")]
public class ChangeImpactMappingSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<IChangeImpactMappingService>(scopeFactory), IChangeImpactMappingSubscriberService, ISingleton
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ChangeImpactMapping.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ChangeImpactMapping.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetChangeImpactMappingRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.ChangeImpactMapping.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
