/*
 * Defines three record shapes for rectification history. BaseRectificationRecordResponse is the
 * element type that ProjectReportInspectionResponse lists under RectificationRecords. It keeps the
 * Attachment JSON out of Json.NET output and exposes AttachmentPath, a list parsed from that JSON
 * on every read, along with StateTxt, which is derived from State through the
 * RectificationRecordState enum description. RectificationRecordItemResponse extends it with Id,
 * IIId, SourceType and CreateBy. RectificationRecordResponse is a separate flat shape with the
 * same identifiers but the raw Attachment string, no parsed path and no derived state text.
 */
using Newtonsoft.Json;
using RenneVik.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 整改记录列表元素响应基类
/// </summary>
[Serializable]
[Description("整改记录列表元素响应基类")]
[DisplayName("整改记录列表元素响应基类")]
public class BaseRectificationRecordResponse : IResponse
{
    /// <summary>
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]

    public virtual int Type { get; set; }

    /// <summary>
    /// 整改描述
    /// </summary>
    [Display(Name = "整改描述")]
    [DisplayName("整改描述")]
    
    public virtual string Description { get; set; }

    /// <summary>
    /// 附件
    /// </summary>
    [Display(Name = "附件")]
    [DisplayName("附件")]
    [JsonIgnore]
    
    public virtual string Attachment { get; set; }

    /// <summary>
    /// 附件
    /// </summary>
    [Display(Name = "附件")]
    [DisplayName("附件")]
    [ImageAbsoluteUrl(true)]
    
    public virtual IEnumerable<string> AttachmentPath
    {
        // This is computed on each read from Attachment. Because Attachment carries JsonIgnore,
        // this list is what Json.NET output shows for a record's attachments.
        get
        {
            // When HasVal reports no value for Attachment, parsing is skipped entirely.
            if (!Attachment.HasVal())
            {
                // This returns a new empty List rather than a shared array, so every read with no
                // attachments allocates its own list.
                return new List<string>();
            }

            // This expects a JSON array of strings; for example, ["a.jpg","b.jpg"] gives two
            // entries. Unlike the inspection attachment getters, entries are returned as stored
            // and are not passed through ToImageAbsoluteUrl here. Malformed JSON makes Json.NET
            // throw when the property is read.
            return JsonConvert.DeserializeObject<List<string>>(Attachment);
        }
    }  

    /// <summary>
    /// 子状态
    /// </summary>
    [Display(Name = "子状态")]
    [DisplayName("子状态")]
    
    public virtual int State { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    [Display(Name = "状态")]
    [DisplayName("状态")]
    public virtual string StateTxt => ((Enums.RectificationRecordState)State).GetDescription();
    
    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateUserName { get; set; }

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
}

/// <summary>
/// 整改记录列表元素响应类
/// </summary>
[Serializable]
[Description("整改记录列表元素响应类")]
[DisplayName("整改记录列表元素响应类")]
public class RectificationRecordItemResponse : BaseRectificationRecordResponse
{
    /// <inheritdoc />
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
    /// 来源
    /// </summary>
    [Display(Name = "来源")]
    [DisplayName("来源")]
    public virtual int? SourceType { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }
}

/// <summary>
/// 整改记录对象响应类
/// </summary>
[Serializable]
[Description("整改记录对象响应类")]
[DisplayName("整改记录对象响应类")]
public class RectificationRecordResponse : IResponse
{
    /// <inheritdoc />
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
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    
    public virtual int Type { get; set; }

    /// <summary>
    /// 整改描述
    /// </summary>
    [Display(Name = "整改描述")]
    [DisplayName("整改描述")]
    
    public virtual string Description { get; set; }

    /// <summary>
    /// 附件
    /// </summary>
    [Display(Name = "附件")]
    [DisplayName("附件")]
    
    public virtual string Attachment { get; set; }

    /// <summary>
    /// 来源
    /// </summary>
    [Display(Name = "来源")]
    [DisplayName("来源")]
    public virtual int? SourceType { get; set; }
    
    /// <summary>
    /// 子状态
    /// </summary>
    [Display(Name = "子状态")]
    [DisplayName("子状态")]
    
    public virtual int State { get; set; }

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
}
