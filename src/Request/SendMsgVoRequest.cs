/*
 * Bundles the issue details used to build a notification: issue and project ids, the issue and
 * work-order descriptions, the rectification owner's id and name, the creator's id and name, a
 * type and a sub-state. Two creator ids, CreateBy and RCreateBy, sit side by side with the same
 * display label, so a form or export shows both under one heading.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// State is the only non-virtual property and is a plain int, unlike the enum-typed State in
/// BaseSetRectificationRecordRequest; Id has an empty display label.
/// </summary>
public class SendMsgVoRequest : IRequest
{
    /// <summary>
    ///主键
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    ///项目Id
    /// </summary>
    [Display(Name = "项目Id")]
    [DisplayName("项目Id")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    ///问题描述
    /// </summary>
    [Display(Name = "问题描述")]
    [DisplayName("问题描述")]
    public virtual string Description { get; set; }

    /// <summary>
    ///工单描述
    /// </summary>
    [Display(Name = "工单描述")]
    [DisplayName("工单描述")]
    public virtual string OrderDescription { get; set; }

    /// <summary>
    ///整改负责人
    /// </summary>
    [Display(Name = "整改负责人")]
    [DisplayName("整改负责人")]
    public virtual long RectificationId { get; set; }

    /// <summary>
    ///整改负责人姓名
    /// </summary>
    [Display(Name = "整改负责人姓名")]
    [DisplayName("整改负责人姓名")]
    public virtual string RectificationName { get; set; }

    /// <summary>
    ///创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateUserName { get; set; }

    /// <summary>
    ///创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    ///类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    public virtual int Type { get; set; }

    /// <summary>
    ///子状态
    /// </summary>
    [Display(Name = "子状态")]
    [DisplayName("子状态")]
    public int State { get; set; }

    /// <summary>
    ///创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long RCreateBy { get; set; }
}
