using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.Service;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题抄送人关联服务接口
/// </summary>
[Description("巡检问题抄送人关联服务接口")]
public interface IInspectionIssuesCCRelationsService : IService, ITransient
{
    /// <summary>
    /// 根据主表Id获取关联的数据信息
    /// </summary>
    [DisplayName("根据主表Id获取关联的数据信息")]
    Task<IEnumerable<InspectionIssuesCCRelationsItemResponse>> GetListAsync(long iid, int sourceType, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取巡检问题抄送人关联分页列表
    /// </summary>
    [DisplayName("获取巡检问题抄送人关联分页列表")]
    Task<IPagedList<InspectionIssuesCCRelationsItemResponse>> PageAsync(PageInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取巡检问题抄送人关联列表
    /// </summary>
    [DisplayName("获取巡检问题抄送人关联列表")]
    Task<IEnumerable<InspectionIssuesCCRelationsItemResponse>> GetListAsync(ListInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条巡检问题抄送人关联对象实例
    /// </summary>
    [DisplayName("获取单条巡检问题抄送人关联对象实例")]
    Task<InspectionIssuesCCRelationsResponse> GetAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置巡检问题抄送人关联
    /// </summary>
    [DisplayName("设置巡检问题抄送人关联")]
    Task<bool> SetAsync(SetInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步巡检问题抄送人关联
    /// </summary>
    [DisplayName("同步巡检问题抄送人关联")]
    Task<bool> SyncAsync(SyncRequest<SetInspectionIssuesCCRelationsRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除巡检问题抄送人关联
    /// </summary>
    [DisplayName("删除巡检问题抄送人关联")]
    Task<bool> DeleteAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default);
}
