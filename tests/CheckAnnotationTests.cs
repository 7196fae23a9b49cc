/*
 * Runs the check-annotation endpoints end to end against the shared BackEnd fixture: HTTP calls to
 * set, page, get, get-list, sync and delete, plus CAP messages that the back end handles in the
 * background. Each test reads back through the HTTP API whatever it wrote. All test classes share
 * one database, so rows are found by their title and counts are checked with lower bounds or
 * relative to the reported total, never against an empty table.
 */
using Xunit;

namespace RenneVik.EvnoZa.Tests;

/// <summary>
/// Joining the BackEnd collection makes this class share one started back end and one database with
/// the other test classes. xUnit does not run tests in the same collection in parallel.
/// </summary>
[Collection(nameof(BackEnd))]
public class CheckAnnotationTests(BackEnd backEnd)
{
    [Fact]
    public async Task An_annotation_is_set_paged_fetched_updated_and_deleted()
    {
        // A set without an id creates an annotation. The new row is then found by title within a
        // page of 100, because other tests write to the same table. Its createBy must be 7, the id
        // sent in the X-User-Id header.
        Assert.True((bool)(await backEnd.PostAsync("/api/check-annotation/set", new { title = "a", content = "b" }, user: 7))!);
        var page = await backEnd.PostAsync("/api/check-annotation/page", new { pageIndex = 1, pageSize = 100 });
        var item = page["items"]!.First(i => (string?)i["title"] == "a");
        Assert.True((int)page["totalCount"]! >= 1);
        Assert.Equal(7, (long)item["createBy"]!);
        var id = (long)item["id"]!;

        // Passing the id turns set into an update. Title and content change, createBy stays 7 and
        // modifyBy becomes 8, the updating user.
        Assert.True((bool)(await backEnd.PostAsync("/api/check-annotation/set", new { id, title = "a2", content = "b2" }, user: 8))!);
        var got = await backEnd.PostAsync("/api/check-annotation/get", new { id });
        Assert.Equal(("a2", "b2", 7L, 8L), ((string)got["title"]!, (string)got["content"]!, (long)got["createBy"]!, (long)got["modifyBy"]!));
        Assert.Contains(await backEnd.PostAsync("/api/check-annotation/get-list", new { }), i => (long)i["id"]! == id);

        Assert.True((bool)(await backEnd.PostAsync("/api/check-annotation/delete", new { id }))!);
        // After a delete, get answers with an empty body, which PostAsync turns into a JSON null.
        // Deleting the same id a second time returns false.
        Assert.Equal(Newtonsoft.Json.Linq.JTokenType.Null, (await backEnd.PostAsync("/api/check-annotation/get", new { id })).Type);
        Assert.False((bool)(await backEnd.PostAsync("/api/check-annotation/delete", new { id }))!);
    }

    [Fact]
    public async Task Pages_come_newest_first_with_the_total()
    {
        // Three annotations are added so that a page of size 2 is always full. ids grow with each
        // insert, so a first id greater than the second shows newest first. totalPages is the
        // total rounded up over 2: a total of 5 gives (5+1)/2 = 3.
        foreach (var title in new[] { "p1", "p2", "p3" })
            await backEnd.PostAsync("/api/check-annotation/set", new { title, content = "c" });
        var page = await backEnd.PostAsync("/api/check-annotation/page", new { pageIndex = 1, pageSize = 2 });
        var total = (int)page["totalCount"]!;
        Assert.Equal(2, page["items"]!.Count());
        Assert.True((long)page["items"]![0]!["id"]! > (long)page["items"]![1]!["id"]!);
        Assert.Equal((total + 1) / 2, (int)page["totalPages"]!);
    }

    [Fact]
    public async Task A_sync_sets_each_item()
    {
        // sync takes a list under items and sets each one, so both titles must show up in
        // get-list.
        Assert.True((bool)(await backEnd.PostAsync("/api/check-annotation/sync", new { items = new[] { new { title = "s1", content = "x" }, new { title = "s2", content = "y" } } }))!);
        var list = await backEnd.PostAsync("/api/check-annotation/get-list", new { });
        Assert.Contains(list, i => (string?)i["title"] == "s1");
        Assert.Contains(list, i => (string?)i["title"] == "s2");
    }

    [Fact]
    public async Task Messages_on_the_annotation_topics_set_and_delete_annotations()
    {
        // The Set topic is handled by a background CAP subscriber, so the test polls the page
        // every 100 ms until the title appears. id stays 0 until that happens. The Delete message
        // then carries that id, and the test again polls until get returns null.
        await backEnd.PublishAsync("EvnoZa.CheckAnnotation.Set", new { Title = "from a message", Content = "m" });
        long id = 0;
        await BackEnd.WaitForAsync(async () =>
        {
            var page = await backEnd.PostAsync("/api/check-annotation/page", new { pageIndex = 1, pageSize = 100 });
            id = page["items"]!.Where(i => (string?)i["title"] == "from a message").Select(i => (long)i["id"]!).FirstOrDefault();
            return id != 0;
        }, "the published annotation");

        await backEnd.PublishAsync("EvnoZa.CheckAnnotation.Delete", new { Id = id });
        await BackEnd.WaitForAsync(async () => (await backEnd.PostAsync("/api/check-annotation/get", new { id })).Type == Newtonsoft.Json.Linq.JTokenType.Null,
            "the annotation's deletion");
    }
}
