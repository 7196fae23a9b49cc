/*
 * Serves design change records through the ServiceBase helpers and keeps their impact mappings,
 * stored by changeImpactMappingService under DCId, in step with them: reads attach the mappings,
 * SetAsync replaces them and DeleteAsync removes them before the row. One Filter on a whole-day
 * creation range, DId and status feeds the admin page, ledger counts, unconfirmed list and export,
 * and the app page adds a title match. Status and confirmation writes go straight to the database
 * with ExecuteUpdateAsync, the confirm step stamping the current user, the time and the given
 * position.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using RenneVik.Enums;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联服务：后台维护、APP列表、台账统计、确认与导出
/// </summary>
[Description("存储变更单基本信息，作为全流程核心关联服务")]
public class DesignChangeService(EvnoZaDbContext db, ICurrentUser currentUser, IChangeImpactMappingService changeImpactMappingService)
    : ServiceBase<DesignChange>(db, currentUser), IDesignChangeExtendService, IDesignChangeService
{
    /// <summary>
    /// 按创建日期（整天）、分部分项与状态筛选
    /// </summary>
    protected virtual IQueryable<DesignChange> Filter(DateTime? startDate, DateTime? endDate, long? dId, int? status)
    {
        // Each condition is added only when its value is present, so all nulls return the whole
        // table. Dates keep whole days: an end of day 5 at 15:30 becomes day 6 at 00:00, and the
        // strict less-than keeps all of day 5 while dropping day 6.
        var query = Table.AsQueryable();
        if (startDate.HasValue) query = query.Where(e => e.CreateTime >= startDate.Value.Date);
        if (endDate.HasValue) query = query.Where(e => e.CreateTime < endDate.Value.Date.AddDays(1));
        if (dId.HasValue) query = query.Where(e => e.DId == dId);
        if (status.HasValue) query = query.Where(e => e.Status == status);
        return query;
    }

    /// <inheritdoc />
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联分页列表")]
    public virtual async Task<IPagedList<DesignChangeItemResponse>> PageAsync(PageDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // The page is fetched first so the impact lookup is one batched call for the page's ids,
        // one query for twenty rows instead of twenty. Matching by DCId in memory gives rows with
        // no mappings an empty list.
        var page = await PageAsync<DesignChangeItemResponse>(Filter(request.StartDate, request.EndDate, request.DId, request.Status), request, cancellationToken);
        var impacts = await changeImpactMappingService.GetListByDCIdsAsync(page.Items.Select(i => i.Id).ToList(), cancellationToken);
        foreach (var item in page.Items) item.ChangeImpacts = impacts.Where(i => i.DCId == item.Id).ToList();
        return page;
    }

    /// <inheritdoc />
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联列表")]
    public virtual Task<IEnumerable<DesignChangeItemResponse>> GetListAsync(ListDesignChangeRequest request, CancellationToken cancellationToken = default)
        => ListAsync<DesignChangeItemResponse>(Table, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条存储变更单基本信息，作为全流程核心关联对象实例")]
    public virtual async Task<DesignChangeResponse> GetAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // When no row matches, null is returned as is and the impact lookup is skipped.
        var change = await FindAsync<DesignChangeResponse>(request.Id, cancellationToken);
        if (change != null) change.ChangeImpacts = await changeImpactMappingService.GetListByDCIdAsync(change.Id, cancellationToken);
        return change!;
    }

    /// <inheritdoc />
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联")]
    public virtual async Task<bool> SetAsync(SetDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // A null result from SaveAsync returns false before any mapping is touched.
        var change = await SaveAsync(request, request.Id, null, cancellationToken);
        if (change is null) return false;
        // A null ChangeImpactMapping leaves the stored mappings as they are. An empty list removes
        // them all and adds none, since the delete runs before the add.
        if (request.ChangeImpactMapping != null)
        {
            await changeImpactMappingService.DeleteByDCIdAsync(change.Id, cancellationToken);
            // DCId comes from the saved row rather than request.Id, so the mappings point at the
            // key SaveAsync stored.
            foreach (var impact in request.ChangeImpactMapping) impact.DCId = change.Id;
            await changeImpactMappingService.AddListAsync(request.ChangeImpactMapping, cancellationToken);
        }
        return true;
    }

    /// <inheritdoc />
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联启/禁用状态")]
    public virtual async Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default)
        => await Table.Where(e => e.Id == request.Id).ExecuteUpdateAsync(s => s.SetProperty(e => e.Status, request.Status), cancellationToken) > 0;

    /// <inheritdoc />
    [DisplayName("同步存储变更单基本信息，作为全流程核心关联")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetDesignChangeRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除存储变更单基本信息，作为全流程核心关联")]
    public virtual async Task<bool> DeleteAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // The mappings are removed first; the returned flag reflects only RemoveAsync on the row.
        await changeImpactMappingService.DeleteByDCIdAsync(request.Id, cancellationToken);
        return await RemoveAsync(request.Id, cancellationToken);
    }

    /// <inheritdoc />
    [DisplayName("APP获取主列表信息")]
    public virtual Task<IPagedList<DesignChangeItemResponse>> GetAppPageAsync(PageAPPDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // A Status of -1024 becomes null, which drops the status filter and returns every status.
        // No date range is applied on the app list.
        var query = Filter(null, null, request.DId, request.Status == -1024 ? null : request.Status);
        // The title condition is a substring match, applied only when ChangeTitle has a value.
        if (request.ChangeTitle.HasVal()) query = query.Where(e => e.Title.Contains(request.ChangeTitle!));
        return PageAsync<DesignChangeItemResponse>(query, request, cancellationToken);
    }

    /// <inheritdoc />
    [DisplayName("获取变更台账统计数据请求类")]
    public virtual async Task<LedgerStatisticResponse> GetLedgerStatisticAsync(PageDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // Status is passed as null so one base query covers every status, and each CountAsync runs
        // as its own query on it. With 10 rows in range, 3 awaiting and 5 confirmed, the result is
        // 10, 3 and 5, and the other 2 show only in the total.
        var query = Filter(request.StartDate, request.EndDate, request.DId, null);
        return new LedgerStatisticResponse
        {
            TotalNumber = await query.CountAsync(cancellationToken),
            AwaitNumber = await query.CountAsync(e => e.Status == (int)ChangeStatus.ToBeConfirmed, cancellationToken),
            ConfirmedNumber = await query.CountAsync(e => e.Status == (int)ChangeStatus.Confirmed, cancellationToken),
        };
    }

    /// <inheritdoc />
    [DisplayName("获取未确认设计变更主列表")]
    public virtual Task<IEnumerable<DesignChangeItemResponse>> GetUnconfirmedListAsync(ListUnconfirmedRequest request, CancellationToken cancellationToken = default)
        => ListAsync<DesignChangeItemResponse>(Filter(request.StartDate, request.EndDate, request.DId, (int)ChangeStatus.ToBeConfirmed), cancellationToken);

    /// <inheritdoc />
    [DisplayName("确认设计变更")]
    public virtual async Task<bool> SetConfirmChangeAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default)
        => await Table.Where(e => e.Id == request.Id).ExecuteUpdateAsync(s => s
            .SetProperty(e => e.Status, (int)ChangeStatus.Confirmed)
            .SetProperty(e => e.ConfirmId, CurrentUser.Id)
            .SetProperty(e => e.ConfirmName, CurrentUser.Name)
            .SetProperty(e => e.ConfirmTime, DateTime.Now)
            .SetProperty(e => e.ConfirmPositionName, request.PositionName), cancellationToken) > 0;

    /// <inheritdoc />
    [DisplayName("导出设计变更分页列表")]
    public virtual async Task<FileResult> ExportDesignChanges(PageDesignChangeRequest request, CancellationToken cancellationToken = default)
    {
        // Uses the same filters as PageAsync but loads every match without paging and without
        // filling ChangeImpacts. The sheet is named from ExportStr when it has a value, else from
        // the fixed default.
        var rows = await ListAsync<DesignChangeItemResponse>(Filter(request.StartDate, request.EndDate, request.DId, request.Status), cancellationToken);
        return Xlsx(rows, request.ExportStr.HasVal() ? request.ExportStr! : "设计变更");
    }
}
