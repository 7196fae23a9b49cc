/*
 * Returns one status-change log entry: the OrderId it belongs to, a numeric Status, message text,
 * creator name, SourceType, and audit fields. CreateTime and ModifyTime start as DateTime.Now, in
 * local time, when an instance is constructed. Any value that a mapper or deserializer leaves
 * unset therefore reads as the construction moment rather than DateTime.MinValue.
 */
using RenneVik.Extension;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Response;

namespace RenneVik.EvnoZa.Response;
/// <summary>
/// 状态变更表状态对象响应类
/// </summary>
[Serializable]
[Description("状态变更表状态对象响应类")]
[DisplayName("状态变更表对象响应类")]
public class StatusChangeLogsResponse : IResponse
{
    /// <summary>
    /// Key marks Id as the identifier for tools that read DataAnnotations. Required on a
    /// non-nullable long never fails because the value cannot be null, so an Id of 0 passes.
    /// </summary>
    [Key]
    [Required]
    [Display(Name = "主键")]
    [DisplayName("主键")]
    public virtual long Id { get; set; }
    /// <summary>
    /// 需求表ID
    /// </summary>
    [Display(Name = "需求表Id")]
    [DisplayName("需求表Id")]
    public virtual long OrderId { get; set; }
    /// <summary>
    /// 状态值
    /// </summary>
    [Display(Name = "审批状态")]
    [DisplayName("审批状态")]
    public virtual int Status { get; set; }
    /// <summary>
    /// 返回结果内容
    /// </summary>
    [Display(Name = "内容")]
    [DisplayName("内容")]
    [MaxLength(4000)]
    public virtual string MessageStr { get; set; }
    /// <summary>
    /// 审批人名称
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    [MaxLength(4000)]
    public virtual string CreateName { get; set; }
    /// <summary>
    /// 状态变更类型
    /// </summary>
    [Display(Name = "来源（1、订单状态变更，）")]
    [DisplayName("来源（1、订单状态变更，）")]
    public virtual int SourceType { get; set; }
    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }
    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }
    /// <summary>
    /// 创建时间
    /// </summary>
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; } = DateTime.Now;
    /// <summary>
    /// 修改时间
    /// </summary>
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; } = DateTime.Now;

}
