using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 整改记录订阅服务
/// </summary>
[Description("整改记录订阅服务")]
public class RectificationRecordSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<IRectificationRecordService>(scopeFactory), IRectificationRecordSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.RectificationRecord.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.RectificationRecord.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetRectificationRecordRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.RectificationRecord.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
