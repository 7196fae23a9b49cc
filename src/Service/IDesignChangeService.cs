/*
 * Declares the design-change operations beyond plain create, read, update and delete. It covers an
 * app paged list, ledger statistics, listing unconfirmed changes, confirming one change by key,
 * and exporting a filtered page as a file. Ledger statistics and export both take
 * PageDesignChangeRequest, so a change to that request type affects both results.
 */
using Microsoft.AspNetCore.Mvc;

using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;
/// <summary>
/// Has no base interfaces, so unlike the other service interfaces here it inherits neither IService
/// nor ITransient. ExportDesignChanges alone sets an explicit route name and HTTP POST through
/// ApiDescriptionSettings and HttpPost.
/// </summary>
public interface IDesignChangeService
{
    /// <summary>
    /// APP获取主列表信息
    /// </summary>
    [DisplayName("APP获取主列表信息")]
    Task<IPagedList<DesignChangeItemResponse>> GetAppPageAsync(PageAPPDesignChangeRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// 获取变更台账统计数据请求类
    /// </summary>
    [DisplayName("获取变更台账统计数据请求类")]
    Task<LedgerStatisticResponse> GetLedgerStatisticAsync(PageDesignChangeRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// 获取未确认设计变更主列表
    /// </summary>
    [DisplayName("获取未确认设计变更主列表")]
    Task<IEnumerable<DesignChangeItemResponse>> GetUnconfirmedListAsync(ListUnconfirmedRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// 确认设计变更
    /// </summary>
    [DisplayName("确认设计变更")]
    Task<bool> SetConfirmChangeAsync(KeyDesignChangeRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 导出设计变更分页列表
    /// </summary>
    [DisplayName("导出设计变更分页列表")]
    [ApiDescriptionSettings(Name = "ExportDesignChanges"), HttpPost]
    Task<FileResult> ExportDesignChanges(PageDesignChangeRequest request, CancellationToken cancellationToken = default);



}
