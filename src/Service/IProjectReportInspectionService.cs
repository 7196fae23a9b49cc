using DotNetCore.CAP;

using Furion.DependencyInjection;

using Microsoft.AspNetCore.Mvc;

using System.ComponentModel;

using RenneVik.Enums;
using RenneVik.Request;
using RenneVik.Service;
using RenneVik.EvnoZa.Request;
using RenneVik.EvnoZa.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 工程报检服务接口
/// </summary>
[Description("工程报检服务接口")]
public interface IProjectReportInspectionService : IService, ITransient
{
    /// <summary>
    /// 新增工程上报问题
    /// </summary>
    [DisplayName("新增工程上报问题")]
    Task<bool> AddAsync(AddProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 导出工程上报分页列表
    /// </summary>
    [DisplayName("导出工程上报分页列表")]
    Task<FileResult> ExportProjectReportAsync(PageProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传检查单附件
    /// </summary>
    [DisplayName("上传检查单附件")]
    Task<bool> ChecklistAttachmentAsync(SetChecklistAttachmentRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 分类统计工程报检统计量-APP
    /// </summary>
    [DisplayName("分类统计工程报检统计量-APP")]
    Task<IEnumerable<InspectionIssuesStateResponse>> GetStateStateAsync(ProjectReportInspectionStatRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 改变状态
    /// </summary>
    [DisplayName("改变状态")]
    Task<bool> ChangeStateAsync(ValueText<long, InspectionIssuesState> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取工程报检分页列表
    /// </summary>
    [DisplayName("获取工程报检分页列表")]
    Task<IPagedList<ProjectReportInspectionItemResponse>> PageAsync(PageProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取工程报检列表
    /// </summary>
    [DisplayName("获取工程报检列表")]
    Task<IEnumerable<ProjectReportInspectionItemResponse>> GetListAsync(ListProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条工程报检对象实例
    /// </summary>
    [DisplayName("获取单条工程报检对象实例")]
    Task<ProjectReportInspectionResponse> GetAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置工程报检
    /// </summary>
    [DisplayName("设置工程报检")]
    Task<bool> SetAsync(SetProjectReportInspectionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置工程报检启/禁用状态
    /// </summary>
    [DisplayName("设置工程报检启/禁用状态")]
    Task<bool> SetStatusAsync(SetProjectReportInspectionStatusRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步工程报检
    /// </summary>
    [DisplayName("同步工程报检")]
    Task<bool> SyncAsync(SyncRequest<SetProjectReportInspectionRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除工程报检
    /// </summary>
    [DisplayName("删除工程报检")]
    Task<bool> DeleteAsync(KeyProjectReportInspectionRequest request, CancellationToken cancellationToken = default);
}
