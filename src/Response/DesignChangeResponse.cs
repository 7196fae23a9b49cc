/*
 * Holds one change order as a single object, with the same stored members as
 * DesignChangeItemResponse, plus a ChangeImpacts list of ChangeImpactMappingResponse. StatusName,
 * BeginAttachmentpath and EndAttachmentpath have getters only. They are derived on every read from
 * Status, BeginAttachment and EndAttachment, so assigning those three is all that is needed to
 * change them. Here ChangeImpacts is not virtual and carries only a Display caption. All string
 * properties start as null through the null! initialisers.
 */
using System.ComponentModel;

using Newtonsoft.Json;

using RenneVik.Enums;
using RenneVik.Requests;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联对象响应类
/// </summary>
[Serializable, Description("存储变更单基本信息，作为全流程核心关联对象响应类"), DisplayName("存储变更单基本信息，作为全流程核心关联对象响应类")]
public class DesignChangeResponse : IResponse, IEntity
{

    #region 公共属性

    /// <summary>
    /// Row key. Both of its captions are empty strings.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 变更单号
    /// </summary>
    [Display(Name = "变更单号")]
    [DisplayName("变更单号")]
    public virtual string ChangeNo { get; set; } = null!;

    /// <summary>
    /// 变更标题
    /// </summary>
    [Display(Name = "变更标题")]
    [DisplayName("变更标题")]
    public virtual string Title { get; set; } = null!;

    /// <summary>
    /// 关联分部分项表ID
    /// </summary>
    [Display(Name = "关联分部分项表ID")]
    [DisplayName("关联分部分项表ID")]
    public virtual long DId { get; set; }

    /// <summary>
    /// 关联分部分项表名称
    /// </summary>
    [Display(Name = "关联分部分项表名称")]
    [DisplayName("关联分部分项表名称")]
    public virtual string DepartmentName { get; set; } = null!;

    /// <summary>
    /// 变更状态 这里是经理确认操作
    /// </summary>
    [Display(Name = "变更状态 这里是经理确认操作")]
    [DisplayName("变更状态 这里是经理确认操作")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 变更状态名称
    /// </summary>
    [Display(Name = "变更状态名称")]
    [DisplayName("变更状态名称")]
    public virtual string StatusName
    {
        // Converts Status to ChangeStatus by a plain cast and returns GetDescription's text. Any
        // int is accepted by the cast, including values outside the enum's members.
        get => ((ChangeStatus)Status).GetDescription();
    }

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
    public virtual string Address { get; set; } = null!;

    /// <summary>
    /// 位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID
    /// </summary>
    [Display(Name = "位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
    [DisplayName("位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
    public virtual string LatAndLong { get; set; } = null!;

    /// <summary>
    /// 影响区域
    /// </summary>
    [Display(Name = "影响区域")]
    [DisplayName("影响区域")]
    public virtual string AffectedArea { get; set; } = null!;

    /// <summary>
    /// 变更原因
    /// </summary>
    [Display(Name = "变更原因")]
    [DisplayName("变更原因")]
    public virtual string ReasonChange { get; set; } = null!;

    /// <summary>
    /// 变更描述
    /// </summary>
    [Display(Name = "变更描述")]
    [DisplayName("变更描述")]
    public virtual string Notes { get; set; } = null!;

    /// <summary>
    /// 变更前附件
    /// </summary>
    [Display(Name = "变更前附件")]
    [DisplayName("变更前附件")]
    [RenneVik.Attributes.ImageAbsoluteUrl(true)]
    public virtual string BeginAttachment { get; set; } = null!;

    /// <summary>
    /// 变更前附件
    /// </summary>
    [Display(Name = "变更前附件")]
    [DisplayName("变更前附件")]
    public virtual IEnumerable<ValueText<string>> BeginAttachmentpath
    {
        // Rebuilds the attachment list from BeginAttachment on every read. Changes to the returned
        // items are not written back to the stored string.
        get
        {
            // An input HasVal rejects produces an empty array, and the parser is never reached.
            if (!BeginAttachment.HasVal())
                return Array.Empty<ValueText<string>>();
            // Expects a JSON array of ValueText<string>. Json.NET throws on invalid JSON, so such
            // a stored string surfaces as an exception from this getter.
            var attachments = JsonConvert.DeserializeObject<List<ValueText<string>>>(BeginAttachment)!;
            // Each item's Text goes through ToImageAbsoluteUrl, while Value stays as deserialised.
            foreach (var item in attachments)
                item.Text = item.Text.ToImageAbsoluteUrl();
            // Item count and order match the stored JSON array.
            return attachments;
        }
    }

    /// <summary>
    /// 变更后附件
    /// </summary>
    [Display(Name = "变更后附件")]
    [DisplayName("变更后附件")]
    [RenneVik.Attributes.ImageAbsoluteUrl(true)]
    public virtual string EndAttachment { get; set; } = null!;

    /// <summary>
    /// 变更后附件
    /// </summary>
    [Display(Name = "变更后附件")]
    [DisplayName("变更后附件")]
    public virtual IEnumerable<ValueText<string>> EndAttachmentpath
    {
        // Does for EndAttachment what BeginAttachmentpath does for BeginAttachment, reparsing on
        // every read.
        get
        {
            // Returns an empty array when HasVal rejects EndAttachment.
            if (!EndAttachment.HasVal())
                return Array.Empty<ValueText<string>>();
            // Invalid JSON in EndAttachment makes Json.NET throw here.
            var attachments = JsonConvert.DeserializeObject<List<ValueText<string>>>(EndAttachment)!;
            // Only Text is replaced, via ToImageAbsoluteUrl.
            foreach (var item in attachments)
                item.Text = item.Text.ToImageAbsoluteUrl();
            // Returns one item per element of the stored array, in order.
            return attachments;
        }
    }

    /// <summary>
    /// 确认人姓名
    /// </summary>
    [Display(Name = "确认人姓名")]
    [DisplayName("确认人姓名")]
    public virtual string ConfirmName { get; set; } = null!;

    /// <summary>
    /// 确认人
    /// </summary>
    [Display(Name = "确认人")]
    [DisplayName("确认人")]
    public virtual long ConfirmId { get; set; }

    /// <summary>
    /// 确认时间
    /// </summary>
    [Display(Name = "确认时间")]
    [DisplayName("确认时间")]
    public virtual DateTime ConfirmTime { get; set; }

    /// <summary>
    /// 确认人岗位
    /// </summary>
    [Display(Name = "确认人岗位")]
    [DisplayName("确认人岗位")]
    public virtual string ConfirmPositionName { get; set; } = null!;

    /// <summary>
    /// 企业Id
    /// </summary>
    [Display(Name = "企业Id")]
    [DisplayName("企业Id")]
    public virtual long? OwnerId { get; set; }

    /// <summary>
    /// 项目Id
    /// </summary>
    [Display(Name = "项目Id")]
    [DisplayName("项目Id")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateByName { get; set; } = null!;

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
    public virtual string PositionName { get; set; } = null!;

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
    #endregion

    /// <summary>
    /// 变更影响列表
    /// </summary>
    [Display(Name = "变更影响列表")]
    public IEnumerable<ChangeImpactMappingResponse> ChangeImpacts { get; set; } = null!;
}
