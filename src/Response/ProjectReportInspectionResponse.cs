/*
 * Returns one project inspection request to callers: project and location details, construction
 * dates, the field engineer, the rectification owner with deadlines, the checking consultant,
 * attachments, status, audit fields, and lists of CC relations, rectification records and
 * inspection types. Most members are plain stored values, and three are computed on each read.
 * ChecklistAttachment and QuantityAttachment hold JSON arrays of ValueText<string>. Their *Path
 * counterparts parse that JSON anew on every get and pass each Text through ToImageAbsoluteUrl, so
 * the raw string and the parsed list exist side by side. StatusName is derived from Status through
 * the InspectionIssuesState enum's description.
 */
using RenneVik.Attributes;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 工程报检对象响应类
/// </summary>
[Serializable]
[Description("工程报检对象响应类")]
[DisplayName("工程报检对象响应类")]
public class ProjectReportInspectionResponse : IResponse
{
    /// <inheritdoc />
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
    [MaxLength(256)]
    public virtual string RectificationName { get; set; }
    
    /// <summary>
    /// 整改负责人岗位
    /// </summary>
    [Display(Name = "整改负责人岗位")]
    [DisplayName("整改负责人岗位")]
    [MaxLength(512)]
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
    /// 初次期望检查时间
    /// </summary>
    [Display(Name = "初次期望检查时间")]
    [DisplayName("初次期望检查时间")]
    public virtual DateTime OldHopeCheckTime { get; set; }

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
    /// 检查单附件
    /// </summary>
    [Display(Name = "检查单附件")]
    [DisplayName("检查单附件")]
    public virtual IEnumerable<ValueText<string>> ChecklistAttachmentPath
    {
        // This getter parses on every read. Callers that enumerate it twice pay for two
        // deserializations and get two separate lists, and edits to the returned items never flow
        // back into ChecklistAttachment.
        get
        {
            // HasVal decides whether there is anything to parse. When it reports no value, the
            // getter skips Json.NET, so an absent attachment list reaches callers as an empty
            // sequence rather than null.
            if (!ChecklistAttachment.HasVal())
            {
                // Array.Empty returns a shared zero-length array, so nothing is allocated for
                // records without checklist attachments.
                return Array.Empty<ValueText<string>>();
            }

            // This expects a JSON array whose elements map onto ValueText<string>. Text that is
            // not valid JSON makes Json.NET throw while this property is read, and that read
            // happens whenever the response is serialized with Json.NET.
            var attachments = JsonConvert.DeserializeObject<List<ValueText<string>>>(ChecklistAttachment);
            // If the stored JSON is the literal null, attachments is null here and the loop throws.
            foreach (var item in attachments)
            {
                // Each item's Text is replaced in place by what ToImageAbsoluteUrl returns for it.
                // The item's other members keep their parsed values.
                item.Text = item.Text.ToImageAbsoluteUrl();
            }

            // The converted URLs exist only in this returned list; ChecklistAttachment still holds
            // the unconverted JSON.
            return attachments;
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
        // This uses the same parse-on-read scheme as ChecklistAttachmentPath, applied to
        // QuantityAttachment. The name ends in a lowercase "path", unlike ChecklistAttachmentPath,
        // and callers must use it as spelled.
        get
        {
            // When HasVal reports no value for QuantityAttachment, the getter returns an empty
            // sequence before any JSON parsing.
            if (!QuantityAttachment.HasVal())
            {
                // This is the shared empty array, so no list is allocated when there is nothing to
                // parse.
                return Array.Empty<ValueText<string>>();
            }

            // Each get builds a new list from the stored JSON, so repeated reads repeat the parse
            // and return distinct objects.
            var attachments = JsonConvert.DeserializeObject<List<ValueText<string>>>(QuantityAttachment);
            // A stored JSON array with zero elements gives an empty list, so the loop does nothing
            // and an empty sequence is returned.
            foreach (var item in attachments)
            {
                // Each Text gets the same ToImageAbsoluteUrl treatment that checklist attachments
                // receive.
                item.Text = item.Text.ToImageAbsoluteUrl();
            }

            // The converted URLs live only in this result; QuantityAttachment keeps the original
            // JSON string.
            return attachments;
        }
    }

    /// <summary>
    /// 状态
    /// </summary>
    [Display(Name = "状态：")]
    [DisplayName("状态：")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 状态名称
    /// </summary>
    [Display(Name = "状态名称")]
    [DisplayName("状态名称")]
    public virtual string StatusName => ((Enums.InspectionIssuesState)Status).GetDescription();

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
    /// 创建人岗位
    /// </summary>
    [Display(Name = "创建人岗位")]
    [DisplayName("创建人岗位")]
    [MaxLength(256)]
    public virtual string PositionName { get; set; }

    /// <inheritdoc />
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <inheritdoc />
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }

    /// <summary>
    /// 抄送人
    /// </summary>
    [Display(Name = "抄送人")]
    [DisplayName("抄送人")]
    public virtual IEnumerable<InspectionIssuesCCRelationsItemResponse> ICCRelations { get; set; }
    
    /// <summary>
    /// 整改记录列表
    /// </summary>
    [Display(Name = "整改记录列表")]
    [DisplayName("整改记录列表")]
    public virtual IEnumerable<BaseRectificationRecordResponse> RectificationRecords { get; set; }
    
    /// <summary>
    /// 本次检查类型
    /// </summary>
    [Display(Name = "本次检查类型")]
    [DisplayName("本次检查类型")]
    public virtual IEnumerable<TypeOfThisInspectionItemResponse> TypeOfThisInspections { get; set; }
}
