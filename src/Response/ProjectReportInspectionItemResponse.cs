/*
 * Describes one project inspection-request row: ids of the project and participants, request
 * numbers and location, construction dates, expected check times and audit fields. Three
 * attachment fields hold raw text. Filepath is passed through as is, while getters parse
 * ChecklistAttachment and QuantityAttachment into lists of ValueText<string> and rewrite each Text
 * into an absolute image URL. StatusName reuses the InspectionIssuesState enum, casting Status to
 * it and returning its description. Every derived property recomputes on each read and never
 * writes back to its source field.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RenneVik.Attributes;
using RenneVik.Enums;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 工程报检列表元素响应类
/// </summary>
[Serializable]
[Description("工程报检列表元素响应类")]
[DisplayName("工程报检列表元素响应类")]
public class ProjectReportInspectionItemResponse : IResponse
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "主键")]
    [DisplayName("主键")]
    public virtual long Id { get; set; }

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
    /// 部位
    /// </summary>
    [Display(Name = "部位")]
    [DisplayName("部位")]
    public virtual string Location { get; set; }

    /// <summary>
    /// 开工编号
    /// </summary>
    [Display(Name = "开工编号")]
    [DisplayName("开工编号")]
    public virtual string StartUpNumber { get; set; }

    /// <summary>
    /// 工程名称
    /// </summary>
    [Display(Name = "工程名称")]
    [DisplayName("工程名称")]
    public virtual string ProjectName { get; set; }

    /// <summary>
    /// 整改参建公司
    /// </summary>
    [Display(Name = "整改参建公司")]
    [DisplayName("整改参建公司")]
    public virtual string ReformCompany { get; set; }

    /// <summary>
    /// 报检编号
    /// </summary>
    [Display(Name = "报检编号")]
    [DisplayName("报检编号")]
    public virtual string ApplicationNumber { get; set; }

    /// <summary>
    /// 报检位置
    /// </summary>
    [Display(Name = "报检位置")]
    [DisplayName("报检位置")]
    public virtual string Address { get; set; }

    /// <summary>
    /// 参考图纸编号
    /// </summary>
    [Display(Name = "参考图纸编号")]
    [DisplayName("参考图纸编号")]
    public virtual string DrawingNumber { get; set; }

    /// <summary>
    /// 施工内容
    /// </summary>
    [Display(Name = "施工内容")]
    [DisplayName("施工内容")]
    public virtual string ConstructionContent { get; set; }

    /// <summary>
    /// 施工开始日期
    /// </summary>
    [Display(Name = "施工开始日期")]
    [DisplayName("施工开始日期")]
    public virtual DateTime ConstructionStartDate { get; set; }

    /// <summary>
    /// 施工结束日期
    /// </summary>
    [Display(Name = "施工结束日期")]
    [DisplayName("施工结束日期")]
    public virtual DateTime ConstructionEndDate { get; set; }

    /// <summary>
    /// 现场工程师Id
    /// </summary>
    [Display(Name = "现场工程师Id")]
    [DisplayName("现场工程师Id")]
    public virtual long FieldEngineerId { get; set; }

    /// <summary>
    /// 现场工程师
    /// </summary>
    [Display(Name = "现场工程师")]
    [DisplayName("现场工程师")]
    public virtual string FieldEngineer { get; set; }

    /// <summary>
    /// 期望检查时间
    /// </summary>
    [Display(Name = "期望检查时间")]
    [DisplayName("期望检查时间")]
    public virtual DateTime HopeCheckTime { get; set; }

    /// <summary>
    /// 检查顾问Id
    /// </summary>
    [Display(Name = "检查顾问Id")]
    [DisplayName("检查顾问Id")]
    public virtual long CheckingConsultantId { get; set; }

    /// <summary>
    /// 检查顾问
    /// </summary>
    [Display(Name = "检查顾问")]
    [DisplayName("检查顾问")]
    public virtual string CheckingConsultantName { get; set; }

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
    /// 报检附件
    /// </summary>
    [Display(Name = "报检附件")]
    [DisplayName("报检附件")]
    [ImageAbsoluteUrl(true)]
    public virtual string Filepath { get; set; }
    /// <summary>
    /// 检查单附件
    /// </summary>
    [Display(Name = "检查单附件")]
    [DisplayName("检查单附件")]
    [ImageAbsoluteUrl(true)]
    public virtual string ChecklistAttachment { get; set; }

    /// <summary>
    /// Parsed view of ChecklistAttachment; each read deserializes afresh, so the results are new
    /// objects and editing them leaves the stored text unchanged.
    /// </summary>
    [Display(Name = "检查单附件")]
    [DisplayName("检查单附件")]
    public virtual IEnumerable<ValueText<string>> ChecklistAttachmentPath
    {
        get
        {
            // When HasVal reports no value, the shared empty array is returned instead of parsing.
            if (!ChecklistAttachment.HasVal())
            {
                return Array.Empty<ValueText<string>>();
            }
            // Expects a JSON array of objects that bind to ValueText<string>, with the image path
            // in Text; malformed JSON makes JsonConvert throw.
            var pics = JsonConvert.DeserializeObject<List<ValueText<string>>>(ChecklistAttachment);
            // The ImageAbsoluteUrl attribute sits on the raw string field, not on this property,
            // so these items are converted explicitly in this loop.
            foreach (var photo in pics)
            {
                // Only Text is converted to an absolute URL; Value is left as stored. The source
                // string is not touched, since these are freshly deserialized objects.
                photo.Text = photo.Text.ToImageAbsoluteUrl();
            }

            return pics;
        }
    }
    /// <summary>
    /// 数量附件
    /// </summary>
    [Display(Name = "数量附件")]
    [DisplayName("数量附件")]
    [ImageAbsoluteUrl(true)]
    public virtual string QuantityAttachment { get; set; }

    /// <summary>
    /// 数量附件
    /// </summary>
    [Display(Name = "数量附件")]
    [DisplayName("数量附件")]
    public virtual IEnumerable<ValueText<string>> QuantityAttachmentpath
    {
        // Applies the same steps as ChecklistAttachmentPath to QuantityAttachment. The property
        // name keeps its lowercase p, and serializers take names from the property by default, so
        // renaming it can change the key clients see.
        get
        {
            // When HasVal reports no value, the shared empty array is returned, so callers get a
            // non-null sequence in that case.
            if (!QuantityAttachment.HasVal())
            {
                return Array.Empty<ValueText<string>>();
            }
            // Each read produces new objects; the JSON must be an array that binds to
            // ValueText<string>, or JsonConvert throws.
            var pics = JsonConvert.DeserializeObject<List<ValueText<string>>>(QuantityAttachment);
            // Performs the same explicit per-item conversion, because this property carries no
            // ImageAbsoluteUrl attribute of its own.
            foreach (var photo in pics)
            {
                // Rewrites only Text into an absolute image URL, leaving Value as deserialized.
                photo.Text = photo.Text.ToImageAbsoluteUrl();
            }

            // The returned list is not cached, so two reads yield separate lists.
            return pics;
        }
    }

    /// <summary>
    /// 状态：
    /// </summary>
    [Display(Name = "状态：")]
    [DisplayName("状态：")]
    public virtual int Status { get; set; }
    /// <summary>
    /// 状态名称
    /// </summary>
    [Display(Name = "状态名称")]
    [DisplayName("状态名称")]
    public virtual string StatusName { get => ((InspectionIssuesState)Status).GetDescription(); }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateName { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }
    /// <summary>
    /// 初次期望检查时间
    /// </summary>
    [Display(Name = "初次期望检查时间")]
    [DisplayName("初次期望检查时间")]
    public virtual DateTime OldHopeCheckTime { get; set; }
    /// <summary>
    /// 本次检查类型
    /// </summary>
    [Display(Name = "本次检查类型")]
    [DisplayName("本次检查类型")]
    public virtual IEnumerable<TypeOfThisInspectionItemResponse> TypeOfThisInspections { get; set; }
}
