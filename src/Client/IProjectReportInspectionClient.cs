using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 工程报检访问客户端类接口
/// </summary>
[Description("工程报检访问客户端类")]
public interface IProjectReportInspectionClient : ISetClient<SetProjectReportInspectionRequest>
{
    /// <summary>
    /// 获取工程报检分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取工程报检分页列表")]
    new Task<IPagedList<ProjectReportInspectionItemResponse>> PageAsync(PageProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取工程报检列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取工程报检列表")]
    new Task<IEnumerable<ProjectReportInspectionItemResponse>> GetListAsync(ListProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条工程报检对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条工程报检对象实例")]
    new Task<ProjectReportInspectionResponse?> GetAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置工程报检启/禁用状态
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置工程报检启/禁用状态")]
    Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步工程报检
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetProjectReportInspectionRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除工程报检
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除工程报检")]
    new Task<bool> DeleteAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default);
}
