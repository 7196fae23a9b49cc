using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 检查批注服务接口
/// </summary>
[Description("检查批注服务接口")]
public interface ICheckAnnotationService : IService
{
    /// <summary>
    /// 获取检查批注分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取检查批注分页列表")]
    Task<IPagedList<CheckAnnotationItemResponse>> PageAsync(PageCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取检查批注列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取检查批注列表")]
    Task<IEnumerable<CheckAnnotationItemResponse>> GetListAsync(ListCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条检查批注对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条检查批注对象实例")]
    Task<CheckAnnotationResponse?> GetAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置检查批注")]
    Task<bool> SetAsync(SetCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步检查批注")]
    Task<bool> SyncAsync(SyncRequest<SetCheckAnnotationRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除检查批注")]
    Task<bool> DeleteAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default);
}
