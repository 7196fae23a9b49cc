using Furion.DependencyInjection;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 检查批注服务
/// </summary>
[Description("检查批注服务")]
public class CheckAnnotationService(EvnoZaDbContext db, ICurrentUser currentUser)
    : ServiceBase<CheckAnnotation>(db, currentUser), ICheckAnnotationService, ITransient
{
    /// <inheritdoc />
    [DisplayName("获取检查批注分页列表")]
    public virtual Task<IPagedList<CheckAnnotationItemResponse>> PageAsync(PageCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => PageAsync<CheckAnnotationItemResponse>(Table, request, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取检查批注列表")]
    public virtual Task<IEnumerable<CheckAnnotationItemResponse>> GetListAsync(ListCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => ListAsync<CheckAnnotationItemResponse>(Table, cancellationToken);

    /// <inheritdoc />
    [DisplayName("获取单条检查批注对象实例")]
    public virtual Task<CheckAnnotationResponse?> GetAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => FindAsync<CheckAnnotationResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    [DisplayName("设置检查批注")]
    public virtual async Task<bool> SetAsync(SetCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => await SaveAsync(request, request.Id, null, cancellationToken) != null;

    /// <inheritdoc />
    [DisplayName("同步检查批注")]
    public virtual Task<bool> SyncAsync(SyncRequest<SetCheckAnnotationRequest> request, CancellationToken cancellationToken = default)
        => SyncEachAsync(request.Items, SetAsync, cancellationToken);

    /// <inheritdoc />
    [DisplayName("删除检查批注")]
    public virtual Task<bool> DeleteAsync(KeyCheckAnnotationRequest request, CancellationToken cancellationToken = default)
        => RemoveAsync(request.Id, cancellationToken);
}
