/*
 * Carries the checklist and quantity attachments uploaded for one record. Each list arrives as
 * value-text pairs; the two read-only properties rewrite each pair's Text through
 * ToImageRelativeUrl and then serialise the list to a JSON string. Because JsonIgnore here is the
 * Newtonsoft attribute, those derived strings are left out of Newtonsoft output.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Entity;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 上传检查单附件请求类
    /// </summary>
    [Description("上传检查单附件请求类")]
	[DisplayName("上传检查单附件请求类")]
	[Serializable]
    public class SetChecklistAttachmentRequest: IBaseId, IRequest
    {
		/// <summary>
		///主键
		/// </summary>
		[Display(Name ="主键")]
        [DisplayName("主键")]
        public virtual long Id { get; set; }

        /// <summary>
        ///检查单附件
        /// </summary>
        [Display(Name ="检查单附件")]
        [DisplayName("检查单附件")]
        public virtual IEnumerable<ValueText<string>> ChecklistAttachmentpath { get; set; }

        /// <summary>
        ///检查单附件
        /// </summary>
        [Display(Name = "检查单附件")]
        [DisplayName("检查单附件")]
        [JsonIgnore]
        public virtual string? ChecklistAttachment
        {
            // This getter changes the items of ChecklistAttachmentpath in place before
            // serialising, so the caller's list holds the converted Text afterwards.
            get
            {
                if (ChecklistAttachmentpath.HasVal())
                {
                    foreach (var item in ChecklistAttachmentpath)
                    {
                        // Only Text is rewritten; Value keeps what was supplied.
                        item.Text = item.Text.ToImageRelativeUrl();
                    }
                }
                // With no entries the result is the empty string, not null.
                if (!ChecklistAttachmentpath.HasVal())  return string.Empty;
                // The JSON array keeps the input order and holds each pair with its rewritten
                // Text.
                return JsonConvert.SerializeObject(ChecklistAttachmentpath);
            }
        }
        /// <summary>
        ///数量附件
        /// </summary>
        [Display(Name ="数量附件")]
        [DisplayName("数量附件")]
        public virtual IEnumerable<ValueText<string>> QuantityAttachmentpath { get; set; }

        /// <summary>
        ///数量附件
        /// </summary>
        [Display(Name = "数量附件")]
        [DisplayName("数量附件")]
        [JsonIgnore]
        public virtual string? QuantityAttachment
        {
            // Follows the same steps as ChecklistAttachment, over QuantityAttachmentpath.
            get
            {
                if (QuantityAttachmentpath.HasVal())
                {
                    foreach (var item in QuantityAttachmentpath)
                    {
                        item.Text = item.Text.ToImageRelativeUrl();
                    }
                }
                // An empty quantity list likewise gives the empty string.
                if (!QuantityAttachmentpath.HasVal()) return string.Empty;
                return JsonConvert.SerializeObject(QuantityAttachmentpath);
            }
        }

    }
}
