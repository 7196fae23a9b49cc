/*
 * Links one inspection issue, keyed by IIId, to one copied person: their UserId, name and position
 * name, plus a SourceType stored as a plain int. These are settable virtual properties with no
 * logic. Strings begin as null through null!.
 */
using System.ComponentModel;

using RenneVik.Enums;
using RenneVik.Requests;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题抄送人关联列表元素响应类
/// </summary>
[Serializable, Description("巡检问题抄送人关联列表元素响应类"), DisplayName("巡检问题抄送人关联列表元素响应类")]
public class InspectionIssuesCCRelationsItemResponse : IResponse, IEntity
{

    #region 公共属性

    /// <summary>
    /// Row key. Its Display and DisplayName captions are empty.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 巡检问题ID
    /// </summary>
    [Display(Name = "巡检问题ID")]
    [DisplayName("巡检问题ID")]
    public virtual long IIId { get; set; }

    /// <summary>
    /// 人员ID
    /// </summary>
    [Display(Name = "人员ID")]
    [DisplayName("人员ID")]
    public virtual long UserId { get; set; }

    /// <summary>
    /// 人员姓名
    /// </summary>
    [Display(Name = "人员姓名")]
    [DisplayName("人员姓名")]
    public virtual string UserName { get; set; } = null!;

    /// <summary>
    /// 岗位名称
    /// </summary>
    [Display(Name = "岗位名称")]
    [DisplayName("岗位名称")]
    public virtual string PositionName { get; set; } = null!;

    /// <summary>
    /// 来源
    /// </summary>
    [Display(Name = "来源")]
    [DisplayName("来源")]
    public virtual int SourceType { get; set; }

    #endregion
}
