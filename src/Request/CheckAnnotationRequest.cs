using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;
using RenneVik.Request;

namespace RenneVik.EvnoZa.Request
{
    #region PageRequest

    /// <summary>
    /// 获取检查批注分页列表请求类
    /// </summary>
    [Serializable]
    [Description("获取检查批注分页列表请求类")]
    [DisplayName("获取检查批注分页列表请求类")]
    public class PageCheckAnnotationRequest : PageRequest
    {
    }

    #endregion PageRequest

    #region SetRequest

    /// <summary>
    /// 设置检查批注请求类
    /// </summary>
    [Serializable]
    [Description("设置检查批注请求类")]
    [DisplayName("设置检查批注请求类")]
    public class SetCheckAnnotationRequest : IBaseId
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name = "主键")]
        [DisplayName("主键")]
        public virtual new long Id { get; set; }

        /// <summary>
        /// 批注标题
        /// </summary>
        [Display(Name = "批注标题")]
        [DisplayName("批注标题")]
        public virtual string Title { get; set; }

        /// <summary>
        /// 批注内容
        /// </summary>
        [Display(Name = "批注内容")]
        [DisplayName("批注内容")]
        public virtual string Content { get; set; }
    }

    #endregion SetRequest
}
