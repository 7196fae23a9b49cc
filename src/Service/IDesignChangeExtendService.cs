using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.Service;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联服务接口
/// </summary>
[Description("存储变更单基本信息，作为全流程核心关联服务接口")]
public interface IDesignChangeExtendService : IService, ITransient
{
    /// <summary>
    /// 获取存储变更单基本信息，作为全流程核心关联分页列表
    /// </summary>
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联分页列表")]
    Task<IPagedList<DesignChangeItemResponse>> PageAsync(PageDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取存储变更单基本信息，作为全流程核心关联列表
    /// </summary>
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联列表")]
    Task<IEnumerable<DesignChangeItemResponse>> GetListAsync(ListDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条存储变更单基本信息，作为全流程核心关联对象实例
    /// </summary>
    [DisplayName("获取单条存储变更单基本信息，作为全流程核心关联对象实例")]
    Task<DesignChangeResponse> GetAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置存储变更单基本信息，作为全流程核心关联
    /// </summary>
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联")]
    Task<bool> SetAsync(SetDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置存储变更单基本信息，作为全流程核心关联启/禁用状态
    /// </summary>
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联启/禁用状态")]
    Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步存储变更单基本信息，作为全流程核心关联
    /// </summary>
    [DisplayName("同步存储变更单基本信息，作为全流程核心关联")]
    Task<bool> SyncAsync(SyncRequest<SetDesignChangeRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除存储变更单基本信息，作为全流程核心关联
    /// </summary>
    [DisplayName("删除存储变更单基本信息，作为全流程核心关联")]
    Task<bool> DeleteAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default);
}
