using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 检查批注订阅服务
/// </summary>
[Description("检查批注订阅服务")]
public class CheckAnnotationSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<ICheckAnnotationService>(scopeFactory), ICheckAnnotationSubscriberService, ISingleton
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.CheckAnnotation.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.CheckAnnotation.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetCheckAnnotationRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.CheckAnnotation.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
