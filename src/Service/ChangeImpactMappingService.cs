/*
 * Serves the change impact mappings, each tied to a change by DCId, by handing queries and writes
 * to the ServiceBase helpers over Table. Lookups by DCId filter Table before listing. SetAsync
 * saves one request under its own Id and reports whether SaveAsync gave a result back, and
 * SyncAsync runs SetAsync for each item of the sync request. AddListAsync and DeleteByDCIdAsync
 * work on all the rows of a change at once.
 */
using Furion.DependencyInjection;
using Microsoft.EntityFrameworkCore;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 变更影响关联服务
/// </summary>
[Description("变更影响关联服务")]
public class ChangeImpactMappingService(EvnoZaDbContext db, ICurrentUser currentUser)
    : ServiceBase<ChangeImpactMapping>(db, currentUser), IChangeImpactMappingService, ITransient
{
    /// <inheritdoc />
    [DisplayName("批量新增变更影响关联")]
    public virtual async Task<bool> AddListAsync(IEnumerable<SetChangeImpactMappingRequest> requests, CancellationToken cancellationToken = default)
    {
        // Requests are saved one at a time, each awaited before the next, with 0 passed as the key
        // instead of request.Id as SetAsync passes; what SaveAsync returns is not checked.
        foreach (var request in requests) await SaveAsync(request, 0, null, cancellationToken);
        // True comes back for any input, an empty sequence included; an exception from SaveAsync
        // leaves the loop and reaches the caller instead.
        return true;
    }

    /// <inheritdoc />
    [DisplayName("根据主表Id获取变更影响关联列表")]
    public virtual Task<IEnumerable<ChangeImpactMappingResponse>> GetListByDCIdAsync(long DcId, CancellationToken cancellationToken = default)
        => ListAsync<ChangeImpactMappingResponse>(Table.Where(e => e.DCId == DcId), cancellationToken);

    /// <inheritdoc />
    [DisplayName("根据主表Id获取变更影响关联列表")]
    public virtual Task<IEnumerable<ChangeImpactMappingResponse>> GetListByDCIdsAsync(IEnumerable<long> dcIds, CancellationToken cancellationToken = default)
        => ListAsync<ChangeImpactMappingResponse>(Table.Where(e => dcIds.Contains(e.DCId)), cancellationToken);

    /// <inheritdoc />
    [DisplayName("根据主表Id删除变更影响关联")]
    public virtual async Task<bool> DeleteByDCIdAsync(long DcId, CancellationToken cancellationToken = default)
    {
        // ExecuteDeleteAsync sends one DELETE for every row with this DCId straight to the
        // database, without loading the rows or calling SaveChanges.
        await Table.Where(e => e.DCId == DcId).ExecuteDeleteAsync(cancellationToken);
        // True comes back whatever the row count, so a DcId with no mappings also gives true.
        return true;
    }

    /// <inheritdoc />
    [DisplayName("获取变更影响关联分页列表")]
    public virtual Task<IPagedList<ChangeImpactMappingItemResponse>> PageAsync(PageChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => PageAsync<ChangeImpactMappingItemResponse>(Table, request, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取变更影响关联列表")]
    public virtual Task<IEnumerable<ChangeImpactMappingItemResponse>> GetListAsync(ListChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => ListAsync<ChangeImpactMappingItemResponse>(Table, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条变更影响关联对象实例")]
    public virtual Task<ChangeImpactMappingResponse?> GetAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => FindAsync<ChangeImpactMappingResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    [DisplayName("设置变更影响关联")]
    public virtual async Task<bool> SetAsync(SetChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, null, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("同步变更影响关联")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetChangeImpactMappingRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除变更影响关联")]
    public virtual Task<bool> DeleteAsync(KeyChangeImpactMappingRequest request, CancellationToken cancellationToken = default)
        => RemoveAsync(request.Id, cancellationToken);
}
