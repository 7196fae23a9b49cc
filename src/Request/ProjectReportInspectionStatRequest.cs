/*
 * Holds the filters for an inspection statistics query: a related-to-me flag, a project-manager
 * flag and a month.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// Implements IRequest directly, with no PageRequest base, so it carries only these three filters.
/// </summary>
public class ProjectReportInspectionStatRequest : IRequest
{
    /// <summary>
    ///与我相关
    /// </summary>
    [Display(Name = "与我相关")]
    [DisplayName("与我相关")]
    public virtual bool IsMe { get; set; }

    /// <summary>
    ///是否为项目经理
    /// </summary>
    [Display(Name = "是否为项目经理")]
    [DisplayName("是否为项目经理")]
    public virtual bool IsProjectManager { get; set; }

    /// <summary>
    ///筛选月份
    /// </summary>
    [Display(Name = "筛选月份")]
    [DisplayName("筛选月份")]
    public virtual DateTime Month { get; set; }
}
