/*
 * Serves the project-inspection report table through ServiceBase: filtered paging and xlsx export,
 * creation and edits, attachment and status updates, a monthly tally for the app, state changes
 * and deletion. Page reads and single reads attach check-type rows from the type service. Single
 * reads also attach CC relations and rectification records keyed by the ENGINEERING_INSPECTION
 * source type. The tally loads the month's reports and marks each, for the current user, as
 * copied, recorded and button-allowed by the permission its status awaits, then hands them to
 * InspectionStatistics.Count. RectificationRecordService calls ChangeStateAsync when a record
 * moves a report on.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using RenneVik.Enums;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 工程报检服务
/// </summary>
[Description("工程报检服务")]
public class ProjectReportInspectionService(EvnoZaDbContext db, ICurrentUser currentUser, IInspectionIssuesCCRelationsService inspectionIssuesCCRelationsService,
    IRectificationRecordService rectificationRecordService, ITypeOfThisInspectionService typeOfThisInspectionService)
    : ServiceBase<ProjectReportInspection>(db, currentUser), IProjectReportInspectionService
{
    /// <summary>
    /// 各状态等待的工程督查权限：待审批 → 审批，已审批 → 环境联检，已确认 → 批复，已整改待审核 → 环境代表复查
    /// </summary>
    protected virtual string? AwaitedPermission(int status) => status switch
    {
        0 => Constant.EVNOZA_ENGINEERING_OPINION,
        1 => Constant.EVNOZA_ENGINEERING_CHECK,
        2 => Constant.EVNOZA_ENGINEERING_AUDIT,
        4 => Constant.EVNOZA_ENGINEERING_REVIEW,
        _ => null,
    };

    /// <summary>
    /// 按期望检查日期（整天）、状态、工程名称与部位筛选
    /// </summary>
    protected virtual IQueryable<ProjectReportInspection> Filter(PageProjectReportInspectionRequest request)
    {
        // Each filter applies only when its request field is set, so an empty request matches
        // every row; ordering and paging are left to the ServiceBase callers.
        var query = Table.AsQueryable();
        if (request.HopeCheckTime_st.HasValue) query = query.Where(e => e.HopeCheckTime >= request.HopeCheckTime_st.Value.Date);
        // Dates work on whole days: the start is cut to its midnight, and the end becomes the next
        // midnight, exclusive, so an end at 15:00 keeps every report of that day and none after
        // it.
        if (request.HopeCheckTime_End.HasValue) query = query.Where(e => e.HopeCheckTime < request.HopeCheckTime_End.Value.Date.AddDays(1));
        if (request.Status.HasValue) query = query.Where(e => e.Status == (int)request.Status.Value);
        if (request.ProjectName.HasVal()) query = query.Where(e => e.ProjectName!.Contains(request.ProjectName!));
        if (request.Location.HasVal()) query = query.Where(e => e.Location!.Contains(request.Location!));
        return query;
    }

    /// <inheritdoc />
    [DisplayName("新增工程上报问题")]
    public virtual async Task<bool> AddAsync(AddProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, 0, e =>
        {
            // These assignments run after SaveAsync has copied same-named request fields, so they
            // override them: a new report always starts as ToBeConfirmed, its first expected check
            // time is the submitted HopeCheckTime, and project, owner and creator name come from
            // the current user, not the request.
            e.Status = (int)InspectionIssuesState.ToBeConfirmed;
            e.OldHopeCheckTime = request.HopeCheckTime;
            e.ProjectId = CurrentUser.ProjectId;
            e.OwnerId = CurrentUser.OwnerId;
            e.CreateName = CurrentUser.Name;
        }, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("导出工程上报分页列表")]
    public virtual async Task<FileResult> ExportProjectReportAsync(PageProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
        => Xlsx(await ListAsync<ProjectReportInspectionItemResponse>(Filter(request), cancellationToken), request.ExportStr.HasVal() ? request.ExportStr! : "工程报检");

    /// <inheritdoc />
    [DisplayName("上传检查单附件")]
    public virtual async Task<bool> ChecklistAttachmentAsync(SetChecklistAttachmentRequest request, CancellationToken cancellationToken = default)
        => await Table.Where(e => e.Id == request.Id).ExecuteUpdateAsync(s => s
            .SetProperty(e => e.ChecklistAttachment, request.ChecklistAttachment)
            .SetProperty(e => e.QuantityAttachment, request.QuantityAttachment), cancellationToken) > 0;

    /// <inheritdoc />
    [DisplayName("分类统计工程报检统计量-APP")]
    public virtual async Task<IEnumerable<InspectionIssuesStateResponse>> GetStateStateAsync(ProjectReportInspectionStatRequest request, CancellationToken cancellationToken = default)
    {
        var (from, to) = InspectionStatistics.MonthOf(request.Month);
        var me = CurrentUser.Id;
        // The whole month is loaded before the IsMe filter below, so copy and record marks are
        // fetched for every report of the month in one call.
        var reports = await Table.Where(e => e.CreateTime >= from && e.CreateTime < to).ToListAsync(cancellationToken);
        var (copied, recorded) = await InspectionStatistics.MarksAsync(Db, Constant.ENGINEERING_INSPECTION, me, reports.Select(e => e.Id).ToList(), cancellationToken);
        // With IsMe false every loaded report is kept; with IsMe true a report is kept only if the
        // current user created it, is its field engineer or is copied on it.
        var items = reports.Where(e => !request.IsMe || e.CreateBy == me || e.FieldEngineerId == me || copied.Contains(e.Id)).Select(e =>
        {
            var item = Map<ProjectReportInspectionStatResponse>(e);
            item.State = e.Status;
            item.IsExistsRecord = recorded.Contains(e.Id);
            // A status with no awaited permission, such as 3, gives false without asking
            // CurrentUser; otherwise the button shows only if the user holds that permission, e.g.
            // status 1 needs EVNOZA_ENGINEERING_CHECK.
            item.IsBtnAuth = AwaitedPermission(e.Status) is { } permission && CurrentUser.HasPermission(permission);
            return ((InspectionIssueStatResponse)item, copied.Contains(e.Id));
        });
        return InspectionStatistics.Count(items.ToList(), me, request.IsProjectManager);
    }

    /// <inheritdoc />
    [DisplayName("改变状态")]
    public virtual Task<bool> ChangeStateAsync(ValueText<long, InspectionIssuesState> request, CancellationToken cancellationToken = default)
        => UpdateAsync(request.Value, report =>
        {
            report.Status = (int)request.Text;
            // Only the move to RectifiedToBeReviewed stamps RectificationApplyTime; UpdateAsync
            // returns false when no report has the id.
            if (request.Text == InspectionIssuesState.RectifiedToBeReviewed) report.RectificationApplyTime = DateTime.Now;
        }, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取工程报检分页列表")]
    public virtual async Task<IPagedList<ProjectReportInspectionItemResponse>> PageAsync(PageProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
    {
        // Types for the whole page are fetched in one query by id list and matched to items in
        // memory; an empty page sends an empty list, which matches no rows.
        var page = await PageAsync<ProjectReportInspectionItemResponse>(Filter(request), request, cancellationToken);
        var types = await typeOfThisInspectionService.GetListAsync(new ListTypeOfThisInspectionRequest { ProjectReportInspectionIds = page.Items.Select(i => i.Id).ToList() }, cancellationToken);
        foreach (var item in page.Items) item.TypeOfThisInspections = types.Where(t => t.ProjectReportInspectionId == item.Id).ToList();
        return page;
    }

    /// <inheritdoc />
    [DisplayName("获取工程报检列表")]
    public virtual Task<IEnumerable<ProjectReportInspectionItemResponse>> GetListAsync(ListProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
        => ListAsync<ProjectReportInspectionItemResponse>(Table, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条工程报检对象实例")]
    public virtual async Task<ProjectReportInspectionResponse> GetAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
    {
        // A missing id yields null despite the non-nullable return type, and the related lists are
        // then not loaded.
        if (await FindAsync<ProjectReportInspectionResponse>(request.Id, cancellationToken) is not { } report) return null!;
        report.ICCRelations = await inspectionIssuesCCRelationsService.GetListAsync(report.Id, Constant.ENGINEERING_INSPECTION, cancellationToken);
        report.RectificationRecords = await rectificationRecordService.GetListAsync(report.Id, Constant.ENGINEERING_INSPECTION, cancellationToken);
        report.TypeOfThisInspections = await typeOfThisInspectionService.GetListByHostIdAsync(report.Id, cancellationToken);
        return report;
    }

    /// <inheritdoc />
    [DisplayName("设置工程报检")]
    public virtual async Task<bool> SetAsync(SetProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, e =>
        {
            // The request calls this field ConstructionEndTime while the entity has
            // ConstructionEndDate, so the name-based copy misses it and it is set here.
            e.ConstructionEndDate = request.ConstructionEndTime;
            // 初次期望检查时间 keeps the first expected time: the stored one, or on a new report its HopeCheckTime.
            var first = Db.Entry(e).Property(p => p.OldHopeCheckTime).OriginalValue;
            // Example: a stored first time A with an edit moving HopeCheckTime to B keeps A; a
            // stored default takes B, as does any new report.
            e.OldHopeCheckTime = request.Id == 0 || first == default ? e.HopeCheckTime : first;
        }, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("设置工程报检启/禁用状态")]
    public virtual async Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default)
        => await Table.Where(e => e.Id == request.Id).ExecuteUpdateAsync(s => s.SetProperty(e => e.Status, request.Status), cancellationToken) > 0;

    /// <inheritdoc />
    [DisplayName("同步工程报检")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetProjectReportInspectionRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除工程报检")]
    public virtual async Task<bool> DeleteAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default)
    {
        // Check types are deleted first, and the result reflects only the report removal, so an
        // unknown id still clears any types with that report id and returns false.
        await typeOfThisInspectionService.DeleteByProjectReportInspectionIdAsync(request.Id, cancellationToken);
        return await RemoveAsync(request.Id, cancellationToken);
    }
}
