/*
 * Declares the CAP subscriber side for design-change records. ICapSubscribe marks it for CAP's
 * subscriber discovery, and ISingleton has Furion register one shared instance.
 */
using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.EvnoZa.Request;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联订阅服务接口
/// </summary>
[Description("存储变更单基本信息，作为全流程核心关联订阅服务接口")]
public interface IDesignChangeSubscriberService : ICapSubscribe, ISingleton
{
    /// <summary>
    /// These handlers take the same request types as the write methods of
    /// IDesignChangeExtendService but return a bare Task, so they give back no success flag.
    /// </summary>
    Task SetAsync(SetDesignChangeRequest request, CancellationToken cancellationToken = default);
    Task SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);
    Task SyncAsync(SyncRequest<SetDesignChangeRequest> request, CancellationToken cancellationToken = default);
    Task DeleteAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default);
}
