/*
 * Carries the input for recording a rectification against an issue: the issue id, type, required
 * description, source, sub-state and creator position. Attachment paths arrive as a list, and the
 * read-only Attachment property turns that list into one JSON array string for a single storable
 * value. The Required message embeds the display name through {0}.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置整改记录请求基类
    /// </summary>
    [Description("设置整改记录请求基类")]
    [DisplayName("设置整改记录请求基类")]
    [Serializable]
    public class BaseSetRectificationRecordRequest : IRequest
    {
        /// <summary>
        ///巡检问题ID
        /// </summary>
        [Display(Name = "巡检问题ID")]
        [DisplayName("巡检问题ID")]
        public virtual long IIId { get; set; }

        /// <summary>
        ///类型
        /// </summary>
        [Display(Name ="类型")]
        [DisplayName("类型")]
        public virtual int Type { get; set; }
        /// <summary>
        ///整改描述
        /// </summary>
        [Display(Name = "整改描述")]
        [DisplayName("整改描述")]
        [Required(ErrorMessage = "{0}不能为空")]

        public virtual string Description { get; set; }
        /// <summary>
        ///附件
        /// </summary>
        [Display(Name = "附件")]
        [DisplayName("附件")]
        public virtual IEnumerable<string> AttachmentPath { get; set; }

        /// <summary>
        ///附件
        /// </summary>
        [Display(Name = "附件")]
        [DisplayName("附件")]
        public virtual string? Attachment
        {
            // Recomputed on every read with no backing field, and there is no setter, so it always
            // reflects the current AttachmentPath.
            get
            {
                // When HasVal reports no entries, the result is the empty string, not null or
                // "[]".
                if (!AttachmentPath.HasVal()) return string.Empty;
                // Example: paths a.jpg and b.jpg give ["a.jpg","b.jpg"].
                return JsonConvert.SerializeObject(AttachmentPath);
            }
        }
        /// <summary>
        ///来源
        /// </summary>
        [Display(Name ="来源")]
        [DisplayName("来源")]
        public virtual int SourceType { get; set; }

        /// <summary>
        ///子状态
        /// </summary>
        [Display(Name = "子状态")]
        [DisplayName("子状态")]
        public RectificationRecordState State { get; set; }

        /// <summary>
        ///创建人岗位
        /// </summary>
        [Display(Name = "创建人岗位")]
        [DisplayName("创建人岗位")]
        public virtual string PositionName { get; set; }
    }
}
