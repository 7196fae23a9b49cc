using Microsoft.AspNetCore.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Attributes;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 获取巡检问题App列表请求类
    /// </summary>
    [Description("获取巡检问题App列表请求类")]
    [DisplayName("获取巡检问题App列表请求类")]
    [Serializable]
    public class PageProjectReportInspectionByAppRequest : RenneVik.Request.PageRequest
    {
        /// <summary>
        ///与我相关
        /// </summary>
        [Display(Name = "与我相关")]
        [DisplayName("与我相关")]
        public virtual bool IsMe { get; set; }

        /// <summary>
        ///是否为项目经理
        /// </summary>
        [Display(Name = "是否为项目经理")]
        [DisplayName("是否为项目经理")]
        public virtual bool IsProjectManager { get; set; }

        /// <summary>
        ///状态 筛选状态
        /// </summary>
        [Display(Name = "筛选状态")]
        [DisplayName("筛选状态")]
        public virtual int State { get; set; }

        /// <summary>
        ///筛选月份
        /// </summary>
        [Display(Name = "筛选月份")]
        [DisplayName("筛选月份")]
        public virtual DateTime Month { get; set; }

    }
}
