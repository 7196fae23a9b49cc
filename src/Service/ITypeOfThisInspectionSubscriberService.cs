/*
 * Declares the CAP subscriber for inspection-type records, registered by Furion as one shared
 * instance through ISingleton.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.EvnoZa.Request;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 本次检查类型订阅服务接口
/// </summary>
[Description("本次检查类型订阅服务接口")]
public interface ITypeOfThisInspectionSubscriberService : ICapSubscribe, ISingleton
{
    /// <summary>
    /// Handlers reuse the service's request types and return Task with no bool.
    /// </summary>
    Task SetAsync(SetTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// The status handler takes SetProjectReportInspectionStatusRequest, the same status request
    /// the ITypeOfThisInspectionService.SetStatusAsync method accepts.
    /// </summary>
    Task SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);
    Task SyncAsync(SyncRequest<SetTypeOfThisInspectionRequest> request, CancellationToken cancellationToken = default);
    Task DeleteAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);
}
