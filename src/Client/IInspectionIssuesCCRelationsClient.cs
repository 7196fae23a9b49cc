using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 巡检问题抄送人关联访问客户端类接口
/// </summary>
[Description("巡检问题抄送人关联访问客户端类")]
public interface IInspectionIssuesCCRelationsClient : ISetClient<SetInspectionIssuesCCRelationsRequest>
{
    /// <summary>
    /// 获取巡检问题抄送人关联分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取巡检问题抄送人关联分页列表")]
    new Task<IPagedList<InspectionIssuesCCRelationsItemResponse>> PageAsync(PageInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取巡检问题抄送人关联列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取巡检问题抄送人关联列表")]
    new Task<IEnumerable<InspectionIssuesCCRelationsItemResponse>> GetListAsync(ListInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条巡检问题抄送人关联对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条巡检问题抄送人关联对象实例")]
    new Task<InspectionIssuesCCRelationsResponse?> GetAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步巡检问题抄送人关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetInspectionIssuesCCRelationsRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除巡检问题抄送人关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除巡检问题抄送人关联")]
    new Task<bool> DeleteAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);
}
