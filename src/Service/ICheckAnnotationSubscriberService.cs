using DotNetCore.CAP;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 检查批注订阅服务接口
/// </summary>
[Description("检查批注订阅服务接口")]
public interface ICheckAnnotationSubscriberService : ICapSubscribe
{
    /// <summary>
    /// 设置检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task SetAsync(SetCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task SyncAsync(SyncRequest<SetCheckAnnotationRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task DeleteAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default);
}
