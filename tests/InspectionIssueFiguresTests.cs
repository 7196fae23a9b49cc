/*
 * Checks the per-user statistics for inspection issues, the ordering and overdue days of the app
 * list, and the messages the back end sends. It reuses AddAsync, PassAsync and RecordAsync from
 * InspectionIssuesTests. Each test draws fresh random user ids, so the figures see only its own
 * issues in the shared database. Sent messages are checked by polling the captured BackEnd.Log for
 * lines of the form "Message to user {id}: … Title=… query id={issue}".
 */
using Newtonsoft.Json.Linq;
using Xunit;
using static RenneVik.EvnoZa.Tests.InspectionIssuesTests;

namespace RenneVik.EvnoZa.Tests;

[Collection(nameof(BackEnd))]
public class InspectionIssueFiguresTests(BackEnd backEnd)
{
    /// <summary>
    /// A random id from a large range, so a user made here almost never owns rows from other tests.
    /// </summary>
    private static long NewUser() => Random.Shared.NextInt64(1_000_000, long.MaxValue);

    /// <summary>
    /// Only the num of each entry returned by get-state-stat is kept, in the order the back end
    /// gives, for isMe in today's month.
    /// </summary>
    private async Task<int[]> FiguresAsync(long user, bool projectManager = false, string permissions = "")
        => (await backEnd.PostAsync("/api/inspection-issues/get-state-stat", new { isMe = true, isProjectManager = projectManager, month = DateTime.Today }, user: user, permissions: permissions))
            .Select(s => (int)s["num"]!).ToArray();

    [Fact]
    public async Task The_figures_and_the_app_list_count_each_users_issues_by_category()
    {
        // The creator reports five issues. One is left waiting, one is passed with a copy
        // recipient, and one is passed and then rectified with a type 2 record. One is passed with
        // a deadline three days ago, and the last is rejected.
        long creator = NewUser(), rectifier = NewUser(), copied = NewUser();
        var waiting = await AddAsync(backEnd, creator);
        var toRectify = await AddAsync(backEnd, creator);
        await PassAsync(backEnd, toRectify, rectifier, null, copied);
        var toReview = await AddAsync(backEnd, creator);
        await PassAsync(backEnd, toReview, rectifier);
        await RecordAsync(backEnd, toReview, type: 2, state: 0, user: rectifier);
        var overdue = await AddAsync(backEnd, creator);
        await PassAsync(backEnd, overdue, rectifier, DateTime.Now.AddDays(-3));
        await backEnd.PostAsync("/api/inspection-issues/reject", new { id = await AddAsync(backEnd, creator) });

        // The creator's first figure covers all five issues, the rectifier's covers the three
        // passed to them, and the copied user's covers the one issue they are copied on. Holding
        // the handleProblem permission as project manager changes only the second figure, from 1
        // to 2.
        Assert.Equal(new[] { 5, 1, 0, 0, 2, 1, 0, 1 }, await FiguresAsync(creator));
        Assert.Equal(new[] { 5, 2, 0, 0, 2, 1, 0, 1 }, await FiguresAsync(creator, projectManager: true, permissions: "evnoza:inspection:handleProblem"));
        Assert.Equal(new[] { 3, 2, 1, 0, 2, 1, 0, 1 }, await FiguresAsync(rectifier));
        Assert.Equal(new[] { 1, 0, 0, 1, 1, 0, 0, 0 }, await FiguresAsync(copied));

        // State 1 for the rectifier lists the two issues still waiting on them, with the overdue
        // one first. Its overdueDays is 3, counted from the deadline three days ago. The rectified
        // issue is not listed.
        var turn = await backEnd.PostAsync("/api/inspection-issues/get-page-list", new { isMe = true, state = 1, month = DateTime.Today, pageSize = 10 }, user: rectifier);
        Assert.Equal([overdue, toRectify], turn["items"]!.Select(i => (long)i["id"]!));
        Assert.Equal(3, (int)turn["items"]![0]!["overdueDays"]!);
        // For the creator acting as project manager, state 1 lists the rectified issue and the
        // unpassed one, which are the two waiting on a manager. For last month, the rectifier's
        // list is empty.
        var waitingForManager = await backEnd.PostAsync("/api/inspection-issues/get-page-list",
            new { isMe = true, isProjectManager = true, state = 1, month = DateTime.Today }, user: creator, permissions: "evnoza:inspection:handleProblem");
        Assert.Equal([toReview, waiting], waitingForManager["items"]!.Select(i => (long)i["id"]!));
        Assert.Equal(0, (int)(await backEnd.PostAsync("/api/inspection-issues/get-page-list", new { isMe = true, state = 1, month = DateTime.Today.AddMonths(-1) }, user: rectifier))["totalCount"]!);
    }

