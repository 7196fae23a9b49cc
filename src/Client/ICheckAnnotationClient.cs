using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 检查批注访问客户端类接口
/// </summary>
[Description("检查批注访问客户端类")]
public interface ICheckAnnotationClient : ISetClient<SetCheckAnnotationRequest>
{
    /// <summary>
    /// 获取检查批注分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取检查批注分页列表")]
    new Task<IPagedList<CheckAnnotationItemResponse>> PageAsync(PageCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取检查批注列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取检查批注列表")]
    new Task<IEnumerable<CheckAnnotationItemResponse>> GetListAsync(ListCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条检查批注对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条检查批注对象实例")]
    new Task<CheckAnnotationResponse?> GetAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetCheckAnnotationRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除检查批注
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除检查批注")]
    new Task<bool> DeleteAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default);
}
