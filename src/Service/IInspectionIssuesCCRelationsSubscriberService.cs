/*
 * Declares the CAP subscriber for inspection-issue CC relations, registered by Furion as a single
 * shared instance through ISingleton.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.EvnoZa.Request;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题抄送人关联订阅服务接口
/// </summary>
[Description("巡检问题抄送人关联订阅服务接口")]
public interface IInspectionIssuesCCRelationsSubscriberService : ICapSubscribe, ISingleton
{
    /// <summary>
    /// Mirrors the service's set, sync and delete request types, but returns Task with no bool
    /// result.
    /// </summary>
    Task SetAsync(SetInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);
    Task SyncAsync(SyncRequest<SetInspectionIssuesCCRelationsRequest> request, CancellationToken cancellationToken = default);
    Task DeleteAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);
}
