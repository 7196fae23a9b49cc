/*
 * Tests project report inspections together with their check types, rectification records,
 * statistics, export and a CAP topic. AddAsync posts a report and reads its id from a page
 * filtered by project name. AddCheckTypesAsync adds named check types as user 5 and returns the
 * ids of all check types of the report. Tests use unique project names or fresh random users, so
 * queries over the shared database see only their own rows.
 */
using MiniExcelLibs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RenneVik.EvnoZa.Tests;

[Collection(nameof(BackEnd))]
public class ProjectReportInspectionTests(BackEnd backEnd)
{
    private static long NewUser() => Random.Shared.NextInt64(1_000_000, long.MaxValue);

    /// <summary>
    /// The report's id is taken from the first item of the page for this project name. Some tests
    /// give several reports the same name.
    /// </summary>
    private async Task<long> AddAsync(long creator, long fieldEngineer, string projectName, DateTime hopeCheckTime)
    {
        Assert.True((bool)(await backEnd.PostAsync("/api/project-report-inspection/add", new
        {
            location = "三层", projectName, address = "A区", fieldEngineerId = fieldEngineer, fieldEngineer = "工程师",
            hopeCheckTime, constructionStartDate = DateTime.Today, constructionEndDate = DateTime.Today.AddDays(5),
        }, user: creator, name: "报检人"))!);
        var page = await backEnd.PostAsync("/api/project-report-inspection/page", new { projectName, pageSize = 50 });
        return (long)page["items"]!.First()["id"]!;
    }

    private Task<JToken> GetAsync(long id) => backEnd.PostAsync("/api/project-report-inspection/get", new { id });

    private async Task<long[]> AddCheckTypesAsync(long report, params string[] names)
    {
        foreach (var name in names)
            await backEnd.PostAsync("/api/type-of-this-inspection/add-opinion", new { projectReportInspectionId = report, checkTypeId = 1, checkTypeName = name }, user: 5, name: "咨询代表");
        // Returns the ids of every check type on the report, not just the ones added by this call.
        return (await backEnd.PostAsync("/api/type-of-this-inspection/get-list", new { projectReportInspectionId = report })).Select(t => (long)t["id"]!).ToArray();
    }

    [Fact]
    public async Task A_report_is_checked_in_approved_or_not_rectified_reviewed_and_moved_on()
    {
        // oldHopeCheckTime starts equal to the hope time given at creation, and status 0 reads
        // "待确认".
        var hope = new DateTime(2030, 3, 1, 9, 0, 0);
        var id = await AddAsync(7, 11, "报检" + Guid.NewGuid().ToString("N"), hope);
        var report = await GetAsync(id);
        Assert.Equal((0, "待确认", "报检人", 3L, hope), ((int)report["status"]!, (string)report["statusName"]!, (string)report["createName"]!, (long)report["projectId"]!, (DateTime)report["oldHopeCheckTime"]!));

        // Both check types are checked in with an image. One is approved with status 1 and the
        // other rejected with status -1. A type 2 record from the field engineer, with sourceType
        // 2 and the report's id as iiId, moves the report to status 4.
        var types = await AddCheckTypesAsync(id, "钢筋", "模板");
        Assert.True((bool)(await backEnd.PostAsync("/api/type-of-this-inspection/batch-check-in",
            types.Select(t => new { id = t, checkInImage = "http://localhost:5000/files/sign/" + t + ".png", photoTime = DateTime.Today, photoLocation = "现场" })))!);
        await backEnd.PostAsync("/api/type-of-this-inspection/update-opinion", new { id = types[0], status = 1, comments = "同意" });
        await backEnd.PostAsync("/api/type-of-this-inspection/update-opinion", new { id = types[1], status = -1, comments = "间距不足" });
        await backEnd.PostAsync("/api/rectification-record/add", new { iiId = id, type = 2, state = 0, sourceType = 2, description = "已加密" }, user: 11);
        Assert.Equal(4, (int)(await GetAsync(id))["status"]!);
        // Marking the rejected records as reviewed sets isReviewed only on the rejected check
        // type. change-state takes the report id as value and the new status 5 as text.
        Assert.True((bool)(await backEnd.PostAsync($"/api/type-of-this-inspection/set-rejected-records-review-status/{id}", null))!);
        Assert.True((bool)(await backEnd.PostAsync("/api/project-report-inspection/change-state", new { value = id, text = 5 }))!);

        report = await GetAsync(id);
        Assert.Equal((5, "已验收"), ((int)report["status"]!, (string)report["statusName"]!));
        Assert.Equal([("钢筋", 1, true, false, "咨询代表"), ("模板", -1, true, true, "咨询代表")], report["typeOfThisInspections"]!
            .Select(t => ((string)t["checkTypeName"]!, (int)t["status"]!, (bool)t["isCheck"]!, (bool)t["isReviewed"]!, (string)t["createName"]!)));
        Assert.Equal($"http://localhost:5000/files/sign/{types[0]}.png", (string)report["typeOfThisInspections"]![0]!["checkInImage"]!);
        Assert.Equal("已加密", (string)report["rectificationRecords"]!.Single()["description"]!);

        // Moving the hope time with set keeps the earlier time as oldHopeCheckTime. The
        // constructionEndTime sent to set comes back as constructionEndDate.
        var moved = hope.AddDays(2);
        await backEnd.PostAsync("/api/project-report-inspection/set", new { id, projectName = report["projectName"], hopeCheckTime = moved, constructionEndTime = new DateTime(2030, 4, 1), status = 5 });
        report = await GetAsync(id);
        Assert.Equal((moved, hope, new DateTime(2030, 4, 1)), ((DateTime)report["hopeCheckTime"]!, (DateTime)report["oldHopeCheckTime"]!, (DateTime)report["constructionEndDate"]!));
    }

