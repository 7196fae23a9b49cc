/*
 * Carries the input for one status-change log entry: Id, message text, creator name, a numeric
 * Status with its StatusName, and a SourceType whose label lists 1 and 2 as sources. StatusName is
 * supplied alongside Status, and nothing here derives one from the other.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Abstraction.Request;
/// <summary>
/// 设置状态变更日志请求类
/// </summary>
[Serializable]
[Description("设置状态变更日志请求类")]
[DisplayName("设置状态变更日志请求类")]
public class SetStatusChangeRequest : IRequest, IBaseId
{
    /// <summary>
    /// Id has no Required attribute, so an Id the caller leaves out stays 0.
    /// </summary>
    [DisplayName("主键")]
    [Display(Name = "主键")]
    public virtual long Id { get; set; }

    [DisplayName("内容")]
    [Display(Name = "内容")]
    public virtual string MessageStr { get; set; }

    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateName { get; set; }
    /// <summary>
    /// 状态值
    /// </summary>
    [Display(Name = "状态")]
    [DisplayName("状态")]
    public int Status { get; set; }

    /// <summary>
    /// 状态取值
    /// </summary>
    [Display(Name = "状态名称")]
    [DisplayName("状态名称")]
    public string StatusName { get; set; }

    /// <summary>
    /// 状态变更类型
    /// </summary>
    [Display(Name = "来源（1、订单状态变更，2、生产动态）")]
    [DisplayName("来源（1、订单状态变更，2、生产动态）")]
    public int SourceType { get; set; }
}
