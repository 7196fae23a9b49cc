/*
 * Carries the full record of one inspection issue: ownership ids, location, state, rectification
 * assignee and deadlines, review notes, and creator and modifier audit fields. StateTxt is
 * read-only and recomputed on every access by casting State to the InspectionIssuesState enum and
 * taking its description, so it always follows State. Attachment is held here only as raw text;
 * InspectionIssuesDetailResponse derives from this class to expose it as a parsed list. All
 * members are plain virtual properties, so subclasses can override them. Whatever builds the
 * response must fill names such as RectificationName and CreateUserName alongside their ids, since
 * nothing here links them. Unlike the list-row base class, this type has no OverdueDays
 * computation.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using RenneVik.Enums;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题主对象响应类
/// </summary>
[Serializable]
[Description("巡检问题主对象响应类")]
[DisplayName("巡检问题主对象响应类")]
public class InspectionIssuesResponse : IResponse
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 企业Id
    /// </summary>
    [Display(Name = "企业Id")]
    [DisplayName("企业Id")]
    public virtual long OwnerId { get; set; }

    /// <summary>
    /// 项目Id
    /// </summary>
    [Display(Name = "项目Id")]
    [DisplayName("项目Id")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 标题
    /// </summary>
    [Display(Name = "标题")]
    [DisplayName("标题")]
    public virtual string Title { get; set; }

    /// <summary>
    /// 位置所属类型
    /// </summary>
    [Display(Name = "位置所属类型")]
    [DisplayName("位置所属类型")]
    public virtual int AddressType { get; set; }

    /// <summary>
    /// 变更位置
    /// </summary>
    [Display(Name = "变更位置")]
    [DisplayName("变更位置")]
    public virtual string Address { get; set; }
    /// <summary>
    /// 所在位置 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID
    /// </summary>
    [Display(Name = "所在位置 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
    [DisplayName("所在位置 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
    public virtual string LatAndLong { get; set; }

    /// <summary>
    /// 状态；0： 待确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）
    /// </summary>
    [Display(Name = "状态；0： 待确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    [DisplayName("状态；0：待确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    public virtual int State { get; set; }
    /// <summary>
    /// 状态
    /// </summary>
    [Display(Name = "状态")]
    [DisplayName("状态")]
    public virtual string StateTxt => ((InspectionIssuesState)State).GetDescription();

    /// <summary>
    /// 描述
    /// </summary>
    [Display(Name = "描述")]
    [DisplayName("描述")]
    public virtual string Description { get; set; }

    /// <summary>
    /// 整改措施
    /// </summary>
    [Display(Name = "整改措施")]
    [DisplayName("整改措施")]
    public virtual string RectificationMeasures { get; set; }


    /// <summary>
    /// Raw attachment text, kept out of System.Text.Json output by the JsonIgnore imported from
    /// System.Text.Json.Serialization, which differs from the Newtonsoft attribute on the list-row
    /// base class. InspectionIssuesDetailResponse deserializes this text as a JSON array of
    /// strings. Whatever fills it must store that shape or leave it empty, or reading
    /// AttachmentPath on the detail type throws.
    /// </summary>
    [Display(Name = "附件")]
    [DisplayName("附件")]
    [JsonIgnore]
    public virtual string Attachment { get; set; }


    /// <summary>
    /// 整改负责人
    /// </summary>
    [Display(Name = "整改负责人")]
    [DisplayName("整改负责人")]
    public virtual long RectificationId { get; set; }

    /// <summary>
    /// 整改负责人姓名
    /// </summary>
    [Display(Name = "整改负责人姓名")]
    [DisplayName("整改负责人姓名")]
    public virtual string RectificationName { get; set; }

    /// <summary>
    /// 整改负责人岗位
    /// </summary>
    [Display(Name = "整改负责人岗位")]
    [DisplayName("整改负责人岗位")]
    public virtual string RectificationPositionName { get; set; }

    /// <summary>
    /// 整改截至时间
    /// </summary>
    [Display(Name = "整改截至时间")]
    [DisplayName("整改截至时间")]
    public virtual DateTime RectificationEndTime { get; set; }

    /// <summary>
    /// 整改提交时间
    /// </summary>
    [Display(Name = "整改提交时间")]
    [DisplayName("整改提交时间")]
    public virtual DateTime RectificationApplyTime { get; set; }

    /// <summary>
    /// 审核意见
    /// </summary>
    [Display(Name = "审核意见")]
    [DisplayName("审核意见")]
    public virtual string ReviewComments { get; set; }

    /// <summary>
    /// 整改说明
    /// </summary>
    [Display(Name = "整改说明")]
    [DisplayName("整改说明")]
    public virtual string RectificationDescribe { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateUserName { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建日期
    /// </summary>
    [Display(Name = "创建日期")]
    [DisplayName("创建日期")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 创建人岗位
    /// </summary>
    [Display(Name = "创建人岗位")]
    [DisplayName("创建人岗位")]
    public virtual string PositionName { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改日期
    /// </summary>
    [Display(Name = "修改日期")]
    [DisplayName("修改日期")]
    public virtual DateTime ModifyTime { get; set; }
}
