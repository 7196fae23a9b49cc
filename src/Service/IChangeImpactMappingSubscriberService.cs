using DotNetCore.CAP;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 变更影响关联订阅服务接口
/// </summary>
[Description("变更影响关联订阅服务接口")]
public interface IChangeImpactMappingSubscriberService : ICapSubscribe
{
    /// <summary>
    /// 设置变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task SetAsync(SetChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task SyncAsync(SyncRequest<SetChangeImpactMappingRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task DeleteAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default);
}
