/*
 * Extends the issue detail with the attachment list parsed from the inherited Attachment JSON
 * string, plus CC recipients and rectification records supplied by the caller.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RenneVik.Attributes;

namespace RenneVik.EvnoZa.Response;

public class InspectionIssuesDetailResponse : InspectionIssuesResponse
{
    [Display(Name = "附件")]
    [DisplayName("附件")]
    [ImageAbsoluteUrl(true)]
    public virtual IEnumerable<string> AttachmentPath
    {
        get
        {
            // When HasVal reports no value, an empty list is returned; otherwise each read
            // deserializes anew, and JSON that is not a string array throws.
            if (!Attachment.HasVal())
            {
                return new List<string>();
            }
            return JsonConvert.DeserializeObject<List<string>>(Attachment);
        }
    }

    /// <summary>
    /// 抄送人列表
    /// </summary>
    [Display(Name = "抄送人列表")]
    [DisplayName("抄送人列表")]
    public virtual IEnumerable<ValueText<string>> CCRelationItems { get; set; }

    /// <summary>
    /// 整改记录列表
    /// </summary>
    [Display(Name = "整改记录列表")]
    [DisplayName("整改记录列表")]
    public virtual IEnumerable<BaseRectificationRecordResponse> RectificationRecords { get; set; }
}
