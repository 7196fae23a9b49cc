using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Attributes;

namespace RenneVik.EvnoZa.Response{
    /// <summary>
    /// 工程报检统计响应类
    /// </summary>
    [Serializable]
    [Description("工程报检统计响应类")]
    [DisplayName("工程报检统计响应类")]
    public class ProjectReportInspectionStatResponse : InspectionIssueStatResponse
    {
        /// <summary>
        /// 现场工程师Id
        /// </summary>
        [Display(Name = "现场工程师Id")]
        [DisplayName("现场工程师Id")]
        public virtual long FieldEngineerId { get; set; }
    }
}
