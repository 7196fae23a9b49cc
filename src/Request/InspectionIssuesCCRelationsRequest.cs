/*
 * Request models for the people linked to an inspection issue as recipients. The key request
 * identifies one link. The list request selects links by issue id IIId and SourceType, and the
 * page request adds no filters of its own. The set request carries one person's UserId, UserName
 * and optional PositionName for an issue, tagged with a SourceType.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Request;

namespace RenneVik.EvnoZa.Request
{
    #region KeyRequest

    /// <summary>
    /// 带巡检问题抄送人关联主键请求类
    /// </summary>
    [Serializable]
    [Description("带巡检问题抄送人关联主键请求类")]
    [DisplayName("带巡检问题抄送人关联主键请求类")]
    public class KeyInspectionIssuesCCRelationsRequest : IBaseId
    {
        /// <summary>
        /// Required cannot fail on a non-nullable long, because the value is never null. A request
        /// without an Id passes validation with Id equal to 0.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual new long Id { get; set; }
    }

    #endregion KeyRequest

    #region ListRequest

    /// <summary>
    /// 获取巡检问题抄送人关联列表请求类
    /// </summary>
    [Serializable]
    [Description("获取巡检问题抄送人关联列表请求类")]
    [DisplayName("获取巡检问题抄送人关联列表请求类")]
    public class ListInspectionIssuesCCRelationsRequest : IRequest
    {
        /// <summary>
        /// 巡检问题ID
        /// </summary>
        public virtual long IIId { get; set; }

        /// <summary>
        /// 主送抄送来源
        /// </summary>
        public virtual int SourceType { get; set; }
    }

    /// <summary>
    /// 获取巡检问题抄送人关联分页列表请求类
    /// </summary>
    [Serializable]
    [Description("获取巡检问题抄送人关联分页列表请求类")]
    [DisplayName("获取巡检问题抄送人关联分页列表请求类")]
    public class PageInspectionIssuesCCRelationsRequest : PageRequest
    {
    }

    #endregion ListRequest

    #region SetRequest

    /// <summary>
    /// 设置巡检问题抄送人关联请求类
    /// </summary>
    [Serializable]
    [Description("设置巡检问题抄送人关联请求类")]
    [DisplayName("设置巡检问题抄送人关联请求类")]
    public class SetInspectionIssuesCCRelationsRequest : IBaseId
    {
        /// <summary>
        /// Key of the link row; a long defaults to 0, so an omitted Id arrives as 0. The null! on
        /// UserName below likewise leaves it null when absent.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        public virtual new long Id { get; set; }

        /// <summary>
        /// 巡检问题ID
        /// </summary>
        [Display(Name = "巡检问题ID")]
        [DisplayName("巡检问题ID")]
        public virtual long IIId { get; set; }

        /// <summary>
        /// 人员ID
        /// </summary>
        [Display(Name = "人员ID")]
        [DisplayName("人员ID")]
        public virtual long UserId { get; set; }

        /// <summary>
        /// 人员姓名
        /// </summary>
        [Display(Name = "人员姓名")]
        [DisplayName("人员姓名")]
        public virtual string UserName { get; set; } = null!;

        /// <summary>
        /// 岗位名称
        /// </summary>
        [Display(Name = "岗位名称")]
        [DisplayName("岗位名称")]
        public virtual string? PositionName { get; set; }

        /// <summary>
        /// 主送抄送来源
        /// </summary>
        [Display(Name = "来源")]
        [DisplayName("来源")]
        public virtual int SourceType { get; set; }
    }

    #endregion SetRequest
}
