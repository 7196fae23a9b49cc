using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 变更影响关联访问客户端类接口
/// </summary>
[Description("变更影响关联访问客户端类")]
public interface IChangeImpactMappingClient : ISetClient<SetChangeImpactMappingRequest>
{
    /// <summary>
    /// 获取变更影响关联分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取变更影响关联分页列表")]
    new Task<IPagedList<ChangeImpactMappingItemResponse>> PageAsync(PageChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取变更影响关联列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取变更影响关联列表")]
    new Task<IEnumerable<ChangeImpactMappingItemResponse>> GetListAsync(ListChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条变更影响关联对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条变更影响关联对象实例")]
    new Task<ChangeImpactMappingResponse?> GetAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetChangeImpactMappingRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除变更影响关联")]
    new Task<bool> DeleteAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default);
}
