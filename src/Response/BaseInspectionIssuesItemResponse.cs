/*
 * Shapes one inspection-issue list row and derives its display values from stored fields on every
 * read. StateTxt maps State through the InspectionIssuesState enum to its description. The raw
 * Attachment JSON is kept out of Newtonsoft output and exposed instead as the parsed
 * AttachmentPath list. OverdueDays compares RectificationEndTime with the local clock.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RenneVik.Attributes;
using RenneVik.Enums;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题主列表元素响应基类
/// </summary>
[Serializable]
[Description("巡检问题主列表元素响应基类")]
[DisplayName("巡检问题主列表元素响应基类")]
public class BaseInspectionIssuesItemResponse : IResponse
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 标题
    /// </summary>
    [Display(Name = "标题")]
    [DisplayName("标题")]
    public virtual string Title { get; set; }

    /// <summary>
    /// 位置
    /// </summary>
    [Display(Name = "位置")]
    [DisplayName("位置")]
    public virtual string Address { get; set; }

    /// <summary>
    /// 状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）
    /// </summary>
    [Display(Name = "状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    [DisplayName("状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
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
    /// Expected to hold a JSON array of strings or no value; AttachmentPath parses it on each read.
    /// </summary>
    [Display(Name = "附件")]
    [DisplayName("附件")]
    [JsonIgnore]
    public virtual string Attachment { get; set; }
    [Display(Name = "附件")]
    [DisplayName("附件")]
    [ImageAbsoluteUrl(true)]
    public virtual IEnumerable<string> AttachmentPath
    {
        get
        {
            // When HasVal reports no value, an empty list is returned and no parsing is attempted.
            if (!Attachment.HasVal())
            {
                return new List<string>();
            }
            // Text that is not a JSON string array makes JsonConvert throw.
            return JsonConvert.DeserializeObject<List<string>>(Attachment);
        }
    }

    /// <summary>
    /// 整改截至时间
    /// </summary>
    [Display(Name = "整改截至时间")]
    [DisplayName("整改截至时间")]
    public virtual DateTime RectificationEndTime { get; set; }

    /// <summary>
    /// 已逾期天数
    /// </summary>
    [Display(Name = "已逾期天数")]
    [DisplayName("已逾期天数")]
    public virtual int OverdueDays
    {
        get
        {
            if (DateTime.Now > RectificationEndTime)
            {
                // Only states 2, 3 and 4 can be overdue; states 5 and 6 give 0 even after the
                // deadline.
                if (State == 2 || State == 3 || State == 4)
                {
                    // Counts whole days, truncated: a deadline 3 days 20 hours in the past gives
                    // 3.
                    return (int)(DateTime.Now - RectificationEndTime).TotalDays;
                }
            }

            return 0;
        }
    }
}
