using Microsoft.EntityFrameworkCore;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 巡检问题与工程报检的分类统计：0 全部，1 待处理（轮到当前用户），2 已处理，3 抄送给我的，4 待修复，5 待验证，6 已验证，7 已逾期
/// </summary>
public static class InspectionStatistics
{
    /// <summary>
    /// 分类个数
    /// </summary>
    public const int Categories = 8;

    /// <summary>
    /// Whether the item falls in the category for user me; the field engineer of a report stands where an
    /// issue's rectifier stands.
    /// </summary>
    public static bool Matches(int category, InspectionIssueStatResponse item, bool copiedToMe, long me, bool isProjectManager)
    {
        var rectifier = item is ProjectReportInspectionStatResponse report ? report.FieldEngineerId : item.RectificationId;
        return category switch
        {
            0 => true,
            1 => (item.State == 0 && isProjectManager && item.IsBtnAuth) || (item.State == 3 && rectifier == me) || (item.State == 4 && item.CreateBy == me),
            2 => item.IsExistsRecord,
            3 => copiedToMe,
            4 => item.State == 3,
            5 => item.State == 4,
            6 => item.State == 5,
            _ => new BaseInspectionIssuesItemResponse { State = item.State, RectificationEndTime = item.RectificationEndTime }.OverdueDays > 0,
        };
    }

    /// <summary>
    /// The count of each category.
    /// </summary>
    public static IEnumerable<InspectionIssuesStateResponse> Count(IEnumerable<(InspectionIssueStatResponse Item, bool CopiedToMe)> items, long me, bool isProjectManager)
        => Enumerable.Range(0, Categories).Select(category => new InspectionIssuesStateResponse
        {
            Value = category,
            Num = items.Count(i => Matches(category, i.Item, i.CopiedToMe, me, isProjectManager)),
        }).ToList();

    /// <summary>
    /// The first day of the month and of the next one.
    /// </summary>
    public static (DateTime From, DateTime To) MonthOf(DateTime month)
    {
        var from = new DateTime(month.Year, month.Month, 1);
        return (from, from.AddMonths(1));
    }

    /// <summary>
    /// Of the given issues or reports (sourceType), those copied to user me and those me wrote a rectification record on.
    /// </summary>
    public static async Task<(List<long> Copied, List<long> Recorded)> MarksAsync(EvnoZaDbContext db, int sourceType, long me, List<long> ids, CancellationToken cancellationToken)
        => (await db.Set<InspectionIssuesCCRelations>().Where(c => c.SourceType == sourceType && c.UserId == me && ids.Contains(c.IIId)).Select(c => c.IIId).ToListAsync(cancellationToken),
            await db.Set<RectificationRecord>().Where(r => r.SourceType == sourceType && r.CreateBy == me && ids.Contains(r.IIId)).Select(r => r.IIId).ToListAsync(cancellationToken));
}
