using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 获取工程报检分页列表请求类
    /// </summary>
    [Description("获取工程报检分页列表请求类")]
	[DisplayName("获取工程报检分页列表请求类")]
	[Serializable]
    public class PageProjectReportInspectionRequest: RenneVik.Request.PageRequest
    {
        /// <summary>
        ///期望检查时间
        /// </summary>
        public virtual DateTime? HopeCheckTime_st { get; set; }

        /// <summary>
        ///期望检查时间
        /// </summary>
        public virtual DateTime? HopeCheckTime_End { get; set; }

        /// <summary>
        ///状态：
        /// </summary>
        public virtual InspectionIssuesState? Status { get; set; }

        /// <summary>
        ///项目名称
        /// </summary>
        public virtual string? ProjectName { get; set; }

        /// <summary>
        ///工程部位
        /// </summary>
        public virtual string? Location { get; set; }

        /// <summary>
        ///导出文件名称
        /// </summary>
        [Display(Name = "导出文件名称")]
        [DisplayName("导出文件名称")]
        public virtual string? ExportStr { get; set; }
    }
}
