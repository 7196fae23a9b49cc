using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 整改记录访问客户端类接口
/// </summary>
[Description("整改记录访问客户端类")]
public interface IRectificationRecordClient : ISetClient<SetRectificationRecordRequest>
{
    /// <summary>
    /// 获取整改记录分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取整改记录分页列表")]
    new Task<IPagedList<RectificationRecordItemResponse>> PageAsync(PageRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取整改记录列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取整改记录列表")]
    new Task<IEnumerable<RectificationRecordItemResponse>> GetListAsync(ListRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条整改记录对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条整改记录对象实例")]
    new Task<RectificationRecordResponse?> GetAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步整改记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetRectificationRecordRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除整改记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除整改记录")]
    new Task<bool> DeleteAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default);
}
