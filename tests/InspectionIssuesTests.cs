/*
 * Drives inspection issues through their life cycle over HTTP: report (add), pass to a rectifier
 * with copy recipients, rectification records, rejection, status-change logs, validation, export
 * and a CAP topic. AddAsync, PassAsync and RecordAsync are internal static so that
 * InspectionIssueFiguresTests can reuse them with its own users. States seen here: 0 after add, 3
 * after a pass, 4 after a type 2 record, 5 after a type 3 record with state 1, back to 3 after one
 * with state -1, and 6 after a reject.
 */
using MiniExcelLibs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RenneVik.EvnoZa.Tests;

[Collection(nameof(BackEnd))]
public class InspectionIssuesTests(BackEnd backEnd)
{
    /// <summary>
    /// Fixed user ids for tests that need no users of their own. Manager passes issues with
    /// HandleProblem sent in X-Permissions.
    /// </summary>
    private const long Creator = 7, Manager = 9, Rectifier = 8;
    private const string HandleProblem = "evnoza:inspection:handleProblem";

    /// <summary>
    /// Creator reports an issue with a unique title; its id.
    /// </summary>
    internal static async Task<long> AddAsync(BackEnd backEnd, long creator = Creator, string? title = null)
    {
        // A unique title makes the page query by title return exactly one row, which Single
        // asserts, so the id belongs to this issue.
        title ??= "问题" + Guid.NewGuid().ToString("N");
        Assert.True((bool)(await backEnd.PostAsync("/api/inspection-issues/add",
            new { title, address = "一号楼", latAndLong = "1,2", description = "渗水", rectificationMeasures = "封堵", attachmentPath = new[] { "img/a.png" }, positionName = "安全员" },
            user: creator, name: "上报人"))!);
        var page = await backEnd.PostAsync("/api/inspection-issues/page", new { title, pageSize = 10 });
        return (long)page["items"]!.Single()["id"]!;
    }

    /// <summary>
    /// The deadline defaults to seven days from today. Each copied id becomes a cc relation whose
    /// name is built from that id. The pass is sent as Manager with HandleProblem.
    /// </summary>
    internal static Task<JToken> PassAsync(BackEnd backEnd, long id, long rectifier = Rectifier, DateTime? endTime = null, params long[] copied)
        => backEnd.PostAsync("/api/inspection-issues/pass", new
        {
            id,
            reviewComments = "请整改",
            rectificationId = rectifier,
            rectificationName = "整改人",
            rectificationPositionName = "施工员",
            rectificationEndTime = endTime ?? DateTime.Today.AddDays(7),
            rectificationDescribe = "一周内",
            ccRelations = copied.Select(c => new { id = c, name = "抄送" + c, positionName = "监理" }),
        }, user: Manager, permissions: HandleProblem);

    /// <summary>
    /// As these tests use it, type 2 is a rectification submitted by the rectifier and type 3 a
    /// review with state 1 to accept or -1 to reject. The record's author name is "记录人" followed by
    /// the user id, so assertions can tell who wrote each record.
    /// </summary>
    internal static Task<JToken> RecordAsync(BackEnd backEnd, long id, int type, int state, long user, int sourceType = 1)
        => backEnd.PostAsync("/api/rectification-record/add",
            new { iiId = id, type, state, sourceType, description = "已处理", attachmentPath = new[] { "img/r.png" }, positionName = "施工员" }, user: user, name: "记录人" + user);

    private Task<JToken> ModelAsync(long id) => backEnd.PostAsync($"/api/inspection-issues/get-model/{id}", null);