    [Fact]
    public async Task The_figures_count_each_users_reports_by_category()
    {
        // Fresh users and one shared project name give three reports. One is set to status 3 and
        // one gets a rectification record from the engineer.
        long creator = NewUser(), engineer = NewUser();
        var name = "统计" + Guid.NewGuid().ToString("N");
        await AddAsync(creator, engineer, name, DateTime.Today);
        var toRectify = await AddAsync(creator, engineer, name, DateTime.Today);
        await backEnd.PostAsync("/api/project-report-inspection/set-status", new { id = toRectify, status = 3 });
        var rectified = await AddAsync(creator, engineer, name, DateTime.Today);
        await backEnd.PostAsync("/api/rectification-record/add", new { iiId = rectified, type = 2, state = 0, sourceType = 2, description = "d" }, user: engineer);

        async Task<int[]> FiguresAsync(long user, bool projectManager = false, string permissions = "")
            => (await backEnd.PostAsync("/api/project-report-inspection/get-state-state", new { isMe = true, isProjectManager = projectManager, month = DateTime.Today }, user: user, permissions: permissions))
                .Select(s => (int)s["num"]!).ToArray();
        // The creator with the opinion permission as project manager gets 2 in the second figure,
        // while the check permission leaves it at 1. Only the engineer's third figure is 1.
        Assert.Equal(new[] { 3, 1, 0, 0, 1, 1, 0, 2 }, await FiguresAsync(creator));
        Assert.Equal(new[] { 3, 2, 0, 0, 1, 1, 0, 2 }, await FiguresAsync(creator, true, "evnoza:engineering:opinion"));
        Assert.Equal(new[] { 3, 1, 0, 0, 1, 1, 0, 2 }, await FiguresAsync(creator, true, "evnoza:engineering:check"));
        Assert.Equal(new[] { 3, 1, 1, 0, 1, 1, 0, 2 }, await FiguresAsync(engineer));
    }

    [Fact]
    public async Task The_export_holds_the_filtered_reports_and_a_delete_takes_the_check_types_with_it()
    {
        // The two reports differ only in hope date, 2 May and 2 June. The export filter from 1 May
        // to 2 May selects the first, so a report whose hope time is midnight on the end date
        // still falls inside the range.
        var name = "导出报检" + Guid.NewGuid().ToString("N");
        var id = await AddAsync(7, 11, name, new DateTime(2030, 5, 2));
        await AddAsync(7, 11, name, new DateTime(2030, 6, 2));
        using var response = await backEnd.CreateClient().PostAsync("/api/project-report-inspection/export-project-report",
            new StringContent($$"""{"projectName":"{{name}}","hopeCheckTime_st":"2030-05-01","hopeCheckTime_End":"2030-05-02"}""", System.Text.Encoding.UTF8, "application/json"));
        var row = Assert.Single((await response.Content.ReadAsStreamAsync()).Query(useHeaderRow: true).Cast<IDictionary<string, object>>());
        Assert.Equal((name, "三层", "待确认"), ((string)row["工程名称"], (string)row["部位"], (string)row["状态名称"]));

        // After the delete, the report's check-type list is empty, so deleting a report takes its
        // check types with it.
        await AddCheckTypesAsync(id, "钢筋");
        Assert.True((bool)(await backEnd.PostAsync("/api/project-report-inspection/delete", new { id }))!);
        Assert.Empty(await backEnd.PostAsync("/api/type-of-this-inspection/get-list", new { projectReportInspectionId = id }));
    }

    [Fact]
    public async Task A_message_on_the_check_type_status_topic_changes_a_check_type()
    {
        // The status change arrives through CAP and is applied in the background, so the test
        // polls the check type until its status reads 2.
        var id = await AddAsync(7, 11, "消息" + Guid.NewGuid().ToString("N"), DateTime.Today);
        var type = (await AddCheckTypesAsync(id, "防水")).Single();
        await backEnd.PublishAsync("EvnoZa.TypeOfThisInspection.SetStatus", new { Id = type, Status = 2 });
        await BackEnd.WaitForAsync(async () => (int)(await backEnd.PostAsync("/api/type-of-this-inspection/get", new { id = type }))["status"]! == 2,
            "the check type's new status");
    }
}
