using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 查询APP内容
    /// </summary>
    [Description("获取工程报检分页列表请求类")]
    [DisplayName("获取工程报检分页列表请求类")]
    [Serializable]
    public class AppPageProjectReportInspectionRequest : RenneVik.Request.PageRequest
    {   
        /// <summary>
        ///与我相关
        /// </summary>
        public virtual string? isRelatedToMe { get; set; }
        /// <summary>
        ///状态：
        /// </summary>
        [Display(Name = "状态：")]
        [DisplayName("状态：")]
        public virtual int Status { get; set; }
        /// <summary>
        ///是否管理员
        /// </summary>
        [Display(Name = "是否管理员")]
        [DisplayName("是否管理员")]
        public virtual int IsAdmin { get; set; }
    }
}
