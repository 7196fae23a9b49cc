using DotNetCore.CAP;

using Furion.DependencyInjection;

using System.ComponentModel;

using RenneVik.Service;
using RenneVik.EvnoZa.Abstraction.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// StatusChangeLogs服务接口
/// </summary>
[Description("StatusChangeLogs服务接口")]
public interface IStatusChangeLogsService : IService, ITransient
{
    /// <summary>
    /// 获取需求表状态变更列表
    /// </summary>
    [DisplayName("获取需求表状态变更列表")]
    Task<IEnumerable<StatusChangeLogsResponse>> GetListAsync(IEnumerable<long> orderIds, int SourceType = 1, CancellationToken cancellationToken = default);

    /// <summary>
    /// 新增表状态变更列表
    /// </summary>
    [DisplayName("新增表状态变更列表")]
    Task<bool> AddStatusChangeLogs(SetStatusChangeRequest request, bool ischange = false, CancellationToken cancellationToken = default);
    /// <summary>
    /// 新增表状态变更列表
    /// </summary>
    [DisplayName("新增表状态变更列表")]
    Task<bool> AddBachStatusChangeLogs(IEnumerable<SetStatusChangeRequest> request, bool ischange = false, CancellationToken cancellationToken = default);

}
