using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 变更影响关联服务接口
/// </summary>
[Description("变更影响关联服务接口")]
public interface IChangeImpactMappingService : IService
{
    /// <summary>
    /// 根据主表Id删除变更影响关联
    /// </summary>
    /// <param name="requests"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据主表Id删除变更影响关联")]
    Task<bool> AddListAsync(IEnumerable<SetChangeImpactMappingRequest> requests, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据主表Id获取变更影响关联列表
    /// </summary>
    /// <param name="DcId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据主表Id获取变更影响关联列表")]
    Task<IEnumerable<ChangeImpactMappingResponse>> GetListByDCIdAsync(long DcId, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据主表Id获取变更影响关联列表
    /// </summary>
    /// <param name="dcIds"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据主表Id获取变更影响关联列表")]
    Task<IEnumerable<ChangeImpactMappingResponse>> GetListByDCIdsAsync(IEnumerable<long> dcIds, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据主表Id删除变更影响关联
    /// </summary>
    /// <param name="DcId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据主表Id删除变更影响关联")]
    Task<bool> DeleteByDCIdAsync(long DcId, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取变更影响关联分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取变更影响关联分页列表")]
    Task<IPagedList<ChangeImpactMappingItemResponse>> PageAsync(PageChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取变更影响关联列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取变更影响关联列表")]
    Task<IEnumerable<ChangeImpactMappingItemResponse>> GetListAsync(ListChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条变更影响关联对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条变更影响关联对象实例")]
    Task<ChangeImpactMappingResponse?> GetAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置变更影响关联")]
    Task<bool> SetAsync(SetChangeImpactMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步变更影响关联")]
    Task<bool> SyncAsync(SyncRequest<SetChangeImpactMappingRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除变更影响关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除变更影响关联")]
    Task<bool> DeleteAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default);
}
