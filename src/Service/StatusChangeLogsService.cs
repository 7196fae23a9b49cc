/*
 * Keeps status-change history rows per OrderId and SourceType: reads list them oldest first for a
 * set of orders, and adds can skip a status equal to the latest one logged.
 */
using Microsoft.EntityFrameworkCore;
using RenneVik.EvnoZa.Abstraction.Request;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 状态变更日志服务
/// </summary>
[Description("状态变更日志服务")]
public class StatusChangeLogsService(EvnoZaDbContext db, ICurrentUser currentUser)
    : ServiceBase<StatusChangeLogs>(db, currentUser), IStatusChangeLogsService
{
    /// <inheritdoc />
    [DisplayName("获取需求表状态变更列表")]
    public virtual Task<IEnumerable<StatusChangeLogsResponse>> GetListAsync(IEnumerable<long> orderIds, int SourceType = 1, CancellationToken cancellationToken = default)
        => ListAsync<StatusChangeLogsResponse>(Table.Where(e => orderIds.Contains(e.OrderId) && e.SourceType == SourceType), cancellationToken, oldestFirst: true);

    /// <inheritdoc />
    [DisplayName("新增表状态变更列表")]
    public virtual async Task<bool> AddStatusChangeLogs(SetStatusChangeRequest request, bool ischange = false, CancellationToken cancellationToken = default)
    {
        if (ischange)
        {
            // The latest status is read as int?, so an order with no rows gives null rather than
            // 0, and a first status of 0 is still logged.
            var latest = await Table.Where(e => e.OrderId == request.Id && e.SourceType == request.SourceType)
                .OrderByDescending(e => e.Id).Select(e => (int?)e.Status).FirstOrDefaultAsync(cancellationToken);
            // Example: a latest status of 2 and a request of 2 return false without writing.
            if (latest == request.Status) return false;
        }
        // The request's Id names the order, so it goes to OrderId and the log row is inserted with
        // id 0.
        return await SaveAsync(request, 0, e => e.OrderId = request.Id, cancellationToken) != null;
    }

    /// <inheritdoc />
    [DisplayName("新增表状态变更列表")]
    public virtual async Task<bool> AddBachStatusChangeLogs(IEnumerable<SetStatusChangeRequest> request, bool ischange = false, CancellationToken cancellationToken = default)
    {
        foreach (var item in request) await AddStatusChangeLogs(item, ischange, cancellationToken);
        return true;
    }
}