    [Fact]
    public async Task An_issue_is_reported_passed_rectified_and_accepted()
    {
        var id = await AddAsync(backEnd);
        var issue = await ModelAsync(id);
        // projectId 3 and ownerId 4 come from the X-Project-Id and X-Owner-Id headers that
        // SendAsync always sends. The attachment path comes back with a prefix in front of
        // "/img/a.png".
        Assert.Equal((0, "上报人", 3L, 4L, "安全员"), ((int)issue["state"]!, (string)issue["createUserName"]!, (long)issue["projectId"]!, (long)issue["ownerId"]!, (string)issue["positionName"]!));
        Assert.EndsWith("/img/a.png", (string)issue["attachmentPath"]![0]!);

        Assert.True((bool)(await PassAsync(backEnd, id, copied: [21, 22]))!);
        issue = await ModelAsync(id);
        Assert.Equal((3, Rectifier, "请整改"), ((int)issue["state"]!, (long)issue["rectificationId"]!, (string)issue["reviewComments"]!));
        // The cc items carry the copied ids as string values, and the cc-relation list for
        // sourceType 1 holds both.
        Assert.Equal(["21", "22"], issue["ccRelationItems"]!.Select(c => (string)c["value"]!));
        Assert.Equal(2, (await backEnd.PostAsync("/api/inspection-issues-cc-relations/get-list", new { iiId = id, sourceType = 1 })).Count());

        await RecordAsync(backEnd, id, type: 2, state: 0, user: Rectifier);
        issue = await ModelAsync(id);
        Assert.Equal(4, (int)issue["state"]!);
        // Adding the type 2 record moves the issue to state 4 and stamps rectificationApplyTime
        // with the current time.
        Assert.True((DateTime)issue["rectificationApplyTime"]! > DateTime.Today);

        await RecordAsync(backEnd, id, type: 3, state: 1, user: Creator);
        issue = await ModelAsync(id);
        Assert.Equal(5, (int)issue["state"]!);
        // Both records are listed oldest first with their state texts and authors. The status log
        // for source 1 holds one entry for each state the issue passed through.
        Assert.Equal([(2, "已提交整改", "记录人8"), (3, "复核通过", "记录人7")],
            issue["rectificationRecords"]!.Select(r => ((int)r["type"]!, (string)r["stateTxt"]!, (string)r["createUserName"]!)));
        var logs = await backEnd.PostAsync("/api/status-change-logs/get-list/1", new[] { id });
        Assert.Equal([(0, "待确认"), (3, "待整改"), (4, "已整改待审核"), (5, "已验收")], logs.Select(l => ((int)l["status"]!, (string)l["messageStr"]!)));
    }

    [Fact]
    public async Task A_rejected_review_sends_the_issue_back_to_rectification_and_a_rejected_audit_closes_it()
    {
        var id = await AddAsync(backEnd);
        await PassAsync(backEnd, id);
        await RecordAsync(backEnd, id, type: 2, state: 0, user: Rectifier);
        // A type 3 record with state -1 sends the issue back to state 3, waiting on the rectifier
        // again.
        await RecordAsync(backEnd, id, type: 3, state: -1, user: Creator);
        Assert.Equal(3, (int)(await ModelAsync(id))["state"]!);

        var closed = await AddAsync(backEnd);
        // A reject closes the issue as state 6 and keeps the comments. Rejecting an id that does
        // not exist returns false.
        Assert.True((bool)(await backEnd.PostAsync("/api/inspection-issues/reject", new { id = closed, reviewComments = "不是问题" }, user: Manager))!);
        var issue = await backEnd.PostAsync("/api/inspection-issues/get", new { id = closed });
        Assert.Equal((6, "已关闭", "不是问题"), ((int)issue["state"]!, (string)issue["stateTxt"]!, (string)issue["reviewComments"]!));
        Assert.False((bool)(await backEnd.PostAsync("/api/inspection-issues/reject", new { id = long.MaxValue }))!);
    }

    [Fact]
    public async Task A_deadline_and_a_filter_date_with_a_zone_are_taken_as_that_instant_in_local_time()
    {
        var title = "时区问题" + Guid.NewGuid().ToString("N");
        var id = await AddAsync(backEnd, title: title);
        // The deadline is sent as UTC midnight and read back as the same instant in local time.
        // The begTime filter, given as today's UTC instant, likewise still matches the issue made
        // today.
        var deadline = new DateTime(2026, 12, 20, 0, 0, 0, DateTimeKind.Utc);
        Assert.True((bool)(await PassAsync(backEnd, id, endTime: deadline))!);
        Assert.Equal(deadline.ToLocalTime(), (DateTime)(await ModelAsync(id))["rectificationEndTime"]!);
        var page = await backEnd.PostAsync("/api/inspection-issues/page", new { title, begTime = DateTime.Today.ToUniversalTime() });
        Assert.Equal(id, (long)page["items"]!.Single()["id"]!);
    }

