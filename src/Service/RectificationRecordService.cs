/*
 * Stores rectification records, each tied to an inspection issue or an engineering report through
 * IIId and SourceType, and adding one can push that owner to its next state. NextState derives the
 * state from the record's Type and outcome. AddAsync saves the record, then either sets the issue
 * state and publishes a CAP message, or changes the report state through the report service. Lists
 * for one owner come oldest first, so they read as a timeline.
 */
using DotNetCore.CAP;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Enums;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 整改记录服务
/// </summary>
[Description("整改记录服务")]
public class RectificationRecordService(EvnoZaDbContext db, ICurrentUser currentUser, IServiceProvider serviceProvider, ICapPublisher capPublisher)
    : ServiceBase<RectificationRecord>(db, currentUser), IRectificationRecordService
{
    /// <summary>
    /// 记录把问题推进到的状态：整改上报（2）→ 已整改待审核；整改复核（3）→ 通过则已验收，驳回则回到待整改
    /// </summary>
    protected virtual InspectionIssuesState? NextState(BaseSetRectificationRecordRequest request) => request.Type switch
    {
        2 => InspectionIssuesState.RectifiedToBeReviewed,
        3 when request.State == RectificationRecordState.Passed => InspectionIssuesState.Accepted,
        3 when request.State == RectificationRecordState.Rejected => InspectionIssuesState.ToBeRectified,
        _ => null,
    };

    /// <inheritdoc />
    [DisplayName("新增整改记录")]
    public virtual async Task<bool> AddAsync(BaseSetRectificationRecordRequest request, CancellationToken cancellationToken = default)
    {
        // The record is saved before any state change, so it stays stored if a later call throws;
        // the result is unused because an id of 0 always adds.
        await SaveAsync(request, 0, e => e.CreateUserName = CurrentUser.Name, cancellationToken);
        // The issue and report services use this one, so they are resolved when a record moves them on.
        var change = NextState(request) is { } state ? new ValueText<long, InspectionIssuesState> { Value = request.IIId, Text = state } : null;
        if (request.SourceType == Constant.INSPECTION_ISSUES)
        {
            if (change != null) await serviceProvider.GetRequiredService<IInspectionIssuesService>().SetStateAsync(change, cancellationToken);
            // For inspection issues the message is published for every new record, even when the
            // state stays as it was.
            await capPublisher.PublishAsync("EvnoZa.InspectionIssues.SendMsgByBusiness", request.IIId, cancellationToken: cancellationToken);
        }
        else if (request.SourceType == Constant.ENGINEERING_INSPECTION && change != null)
            await serviceProvider.GetRequiredService<IProjectReportInspectionService>().ChangeStateAsync(change, cancellationToken);
        // Engineering reports are moved only when change is set, other source types just store the
        // record, and true is returned once no call has thrown.
        return true;
    }

    /// <inheritdoc />
    [DisplayName("根据巡检Id获取关联的数据信息")]
    public virtual Task<IEnumerable<BaseRectificationRecordResponse>> GetListAsync(long iid, int sourceType, CancellationToken cancellationToken = default)
        => ListAsync<BaseRectificationRecordResponse>(Table.Where(e => e.IIId == iid && e.SourceType == sourceType), cancellationToken, oldestFirst: true);

    /// <inheritdoc />
    [DisplayName("获取整改记录分页列表")]
    public virtual Task<IPagedList<RectificationRecordItemResponse>> PageAsync(PageRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => PageAsync<RectificationRecordItemResponse>(Table, request, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取整改记录列表")]
    public virtual Task<IEnumerable<RectificationRecordItemResponse>> GetListAsync(ListRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => ListAsync<RectificationRecordItemResponse>(Table, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条整改记录对象实例")]
    public virtual async Task<RectificationRecordResponse> GetAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => (await FindAsync<RectificationRecordResponse>(request.Id, cancellationToken))!;

    /// <inheritdoc />
    [DisplayName("设置整改记录")]
    public virtual async Task<bool> SetAsync(SetRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, null, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("同步整改记录")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetRectificationRecordRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除整改记录")]
    public virtual Task<bool> DeleteAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default)
        => RemoveAsync(request.Id, cancellationToken);
}
