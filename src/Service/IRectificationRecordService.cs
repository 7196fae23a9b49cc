using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Request;
using RenneVik.Service;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 整改记录服务接口
/// </summary>
[Description("整改记录服务接口")]
public interface IRectificationRecordService : IService, ITransient
{
    /// <summary>
    /// 新增整改记录
    /// </summary>
    [DisplayName("新增整改记录")]
    public Task<bool> AddAsync(BaseSetRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据巡检Id获取关联的数据信息
    /// </summary>
    [DisplayName("根据巡检Id获取关联的数据信息")]
    Task<IEnumerable<BaseRectificationRecordResponse>> GetListAsync(long iid, int sourceType, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取整改记录分页列表
    /// </summary>
    [DisplayName("获取整改记录分页列表")]
    Task<IPagedList<RectificationRecordItemResponse>> PageAsync(PageRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取整改记录列表
    /// </summary>
    [DisplayName("获取整改记录列表")]
    Task<IEnumerable<RectificationRecordItemResponse>> GetListAsync(ListRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条整改记录对象实例
    /// </summary>
    [DisplayName("获取单条整改记录对象实例")]
    Task<RectificationRecordResponse> GetAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置整改记录
    /// </summary>
    [DisplayName("设置整改记录")]
    Task<bool> SetAsync(SetRectificationRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步整改记录
    /// </summary>
    [DisplayName("同步整改记录")]
    Task<bool> SyncAsync(SyncRequest<SetRectificationRecordRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除整改记录
    /// </summary>
    [DisplayName("删除整改记录")]
    Task<bool> DeleteAsync(KeyRectificationRecordRequest request, CancellationToken cancellationToken = default);
}