    [Fact]
    public async Task A_status_log_asked_for_on_change_is_written_only_when_the_status_changes()
    {
        // A random order id keeps these logs apart from other tests. With /true, a log is written
        // only when its status differs from the last status for that id, so the second Log(1)
        // returns false. /false writes it anyway.
        var order = Random.Shared.NextInt64(1_000_000, long.MaxValue);
        object Log(int status) => new { id = order, status, messageStr = "s" + status, createName = "甲", sourceType = 2 };
        Assert.True((bool)(await backEnd.PostAsync("/api/status-change-logs/add-status-change-logs/true", Log(1), user: 5))!);
        Assert.False((bool)(await backEnd.PostAsync("/api/status-change-logs/add-status-change-logs/true", Log(1)))!);
        Assert.True((bool)(await backEnd.PostAsync("/api/status-change-logs/add-status-change-logs/false", Log(1)))!);
        Assert.True((bool)(await backEnd.PostAsync("/api/status-change-logs/add-status-change-logs/true", Log(2)))!);
        var logs = await backEnd.PostAsync("/api/status-change-logs/get-list/2", new[] { order });
        // createBy is 5 for the first log and 0 for the later ones, which were sent with the
        // default user. Nothing is listed for sourceType 1, since these logs were written with
        // sourceType 2.
        Assert.Equal([(1, 5L), (1, 0L), (2, 0L)], logs.Select(l => ((int)l["status"]!, (long)l["createBy"]!)));
        Assert.Empty(await backEnd.PostAsync("/api/status-change-logs/get-list/1", new[] { order }));
    }

    [Fact]
    public async Task A_blank_required_field_answers_400_with_its_message()
    {
        // SendAsync is used because PostAsync would fail on the 400. The body holds the validation
        // message for the blank title.
        var (status, text) = await backEnd.SendAsync("/api/inspection-issues/add",
            new { title = "", address = "a", latAndLong = "1", description = "d", rectificationMeasures = "m" });
        Assert.Equal(400, status);
        Assert.Contains("标题不能为空", text);
    }

    [Fact]
    public async Task The_export_holds_the_filtered_issues_numbered_from_one()
    {
        // Both issues contain the title, and one of them is closed. Filtering on state 0 leaves a
        // single row, numbered 1. That number is compared as a double, whatever numeric type the
        // cell is read as.
        var title = "导出问题" + Guid.NewGuid().ToString("N");
        await AddAsync(backEnd, title: title);
        var closed = await AddAsync(backEnd, title: title + "关闭");
        await backEnd.PostAsync("/api/inspection-issues/reject", new { id = closed });
        using var response = await backEnd.CreateClient().PostAsync("/api/inspection-issues/export",
            new StringContent($$"""{"title":"{{title}}","state":0}""", System.Text.Encoding.UTF8, "application/json"));
        var rows = (await response.Content.ReadAsStreamAsync()).Query(useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
        var row = Assert.Single(rows);
        Assert.Equal((1d, title, "待确认", "上报人"), (Convert.ToDouble(row["编号"]), (string)row["标题"], (string)row["状态"], (string)row["上报人"]));
        Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), (string)row["上报日期"]);
    }

    [Fact]
    public async Task A_message_on_the_rectification_record_topic_stores_a_record()
    {
        var id = await AddAsync(backEnd);
        // The record arrives through CAP and is stored in the background, so the test polls the
        // issue until the record's description appears.
        await backEnd.PublishAsync("EvnoZa.RectificationRecord.Set", new { IIId = id, Type = 1, SourceType = 1, Description = "消息记录" });
        await BackEnd.WaitForAsync(async () => (await ModelAsync(id))["rectificationRecords"]!.Any(r => (string?)r["description"] == "消息记录"),
            "the published record");
    }
}
