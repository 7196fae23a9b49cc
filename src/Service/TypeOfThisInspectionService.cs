/*
 * Manages check-type rows that belong to one project report through ProjectReportInspectionId:
 * adding and updating opinions, single and batch check-ins, marking reviewed rows, and listing,
 * paging and deleting by row or by report. ProjectReportInspectionService reads these rows per
 * page and per report and deletes a report's rows before the report itself.
 */
using Microsoft.EntityFrameworkCore;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 本次检查类型服务：咨询代表意见、签到与复核
/// </summary>
[Description("本次检查类型服务")]
public class TypeOfThisInspectionService(EvnoZaDbContext db, ICurrentUser currentUser)
    : ServiceBase<TypeOfThisInspection>(db, currentUser), ITypeOfThisInspectionService
{
    /// <inheritdoc />
    [DisplayName("根据工程报检Id获取关联的数据信息")]
    public virtual Task<IEnumerable<TypeOfThisInspectionItemResponse>> GetListByHostIdAsync(long iid, CancellationToken cancellationToken = default)
        => ListAsync<TypeOfThisInspectionItemResponse>(Table.Where(e => e.ProjectReportInspectionId == iid), cancellationToken, oldestFirst: true);

    /// <inheritdoc />
    [DisplayName("设置咨询代表意见")]
    public virtual async Task<bool> AddOpinionAsync(AddOpinionRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, 0, e => e.CreateName = CurrentUser.Name, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("设置咨询代表意见")]
    public virtual Task<bool> UpdateOpinionAsync(UpdateOpinionRequest request, CancellationToken cancellationToken = default)
        => UpdateAsync(request.Id, e => (e.Status, e.Comments) = (request.Status, request.Comments), cancellationToken);

    /// <inheritdoc />
    [DisplayName("设置咨询代表签到")]
    public virtual Task<bool> CheckInAsync(CheckinRequest request, CancellationToken cancellationToken = default)
        => UpdateAsync(request.Id, e =>
        {
            // Check-in sets IsCheck and stores the image as converted by ToImageRelativeUrl,
            // together with the photo time and place; a missing id makes UpdateAsync return false.
            e.IsCheck = true;
            e.CheckInImage = request.CheckInImage.ToImageRelativeUrl();
            e.PhotoTime = request.PhotoTime;
            e.PhotoLocation = request.PhotoLocation;
        }, cancellationToken);

    /// <inheritdoc />
    [DisplayName("设置咨询代表批量签到")]
    public virtual async Task<bool> BatchCheckInAsync(IEnumerable<CheckinRequest> request, CancellationToken cancellationToken = default)
    {
        var all = true;
        // &= does not short-circuit, so every item is checked in even after one fails; the result
        // is false if any id was missing and true for an empty batch.
        foreach (var item in request) all &= await CheckInAsync(item, cancellationToken);
        return all;
    }

    /// <inheritdoc />
    public virtual async Task<bool> SetRejectedRecordsReviewStatusAsync(long Id, CancellationToken cancellationToken = default)
    {
        // Only rows of this report whose Status is -1 are marked reviewed, and the result is true
        // whatever number of rows changed.
        await Table.Where(e => e.ProjectReportInspectionId == Id && e.Status == -1)
            .ExecuteUpdateAsync(s => s.SetProperty(e => e.IsReviewed, true), cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("获取本次检查类型分页列表")]
    public virtual Task<IPagedList<TypeOfThisInspectionItemResponse>> PageAsync(PageTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
        => PageAsync<TypeOfThisInspectionItemResponse>(request.ProjectReportInspectionId.HasValue
            ? Table.Where(e => e.ProjectReportInspectionId == request.ProjectReportInspectionId) : Table, request, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取本次检查类型列表")]
    public virtual Task<IEnumerable<TypeOfThisInspectionItemResponse>> GetListAsync(ListTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
    {
        var query = Table.AsQueryable();
        // Both id filters combine when both are set; with neither the whole table is listed, and
        // an empty id list matches nothing.
        if (request.ProjectReportInspectionId.HasValue) query = query.Where(e => e.ProjectReportInspectionId == request.ProjectReportInspectionId);
        if (request.ProjectReportInspectionIds != null) query = query.Where(e => request.ProjectReportInspectionIds.Contains(e.ProjectReportInspectionId));
        return ListAsync<TypeOfThisInspectionItemResponse>(query, cancellationToken, oldestFirst: true);
    }

    /// <inheritdoc />
    [DisplayName("获取单条本次检查类型对象实例")]
    public virtual async Task<TypeOfThisInspectionResponse> GetAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
        => (await FindAsync<TypeOfThisInspectionResponse>(request.Id, cancellationToken))!;

    /// <inheritdoc />
    [DisplayName("设置本次检查类型")]
    public virtual async Task<bool> SetAsync(SetTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, null, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("设置本次检查类型启/禁用状态")]
    public virtual Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default)
        => UpdateAsync(request.Id, e => e.Status = request.Status, cancellationToken);

    /// <inheritdoc />
    [DisplayName("同步本次检查类型")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetTypeOfThisInspectionRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除本次检查类型")]
    public virtual Task<bool> DeleteAsync(KeyTypeOfThisInspectionRequest request, CancellationToken cancellationToken = default)
        => RemoveAsync(request.Id, cancellationToken);

    /// <inheritdoc />
    public virtual async Task<bool> DeleteByProjectReportInspectionIdAsync(long Id, CancellationToken cancellationToken = default)
    {
        // Returns true even when the report had no types, so callers cannot tell whether rows were
        // deleted.
        await Table.Where(e => e.ProjectReportInspectionId == Id).ExecuteDeleteAsync(cancellationToken);
        return true;
    }
}
