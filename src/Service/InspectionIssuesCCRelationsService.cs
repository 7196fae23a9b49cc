using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题抄送人关联服务
/// </summary>
[Description("巡检问题抄送人关联服务")]
public class InspectionIssuesCCRelationsService(EvnoZaDbContext db, ICurrentUser currentUser)
    : ServiceBase<InspectionIssuesCCRelations>(db, currentUser), IInspectionIssuesCCRelationsService
{
    /// <inheritdoc />
    [DisplayName("根据主表Id获取关联的数据信息")]
    public virtual Task<IEnumerable<InspectionIssuesCCRelationsItemResponse>> GetListAsync(long iid, int sourceType, CancellationToken cancellationToken = default)
        => ListAsync<InspectionIssuesCCRelationsItemResponse>(Table.Where(e => e.IIId == iid && e.SourceType == sourceType), cancellationToken, oldestFirst: true);

    /// <inheritdoc />
    [DisplayName("获取巡检问题抄送人关联分页列表")]
    public virtual Task<IPagedList<InspectionIssuesCCRelationsItemResponse>> PageAsync(PageInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => PageAsync<InspectionIssuesCCRelationsItemResponse>(Table, request, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取巡检问题抄送人关联列表")]
    public virtual Task<IEnumerable<InspectionIssuesCCRelationsItemResponse>> GetListAsync(ListInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => GetListAsync(request.IIId, request.SourceType, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条巡检问题抄送人关联对象实例")]
    public virtual async Task<InspectionIssuesCCRelationsResponse> GetAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => (await FindAsync<InspectionIssuesCCRelationsResponse>(request.Id, cancellationToken))!;

    /// <inheritdoc />
    [DisplayName("设置巡检问题抄送人关联")]
    public virtual async Task<bool> SetAsync(SetInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, null, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("同步巡检问题抄送人关联")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetInspectionIssuesCCRelationsRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除巡检问题抄送人关联")]
    public virtual Task<bool> DeleteAsync(KeyInspectionIssuesCCRelationsRequest request, CancellationToken cancellationToken = default)
        => RemoveAsync(request.Id, cancellationToken);
}
