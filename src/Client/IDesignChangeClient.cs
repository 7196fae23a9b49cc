using System.ComponentModel;

namespace RenneVik.EvnoZa.Client;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联访问客户端类接口
/// </summary>
[Description("存储变更单基本信息，作为全流程核心关联访问客户端类")]
public interface IDesignChangeClient : ISetClient<SetDesignChangeRequest>
{
    /// <summary>
    /// 获取存储变更单基本信息，作为全流程核心关联分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联分页列表")]
    new Task<IPagedList<DesignChangeItemResponse>> PageAsync(PageDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取存储变更单基本信息，作为全流程核心关联列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联列表")]
    new Task<IEnumerable<DesignChangeItemResponse>> GetListAsync(ListDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条存储变更单基本信息，作为全流程核心关联对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条存储变更单基本信息，作为全流程核心关联对象实例")]
    new Task<DesignChangeResponse?> GetAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置存储变更单基本信息，作为全流程核心关联启/禁用状态
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联启/禁用状态")]
    Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步存储变更单基本信息，作为全流程核心关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    new Task<bool> SyncAsync(SyncRequest<SetDesignChangeRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除存储变更单基本信息，作为全流程核心关联
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除存储变更单基本信息，作为全流程核心关联")]
    new Task<bool> DeleteAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default);
}
