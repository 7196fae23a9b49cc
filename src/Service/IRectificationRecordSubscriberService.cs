/*
 * Declares the CAP subscriber for rectification records, marked for singleton registration through
 * Furion's ISingleton.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.EvnoZa.Request;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 整改记录订阅服务接口
/// </summary>
[Description("整改记录订阅服务接口")]
public interface IRectificationRecordSubscriberService : ICapSubscribe, ISingleton
{
    /// <summary>
    /// Handlers reuse the service's set, sync and delete request types but return a bare Task.
    /// </summary>
    Task SetAsync(SetRectificationRecordRequest request, CancellationToken cancellationToken = default);
    Task SyncAsync(SyncRequest<SetRectificationRecordRequest> request, CancellationToken cancellationToken = default);
    Task DeleteAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default);
}
