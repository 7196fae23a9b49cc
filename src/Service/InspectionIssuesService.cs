/*
 * Runs the inspection issue workflow: add puts a new issue into ToBeConfirmed, reject closes it,
 * pass assigns a rectifier and CC users and moves it to ToBeRectified, and SetStateAsync writes
 * any given state. Each transition goes through ChangeStateAsync, which saves the row and writes a
 * status change log. Most transitions then publish a CAP event whose subscriber calls back into a
 * SendMsgBy method, and SendAsync publishes one message per recipient on MessageTopic. Monthly
 * statistics and the app list load the month's issues into memory and categorise them with
 * InspectionStatistics.
 */
using DotNetCore.CAP;
using Microsoft.EntityFrameworkCore;
using MiniExcelLibs;
using RenneVik.Enums;
using RenneVik.EvnoZa.Abstraction.Request;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using RenneVik.Response;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题主服务：上报、确认或驳回、整改与复核、分类统计、消息与导出
/// </summary>
[Description("巡检问题主服务")]
public class InspectionIssuesService(EvnoZaDbContext db, ICurrentUser currentUser, IRectificationRecordService rectificationRecordService,
    IInspectionIssuesCCRelationsService inspectionIssuesCCRelationsService, IStatusChangeLogsService statusChangeLogsService, ICapPublisher capPublisher)
    : ServiceBase<InspectionIssues>(db, currentUser), IInspectionIssuesService
{
    /// <summary>
    /// 消息中心的主题
    /// </summary>
    public const string MessageTopic = "EvnoZa.Message.Send";

    /// <summary>
    /// 写入问题状态并记状态变更日志；已整改待审核时记整改提交时间
    /// </summary>
    protected virtual async Task ChangeStateAsync(InspectionIssues issue, InspectionIssuesState state, CancellationToken cancellationToken)
    {
        // The state is stored as its int value. RectificationApplyTime is stamped only on entering
        // RectifiedToBeReviewed.
        issue.State = (int)state;
        if (state == InspectionIssuesState.RectifiedToBeReviewed) issue.RectificationApplyTime = DateTime.Now;
        Touch(issue);
        // This save also flushes every tracked edit the caller made before the call, such as
        // ReviewComments, the rectifier fields and the new CC rows in PassAsync. Callers therefore
        // change the entity first and call this last.
        await Db.SaveChangesAsync(cancellationToken);
        // The log is written after the save. The state's description serves as both StatusName and
        // MessageStr, under the INSPECTION_ISSUES source type.
        var text = state.GetDescription();
        await statusChangeLogsService.AddStatusChangeLogs(new SetStatusChangeRequest
        {
            Id = issue.Id,
            Status = (int)state,
            StatusName = text,
            MessageStr = text,
            CreateName = CurrentUser.Name,
            SourceType = Constant.INSPECTION_ISSUES,
        }, false, cancellationToken);
    }

    /// <summary>
    /// 按标题、状态与上报日期（整天）筛选
    /// </summary>
    protected virtual IQueryable<InspectionIssues> Filter(PageInspectionIssuesRequest request)
    {
        // Conditions apply only when set. Title is a substring match, and an EndTime anywhere on
        // day 5 admits rows up to day 6 at 00:00.
        var query = Table.AsQueryable();
        if (request.Title.HasVal()) query = query.Where(e => e.Title.Contains(request.Title!));
        if (request.State.HasValue) query = query.Where(e => e.State == (int)request.State.Value);
        if (request.BegTime.HasValue) query = query.Where(e => e.CreateTime >= request.BegTime.Value.Date);
        if (request.EndTime.HasValue) query = query.Where(e => e.CreateTime < request.EndTime.Value.Date.AddDays(1));
        return query;
    }

    /// <inheritdoc />
    [DisplayName("新增巡检问题")]
    public virtual async Task<bool> AddAsync(BaseInspectionIssuesRequest request, CancellationToken cancellationToken = default)
    {
        // Passing 0 as the key, with a callback, stamps ProjectId, OwnerId and CreateUserName from
        // the current user onto the saved row. The result is taken as non-null.
        var issue = (await SaveAsync(request, 0, e =>
        {
            e.ProjectId = CurrentUser.ProjectId;
            e.OwnerId = CurrentUser.OwnerId;
            e.CreateUserName = CurrentUser.Name;
        }, cancellationToken))!;
        // The state is saved and logged before the event is published. This lets the
        // SendMsgByToBeConfirmed handler find the row by id and message its creator.
        await ChangeStateAsync(issue, InspectionIssuesState.ToBeConfirmed, cancellationToken);
        await capPublisher.PublishAsync("EvnoZa.InspectionIssues.SendMsgByToBeConfirmed", issue.Id, cancellationToken: cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("驳回审核")]
    public virtual async Task<bool> RejectAsync(BaseProblemAuditRequest request, CancellationToken cancellationToken = default)
    {
        // An unknown id returns false. Otherwise FindAsync yields a tracked entity, and
        // ReviewComments reaches the database through ChangeStateAsync's save.
        if (await Table.FindAsync([request.Id], cancellationToken) is not { } issue) return false;
        issue.ReviewComments = request.ReviewComments;
        await ChangeStateAsync(issue, InspectionIssuesState.Closed, cancellationToken);
        await capPublisher.PublishAsync("EvnoZa.InspectionIssues.SendMsgByBusiness", issue.Id, cancellationToken: cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("通过审核")]
    public virtual async Task<bool> PassAsync(ProblemAuditRequest request, CancellationToken cancellationToken = default)
    {
        if (await Table.FindAsync([request.Id], cancellationToken) is not { } issue) return false;
        issue.RectificationId = request.RectificationId;
        issue.RectificationName = request.RectificationName;
        issue.RectificationPositionName = request.RectificationPositionName;
        issue.RectificationEndTime = request.RectificationEndTime;
        issue.RectificationDescribe = request.RectificationDescribe;
        issue.ReviewComments = request.ReviewComments;
        // Old CC rows for this issue are deleted at once by ExecuteDeleteAsync, outside the change
        // tracker. The new ones are only tracked here and are written by ChangeStateAsync's save.
        // A null CCRelations list clears the CC users and adds none.
        var relations = Db.Set<InspectionIssuesCCRelations>();
        await relations.Where(c => c.IIId == issue.Id && c.SourceType == Constant.INSPECTION_ISSUES).ExecuteDeleteAsync(cancellationToken);
        relations.AddRange((request.CCRelations ?? []).Select(u => new InspectionIssuesCCRelations
        {
            IIId = issue.Id,
            UserId = u.Id,
            UserName = u.Name,
            PositionName = u.PositionName,
            SourceType = Constant.INSPECTION_ISSUES,
        }));
        await ChangeStateAsync(issue, InspectionIssuesState.ToBeRectified, cancellationToken);
        // The handler messages the new rectifier and every CC user read back from the relations
        // just saved.
        await capPublisher.PublishAsync("EvnoZa.InspectionIssues.SendMsgByPass", issue.Id, cancellationToken: cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("导出咨询问题报表")]
    public virtual async Task<XlsxFileResult> ExportAsync(PageInspectionIssuesRequest request, CancellationToken cancellationToken = default)
    {
        // Rows are ordered by Id, newest first, and RowNumber counts from 1 in that order.
        // CreateTime is written as a yyyy-MM-dd HH:mm:ss string.
        var issues = await Filter(request).OrderByDescending(e => e.Id).ToListAsync(cancellationToken);
        var rows = issues.Select((e, i) =>
        {
            var row = Map<InspectionIssuesExportResponse>(e);
            row.RowNumber = i + 1;
            row.CreateTime = e.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            return row;
        }).ToList();
        // MiniExcel writes the rows into the stream, and ToArray copies its whole contents
        // whatever the stream position.
        var stream = new MemoryStream();
        stream.SaveAs(rows);
        return new XlsxFileResult(stream.ToArray(), Constant.INSPECTION_ISSUES_STR + ".xlsx");
    }

    /// <inheritdoc />
    [DisplayName("获取巡检问题详情")]
    public virtual async Task<InspectionIssuesDetailResponse> GetModelAsync(long id, CancellationToken cancellationToken = default)
    {
        // Returns null for an unknown id. Otherwise the CC users are listed oldest first as pairs
        // with the user id as a string, and the issue's rectification records are attached.
        if (await FindAsync<InspectionIssuesDetailResponse>(id, cancellationToken) is not { } detail) return null!;
        detail.CCRelationItems = (await inspectionIssuesCCRelationsService.GetListAsync(id, Constant.INSPECTION_ISSUES, cancellationToken))
            .Select(c => new ValueText<string> { Value = c.UserId.ToString(), Text = c.UserName }).ToList();
        detail.RectificationRecords = await rectificationRecordService.GetListAsync(id, Constant.INSPECTION_ISSUES, cancellationToken);
        return detail;
    }

    /// <summary>
    /// 当月上报的问题，各自读作统计项；IsMe 时只留当前用户上报、整改或被抄送的
    /// </summary>
    protected virtual async Task<List<(InspectionIssues Issue, InspectionIssueStatResponse Item, bool CopiedToMe)>> StatItemsAsync(DateTime month, bool isMe, CancellationToken cancellationToken)
    {
        // MonthOf turns any day into a half-open range: day 17 of a month gives day 1 of that
        // month up to, but not including, day 1 of the next.
        var (from, to) = InspectionStatistics.MonthOf(month);
        var me = CurrentUser.Id;
        var issues = await Table.Where(e => e.CreateTime >= from && e.CreateTime < to).ToListAsync(cancellationToken);
        // MarksAsync returns, among just these ids, those copied to the current user and those the
        // user wrote a rectification record on. The permission check below is made once, so every
        // item gets the same IsBtnAuth.
        var (copied, recorded) = await InspectionStatistics.MarksAsync(Db, Constant.INSPECTION_ISSUES, me, issues.Select(e => e.Id).ToList(), cancellationToken);
        var auth = CurrentUser.HasPermission(Constant.EVNOZA_INSPECTION_HANDLEPROBLEM);
        // With isMe false, every issue is kept. With isMe true, only those the user created,
        // rectifies or is copied on are kept. The copied flag travels with each item for category
        // 3.
        return issues.Where(e => !isMe || e.CreateBy == me || e.RectificationId == me || copied.Contains(e.Id)).Select(e =>
        {
            var item = Map<InspectionIssueStatResponse>(e);
            item.IsExistsRecord = recorded.Contains(e.Id);
            item.IsBtnAuth = auth;
            return (e, item, copied.Contains(e.Id));
        }).ToList();
    }

    /// <inheritdoc />
    [DisplayName("分类统计巡检统计量")]
    public virtual async Task<IEnumerable<InspectionIssuesStateResponse>> GetStateStatAsync(InspectionIssuesStatRequest request, CancellationToken cancellationToken = default)
        => InspectionStatistics.Count((await StatItemsAsync(request.Month, request.IsMe, cancellationToken)).Select(x => (x.Item, x.CopiedToMe)),
            CurrentUser.Id, request.IsProjectManager);

    /// <inheritdoc />
    [DisplayName("获取App端巡检问题主分页列表")]
    public virtual async Task<IPagedList<BaseInspectionIssuesItemResponse>> GetPageListAsync(PageInspectionIssuesByAppRequest request, CancellationToken cancellationToken = default)
    {
        // request.State is an InspectionStatistics category, so matching happens in memory over
        // the whole month before paging. TotalCount is the matched count before Skip and Take.
        var issues = (await StatItemsAsync(request.Month, request.IsMe, cancellationToken))
            .Where(x => InspectionStatistics.Matches(request.State, x.Item, x.CopiedToMe, CurrentUser.Id, request.IsProjectManager))
            .Select(x => x.Issue).OrderByDescending(e => e.Id).ToList();
        // A PageIndex below 1 counts as 1. With PageSize 10, index 0 or 1 skips 0 rows and index 3
        // skips 20.
        var index = Math.Max(request.PageIndex, 1);
        return new PagedList<BaseInspectionIssuesItemResponse>
        {
            PageIndex = index,
            PageSize = request.PageSize,
            TotalCount = issues.Count,
            Items = issues.Skip((index - 1) * request.PageSize).Take(request.PageSize).Select(Map<BaseInspectionIssuesItemResponse>).ToList(),
        };
    }

    /// <inheritdoc />
    [DisplayName("状态回写")]
    public virtual async Task<bool> SetStateAsync(ValueText<long, InspectionIssuesState> request, CancellationToken cancellationToken = default)
    {
        // Value carries the issue id and Text the new state. The change is logged through
        // ChangeStateAsync, but no message event is published.
        if (await Table.FindAsync([request.Value], cancellationToken) is not { } issue) return false;
        await ChangeStateAsync(issue, request.Text, cancellationToken);
        return true;
    }

    /// <summary>
    /// 发给 users 的消息：内容取自问题及其最近一条整改记录，跳转参数为问题Id
    /// </summary>
    protected virtual async Task SendAsync(InspectionIssues issue, string title, IEnumerable<long> users, CancellationToken cancellationToken)
    {
        // The latest rectification record is the one with the highest Id. Without one,
        // OrderDescription is null, and Type, State and RCreateBy fall back to 0.
        var record = await Db.Set<RectificationRecord>().Where(r => r.IIId == issue.Id && r.SourceType == Constant.INSPECTION_ISSUES)
            .OrderByDescending(r => r.Id).FirstOrDefaultAsync(cancellationToken);
        var content = Map<SendMsgVoRequest>(issue);
        content.OrderDescription = record?.Description;
        content.Type = record?.Type ?? 0;
        content.State = record?.State ?? 0;
        content.RCreateBy = record?.CreateBy ?? 0;
        // Every public property of the mapped content becomes a string parameter, with nulls as
        // empty strings. The Title entry is then set to the given title.
        var parameters = typeof(SendMsgVoRequest).GetProperties().ToDictionary(p => p.Name, p => p.GetValue(content)?.ToString() ?? string.Empty);
        parameters["Title"] = title;
        // One message is published per user, each with the issue id as the id query value. An
        // empty users sequence publishes nothing.
        foreach (var user in users)
            await capPublisher.PublishAsync(MessageTopic, new SendMessageVoRequest
            {
                UserId = user,
                Params = parameters,
                Query = new() { ["id"] = issue.Id.ToString() },
            }, cancellationToken: cancellationToken);
    }

    /// <inheritdoc />
    [DisplayName("获取逾期问题并发送消息")]
    public virtual async Task<bool> SendOverdueIssuesMsgAsync(DateTime overdueDate, CancellationToken cancellationToken = default)
    {
        int[] open = [(int)InspectionIssuesState.Confirmed, (int)InspectionIssuesState.ToBeRectified, (int)InspectionIssuesState.RectifiedToBeReviewed];
        // Issues in the three open states whose RectificationEndTime falls before overdueDate plus
        // one day are messaged to their rectifier.
        var dueBy = overdueDate.AddDays(1);
        foreach (var issue in await Table.Where(e => open.Contains(e.State) && e.RectificationEndTime < dueBy).ToListAsync(cancellationToken))
            await SendAsync(issue, issue.RectificationEndTime < overdueDate ? Constant.OVERDUE_STR : Constant.ABOUT_TO_BE_OVERDUE_STR, [issue.RectificationId], cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("收到咨询巡检问题确认")]
    public virtual async Task<bool> SendMsgByToBeConfirmedAsync(long id, CancellationToken cancellationToken = default)
    {
        if (await Table.FindAsync([id], cancellationToken) is not { } issue) return false;
        // The confirmation message goes only to the issue's creator.
        await SendAsync(issue, "收到咨询巡检问题确认", [issue.CreateBy], cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("咨询巡检抄送/收到咨询巡检整改")]
    public virtual async Task<bool> SendMsgByPassAsync(long id, CancellationToken cancellationToken = default)
    {
        if (await Table.FindAsync([id], cancellationToken) is not { } issue) return false;
        // The rectifier is messaged first. Then every CC user of the issue is messaged under a
        // separate title, oldest relation first.
        await SendAsync(issue, "收到咨询巡检整改", [issue.RectificationId], cancellationToken);
        var copied = await inspectionIssuesCCRelationsService.GetListAsync(id, Constant.INSPECTION_ISSUES, cancellationToken);
        await SendAsync(issue, "咨询巡检抄送", copied.Select(c => c.UserId), cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("根据业务条件发送消息")]
    public virtual async Task<bool> SendMsgByBusinessAsync(long id, CancellationToken cancellationToken = default)
    {
        if (await Table.FindAsync([id], cancellationToken) is not { } issue) return false;
        var state = (InspectionIssuesState)issue.State;
        var latest = await Db.Set<RectificationRecord>().Where(r => r.IIId == id && r.SourceType == Constant.INSPECTION_ISSUES)
            .OrderByDescending(r => r.Id).FirstOrDefaultAsync(cancellationToken);
        // A review rejection means the latest record has Type 3 and Rejected state. Any other
        // record, or none, leaves it false.
        var reviewRejected = latest is { Type: 3, State: (int)RectificationRecordState.Rejected };
        // RectifiedToBeReviewed and Closed go to the creator, and Accepted to the rectifier.
        // ToBeRectified goes to the rectifier only after such a rejection. Every other state sends
        // nothing, yet true is still returned.
        long? user = state switch
        {
            InspectionIssuesState.RectifiedToBeReviewed or InspectionIssuesState.Closed => issue.CreateBy,
            InspectionIssuesState.ToBeRectified when reviewRejected => issue.RectificationId,
            InspectionIssuesState.Accepted => issue.RectificationId,
            _ => null,
        };
        // The title is INSPECTION_ISSUES_STR followed by the state's description.
        if (user.HasValue) await SendAsync(issue, Constant.INSPECTION_ISSUES_STR + state.GetDescription(), [user.Value], cancellationToken);
        return true;
    }

    /// <inheritdoc />
    [DisplayName("获取巡检问题主分页列表")]
    public virtual Task<IPagedList<InspectionIssuesItemResponse>> PageAsync(PageInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => PageAsync<InspectionIssuesItemResponse>(Filter(request), request, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取巡检问题主列表")]
    public virtual Task<IEnumerable<InspectionIssuesItemResponse>> GetListAsync(ListInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => ListAsync<InspectionIssuesItemResponse>(Table, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条巡检问题主对象实例")]
    public virtual async Task<InspectionIssuesResponse> GetAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => (await FindAsync<InspectionIssuesResponse>(request.Id, cancellationToken))!;

    /// <inheritdoc />
    [DisplayName("设置巡检问题主")]
    public virtual async Task<bool> SetAsync(SetInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, null, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("同步巡检问题主")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetInspectionIssuesRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除巡检问题主")]
    public virtual Task<bool> DeleteAsync(KeyInspectionIssuesRequest request, CancellationToken cancellationToken = default)
        => RemoveAsync(request.Id, cancellationToken);
}
