/*
 * Declares the CAP subscriber for project report inspections, registered by Furion as one shared
 * instance through ISingleton.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.EvnoZa.Request;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 工程报检订阅服务接口
/// </summary>
[Description("工程报检订阅服务接口")]
public interface IProjectReportInspectionSubscriberService : ICapSubscribe, ISingleton
{
    /// <summary>
    /// Takes the same request types as IProjectReportInspectionService's write methods but returns
    /// Task without a bool result.
    /// </summary>
    Task SetAsync(SetProjectReportInspectionRequest request, CancellationToken cancellationToken = default);
    Task SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);
    Task SyncAsync(SyncRequest<SetProjectReportInspectionRequest> request, CancellationToken cancellationToken = default);
    Task DeleteAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default);
}
