using DotNetCore.CAP;
using Furion.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联订阅服务
/// </summary>
[Description("存储变更单基本信息，作为全流程核心关联订阅服务")]
public class DesignChangeSubscriberService(IServiceScopeFactory scopeFactory)
    : SubscriberServiceBase<IDesignChangeExtendService>(scopeFactory), IDesignChangeSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("EvnoZa.DesignChange.Set", Group = Constant.GroupName)]
    public virtual Task SetAsync(SetDesignChangeRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.DesignChange.SetStatus", Group = Constant.GroupName)]
    public virtual Task SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SetStatusAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.DesignChange.Sync", Group = Constant.GroupName)]
    public virtual Task SyncAsync(SyncRequest<SetDesignChangeRequest> request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("EvnoZa.DesignChange.Delete", Group = Constant.GroupName)]
    public virtual Task DeleteAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default)
        => CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
