using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 巡检问题主访问客户端类接口
/// </summary>
[Description("巡检问题主访问客户端类")]
public interface IInspectionIssuesClient : ISetClient<SetInspectionIssuesRequest>
{
    /// <summary>
    /// 获取巡检问题主分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取巡检问题主分页列表")]
    new Task<IPagedList<InspectionIssuesItemResponse>> PageAsync(PageInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取巡检问题主列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取巡检问题主列表")]
    new Task<IEnumerable<InspectionIssuesItemResponse>> GetListAsync(ListInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条巡检问题主对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条巡检问题主对象实例")]
    new Task<InspectionIssuesResponse?> GetAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步巡检问题主
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetInspectionIssuesRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除巡检问题主
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除巡检问题主")]
    new Task<bool> DeleteAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default);
}