    /// <summary>
    /// Polls the log lines captured by the fixture until one addressed to this user carries this
    /// title and ends with the issue's id.
    /// </summary>
    private Task WaitForMessageAsync(long user, string title, long issue)
        => BackEnd.WaitForAsync(() => Task.FromResult(backEnd.Log.Any(l => l.StartsWith($"Message to user {user}:") && l.Contains("Title=" + title) && l.EndsWith($"query id={issue}"))),
            $"the message {title} to user {user}");

    [Fact]
    public async Task Reporting_and_passing_an_issue_send_messages_to_its_creator_rectifier_and_copy_recipients()
    {
        // A report messages the creator, and a pass messages the rectifier and each copy
        // recipient. A type 2 record messages the creator that the issue awaits review. A type 3
        // record with state -1 sends the rectifier a new request to rectify.
        long creator = NewUser(), rectifier = NewUser(), copied1 = NewUser(), copied2 = NewUser();
        var id = await AddAsync(backEnd, creator);
        await WaitForMessageAsync(creator, "收到咨询巡检问题确认", id);
        await PassAsync(backEnd, id, rectifier, null, copied1, copied2);
        await WaitForMessageAsync(rectifier, "收到咨询巡检整改", id);
        await WaitForMessageAsync(copied1, "咨询巡检抄送", id);
        await WaitForMessageAsync(copied2, "咨询巡检抄送", id);

        await RecordAsync(backEnd, id, type: 2, state: 0, user: rectifier);
        await WaitForMessageAsync(creator, "咨询巡检已整改待审核", id);
        await RecordAsync(backEnd, id, type: 3, state: -1, user: creator);
        await WaitForMessageAsync(rectifier, "咨询巡检待整改", id);
    }

    [Fact]
    public async Task Overdue_and_nearly_overdue_issues_send_their_rectifiers_messages_for_the_given_date()
    {
        // Deadlines fall on the 5th, on the 10th at 10:00 and on the 12th. Asked for the 10th, the
        // back end sends an overdue message for the first issue, an about-to-be-overdue message
        // for the second, and none for the third.
        long rectifier = NewUser();
        var overdue = await AddAsync(backEnd);
        await PassAsync(backEnd, overdue, rectifier, new DateTime(2030, 1, 5));
        var nearly = await AddAsync(backEnd);
        await PassAsync(backEnd, nearly, rectifier, new DateTime(2030, 1, 10, 10, 0, 0));
        var later = await AddAsync(backEnd);
        await PassAsync(backEnd, later, rectifier, new DateTime(2030, 1, 12));

        Assert.True((bool)(await backEnd.PostAsync("/api/inspection-issues/send-overdue-issues-msg/2030-01-10", null))!);
        await WaitForMessageAsync(rectifier, Constant.OVERDUE_STR, overdue);
        await WaitForMessageAsync(rectifier, Constant.ABOUT_TO_BE_OVERDUE_STR, nearly);
        Assert.DoesNotContain(backEnd.Log, l => l.EndsWith($"query id={later}") && l.StartsWith($"Message to user {rectifier}:") && l.Contains("逾期"));
    }
}
