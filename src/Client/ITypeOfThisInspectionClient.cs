using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 本次检查类型访问客户端类接口
/// </summary>
[Description("本次检查类型访问客户端类")]
public interface ITypeOfThisInspectionClient : ISetClient<SetTypeOfThisInspectionRequest>
{
    /// <summary>
    /// 获取本次检查类型分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取本次检查类型分页列表")]
    new Task<IPagedList<TypeOfThisInspectionItemResponse>> PageAsync(PageTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取本次检查类型列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取本次检查类型列表")]
    new Task<IEnumerable<TypeOfThisInspectionItemResponse>> GetListAsync(ListTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条本次检查类型对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条本次检查类型对象实例")]
    new Task<TypeOfThisInspectionResponse?> GetAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置本次检查类型启/禁用状态
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置本次检查类型启/禁用状态")]
    Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步本次检查类型
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetTypeOfThisInspectionRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除本次检查类型
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除本次检查类型")]
    new Task<bool> DeleteAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default);
}
