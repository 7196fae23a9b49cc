/*
 * Tests the design-change endpoints: set with impact mappings, page, get, the app page,
 * confirmation, ledger statistics, Excel export, a CAP topic, and the typed IDesignChangeClient.
 * The typed client is built by RemoteClient over the test server's HttpClient. Each instance draws
 * a random dId and filters every query by it, so exact counts such as totalCount hold even though
 * all test classes share one database. Change builds the request body, and SetAsync posts it and
 * looks the new id up by title within that dId.
 */
using MiniExcelLibs;
using Newtonsoft.Json.Linq;
using RenneVik.EvnoZa.Client;
using RenneVik.Requests;
using Xunit;

namespace RenneVik.EvnoZa.Tests;

[Collection(nameof(BackEnd))]
public class DesignChangeTests(BackEnd backEnd)
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own dId. Drawing it at
    /// random from a large range makes a clash with another test's dId unlikely.
    /// </summary>
    private readonly long _dId = Random.Shared.NextInt64(1_000_000, long.MaxValue);

    /// <summary>
    /// With id 0 a set creates a change, while a nonzero id makes set update that change, as the
    /// second set in the first test shows. changeNo is derived from the title.
    /// </summary>
    private object Change(string title, object[]? impacts = null, long id = 0)
        => new { id, changeNo = "C-" + title, title, dId = _dId, address = "a", latAndLong = "0,0", affectedArea = "x", reasonChange = "r", changeImpactMapping = impacts };

    /// <summary>
    /// Posts as user 7, then takes the first item with this title from a page of up to 100 within
    /// this dId. Titles are therefore kept unique within a test.
    /// </summary>
    private async Task<long> SetAsync(string title, object[]? impacts = null)
    {
        Assert.True((bool)(await backEnd.PostAsync("/api/design-change/set", Change(title, impacts), user: 7))!);
        var page = await backEnd.PostAsync("/api/design-change/page", new { dId = _dId, pageSize = 100 });
        return (long)page["items"]!.First(i => (string?)i["title"] == title)["id"]!;
    }

    [Fact]
    public async Task A_change_comes_back_with_its_impacts_from_get_and_page_and_a_set_replaces_them()
    {
        // The impacts come back in no asserted order, so both sides are sorted before comparing.
        // Every impact carries dcId equal to the change's id, and the page item holds the same two
        // impacts.
        var id = await SetAsync("两项影响", [new { itId = 1, impactTypeName = "成本", impactContext = "+1" }, new { itId = 2, impactTypeName = "工期", impactContext = "+2" }]);
        var got = await backEnd.PostAsync("/api/design-change/get", new { id });
        Assert.Equal(new[] { "工期", "成本" }.Order(), got["changeImpacts"]!.Select(i => (string)i["impactTypeName"]!).Order());
        Assert.All(got["changeImpacts"]!, i => Assert.Equal(id, (long)i["dcId"]!));
        var page = await backEnd.PostAsync("/api/design-change/page", new { dId = _dId, pageSize = 100 });
        Assert.Equal(2, page["items"]!.Single()["changeImpacts"]!.Count());

        // A set with one impact replaces the earlier two rather than adding to them. After the
        // delete, the mapping list by dc id is empty, so deleting a change also removes its
        // impacts.
        Assert.True((bool)(await backEnd.PostAsync("/api/design-change/set", Change("两项影响", [new { itId = 3, impactTypeName = "质量", impactContext = "0" }], id)))!);
        Assert.Equal("质量", (string)(await backEnd.PostAsync("/api/design-change/get", new { id }))["changeImpacts"]!.Single()["impactTypeName"]!);

        Assert.True((bool)(await backEnd.PostAsync("/api/design-change/delete", new { id }))!);
        Assert.Empty(await backEnd.PostAsync("/api/change-impact-mapping/get-list-by-dc-id/" + id, null));
    }

    [Fact]
    public async Task The_app_list_filters_by_title_and_takes_any_status_by_default()
    {
        // Two changes exist, and one is set to status 1. changeTitle matches part of a title: "防水"
        // selects only the first change. Without a status the count is 2, so every status is
        // taken; with status 1 the count is 1.
        await SetAsync("地下室防水变更");
        var confirmed = await SetAsync("屋面变更");
        await backEnd.PostAsync("/api/design-change/set-status", new { id = confirmed, status = 1 });
        var page = await backEnd.PostAsync("/api/design-change/get-app-page", new { dId = _dId, changeTitle = "防水" });
        Assert.Equal("地下室防水变更", (string)page["items"]!.Single()["title"]!);
        Assert.Equal(2, (int)(await backEnd.PostAsync("/api/design-change/get-app-page", new { dId = _dId }))["totalCount"]!);
        Assert.Equal(1, (int)(await backEnd.PostAsync("/api/design-change/get-app-page", new { dId = _dId, status = 1 }))["totalCount"]!);
    }

    [Fact]
    public async Task Confirmation_sets_the_confirmer_and_the_ledger_counts_waiting_and_confirmed_changes()
    {
        var id = await SetAsync("待确认一");
        await SetAsync("待确认二");
        // The confirmer's id and name come from the X-User-Id and X-User-Name headers, and
        // positionName comes from the body. Status becomes 1, whose name reads "确认".
        Assert.True((bool)(await backEnd.PostAsync("/api/design-change/set-confirm-change", new { id, positionName = "项目经理" }, user: 9, name: "李四"))!);
        var got = await backEnd.PostAsync("/api/design-change/get", new { id });
        Assert.Equal((1, 9L, "李四", "项目经理", "确认"), ((int)got["status"]!, (long)got["confirmId"]!, (string)got["confirmName"]!, (string)got["confirmPositionName"]!, (string)got["statusName"]!));

        // For this dId the ledger counts 2 in total, 1 waiting and 1 confirmed, even though status
        // 1 is passed in the request.
        var ledger = await backEnd.PostAsync("/api/design-change/get-ledger-statistic", new { dId = _dId, status = 1 });
        Assert.Equal((2, 1, 1), ((int)ledger["totalNumber"]!, (int)ledger["awaitNumber"]!, (int)ledger["confirmedNumber"]!));
        var unconfirmed = await backEnd.PostAsync("/api/design-change/get-unconfirmed-list", new { dId = _dId });
        Assert.Equal("待确认二", (string)unconfirmed.Single()["title"]!);
        // Both changes were created today. A startDate of tomorrow leaves none, while an endDate
        // of today still counts both, so the end date takes in rows created later that same day.
        var tomorrow = DateTime.Today.AddDays(1);
        Assert.Equal(0, (int)(await backEnd.PostAsync("/api/design-change/get-ledger-statistic", new { dId = _dId, startDate = tomorrow }))["totalNumber"]!);
        Assert.Equal(2, (int)(await backEnd.PostAsync("/api/design-change/get-ledger-statistic", new { dId = _dId, endDate = DateTime.Today }))["totalNumber"]!);
    }

    [Fact]
    public async Task The_export_holds_the_rows_the_filters_select()
    {
        await SetAsync("导出一");
        await SetAsync("导出二");
        // A raw HttpClient with a hand-written JSON body is used because the answer is a file, not
        // JSON. The filename* of Content-Disposition is exportStr plus ".xlsx". MiniExcel reads
        // the first row as the header row. The rows come newest first, and a change that was never
        // confirmed has the status name "待确认".
        using var client = backEnd.CreateClient();
        using var response = await client.PostAsync("/api/design-change/export-design-changes",
            new StringContent($$"""{"dId":{{_dId}},"exportStr":"台账"}""", System.Text.Encoding.UTF8, "application/json"));
        Assert.True(response.IsSuccessStatusCode);
        Assert.Equal("台账.xlsx", response.Content.Headers.ContentDisposition?.FileNameStar);
        var rows = (await response.Content.ReadAsStreamAsync()).Query(useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
        Assert.Equal(["导出二", "导出一"], rows.Select(r => (string)r["变更标题"]));
        Assert.Equal("待确认", rows[0]["变更状态名称"]);
    }

    [Fact]
    public async Task A_message_on_the_design_change_topic_stores_a_change()
    {
        // The Set topic is handled in the background, so the test polls until this dId's page
        // counts exactly one change.
        await backEnd.PublishAsync("EvnoZa.DesignChange.Set", new { ChangeNo = "M1", Title = "消息变更", DId = _dId });
        await BackEnd.WaitForAsync(async () => (int)(await backEnd.PostAsync("/api/design-change/page", new { dId = _dId }))["totalCount"]! == 1,
            "the published change");
    }

    [Fact]
    public async Task The_design_change_client_sets_pages_gets_sets_the_status_of_and_deletes_a_change()
    {
        // The typed client runs the same steps over the test server's HttpClient. Setting status
        // -1 reads back as "驳回", and after the delete the dId's total is 0.
        var client = RemoteClient.Create<IDesignChangeClient>(backEnd.CreateClient());
        Assert.True(await client.SetAsync(new Request.SetDesignChangeRequest { ChangeNo = "K1", Title = "客户端变更", DId = _dId }));
        var item = (await client.PageAsync(new Request.PageDesignChangeRequest { DId = _dId })).Items.Single();
        Assert.Equal("客户端变更", (await client.GetAsync(new Request.KeyDesignChangeRequest { Id = item.Id }))!.Title);
        Assert.True(await client.SetStatusAsync(new Request.SetProjectReportInspectionStatusRequest { Id = item.Id, Status = -1 }));
        Assert.Equal("驳回", (await client.GetAsync(new Request.KeyDesignChangeRequest { Id = item.Id }))!.StatusName);
        Assert.True(await client.DeleteAsync(new Request.KeyDesignChangeRequest { Id = item.Id }));
        Assert.Equal(0, (await client.PageAsync(new Request.PageDesignChangeRequest { DId = _dId })).TotalCount);
    }
}
