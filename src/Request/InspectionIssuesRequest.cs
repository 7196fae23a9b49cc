/*
 * Request models for inspection issues and their audit steps. BaseInspectionIssuesRequest holds
 * the fields for reporting an issue. Title, Address, LatAndLong, Description and
 * RectificationMeasures are Required, which by default rejects null, empty and whitespace-only
 * strings. Attachment serializes AttachmentPath to a JSON string array, so a list of "x.jpg" and
 * "y.jpg" becomes ["x.jpg","y.jpg"], or string.Empty when HasVal() is false. It has no JsonIgnore,
 * so Newtonsoft output carries both forms. The page requests filter by title, state and report
 * time, or, for the app, by IsMe, IsProjectManager, State and Month, which
 * InspectionIssuesStatRequest reuses without paging.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;
using RenneVik.Request;

namespace RenneVik.EvnoZa.Request
{
    #region BaseRequest

    /// <summary>
    /// 设置巡检问题主请求父类
    /// </summary>
    [Serializable]
    [Description("设置巡检问题主请求父类")]
    [DisplayName("设置巡检问题主请求父类")]
    public class BaseInspectionIssuesRequest : IRequest
    {
        /// <summary>
        /// 标题
        /// </summary>
        [Display(Name = "标题")]
        [DisplayName("标题")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual string Title { get; set; } = null!;

        /// <summary>
        /// 位置所属类型
        /// </summary>
        [Display(Name = "位置所属类型")]
        [DisplayName("位置所属类型")]
        public virtual int AddressType { get; set; }

        /// <summary>
        /// 变更位置
        /// </summary>
        [Display(Name = "变更位置")]
        [DisplayName("变更位置")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual string Address { get; set; } = null!;

        /// <summary>
        /// 位置坐标 第一个0表示经度,第二个0表示纬度
        /// </summary>
        [Display(Name = "所在位置")]
        [DisplayName("所在位置")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual string LatAndLong { get; set; } = null!;

        /// <summary>
        /// 描述
        /// </summary>
        [Display(Name = "描述")]
        [DisplayName("描述")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual string Description { get; set; } = null!;

        /// <summary>
        /// 整改措施
        /// </summary>
        [Display(Name = "整改措施")]
        [DisplayName("整改措施")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual string RectificationMeasures { get; set; } = null!;

        /// <summary>
        /// 附件
        /// </summary>
        [Display(Name = "附件")]
        [DisplayName("附件")]
        public virtual IEnumerable<string>? AttachmentPath { get; set; }

        /// <summary>
        /// 附件
        /// </summary>
        [Display(Name = "附件")]
        [DisplayName("附件")]
        public virtual string? Attachment => AttachmentPath.HasVal()
            ? Newtonsoft.Json.JsonConvert.SerializeObject(AttachmentPath)
            : string.Empty;

        /// <summary>
        /// 创建人岗位
        /// </summary>
        [Display(Name = "创建人岗位")]
        [DisplayName("创建人岗位")]
        public virtual string PositionName { get; set; } = null!;
    }

    #endregion BaseRequest

    #region KeyRequest

    /// <summary>
    /// 带巡检问题主主键请求类
    /// </summary>
    [Serializable]
    [Description("带巡检问题主主键请求类")]
    [DisplayName("带巡检问题主主键请求类")]
    public class KeyInspectionIssuesRequest : IBaseId
    {
        /// <summary>
        /// Required never rejects this non-nullable long, so a missing Id validates and reads as 0.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual new long Id { get; set; }
    }

    #endregion KeyRequest

    #region ListRequest

    /// <summary>
    /// 获取巡检问题主列表请求类
    /// </summary>
    [Serializable]
    [Description("获取巡检问题主列表请求类")]
    [DisplayName("获取巡检问题主列表请求类")]
    public class ListInspectionIssuesRequest : IRequest
    {
    }

    /// <summary>
    /// 获取巡检问题App列表请求类
    /// </summary>
    [Serializable]
    [Description("获取巡检问题App列表请求类")]
    [DisplayName("获取巡检问题App列表请求类")]
    public class PageInspectionIssuesByAppRequest : PageRequest
    {
        /// <summary>
        /// 与我相关
        /// </summary>
        [Display(Name = "与我相关")]
        [DisplayName("与我相关")]
        public virtual bool IsMe { get; set; }

        /// <summary>
        /// 是否为项目经理 - 用于筛选返回有哪些巡检问题状态
        /// </summary>
        [Display(Name = "是否为项目经理")]
        [DisplayName("是否为项目经理")]
        public virtual bool IsProjectManager { get; set; }

        /// <summary>
        /// 筛选状态
        /// </summary>
        [Display(Name = "筛选状态")]
        [DisplayName("筛选状态")]
        public virtual int State { get; set; }

        /// <summary>
        /// 筛选月份
        /// </summary>
        [Display(Name = "筛选月份")]
        [DisplayName("筛选月份")]
        public virtual DateTime Month { get; set; }
    }

    /// <summary>
    /// 获取巡检问题主分页列表请求类
    /// </summary>
    [Serializable]
    [Description("获取巡检问题主分页列表请求类")]
    [DisplayName("获取巡检问题主分页列表请求类")]
    public class PageInspectionIssuesRequest : PageRequest
    {
        /// <summary>
        /// 标题
        /// </summary>
        [Display(Name = "标题")]
        [DisplayName("标题")]
        public virtual string? Title { get; set; }

        /// <summary>
        /// 问题状态
        /// </summary>
        [Display(Name = "问题状态")]
        [DisplayName("问题状态")]
        public virtual InspectionIssuesState? State { get; set; }

        /// <summary>
        /// 上报开始时间
        /// </summary>
        [Display(Name = "上报开始时间")]
        [DisplayName("上报开始时间")]
        public virtual DateTime? BegTime { get; set; }

        /// <summary>
        /// 上报结束时间
        /// </summary>
        [Display(Name = "上报结束时间")]
        [DisplayName("上报结束时间")]
        public virtual DateTime? EndTime { get; set; }
    }

    #endregion ListRequest

    #region SetRequest

    /// <summary>
    /// 纯审核操作请求类
    /// </summary>
    public class BaseProblemAuditRequest : IBaseId
    {
        /// <summary>
        /// Id of the issue being audited; it is 0 when omitted, with no Required check. The derived
        /// ProblemAuditRequest reassigns rectification: a new owner id, name and position, a
        /// deadline, a description and the copied users in CCRelations. CCRelations has no
        /// initializer, and the null! strings stay null when absent, so they can be null despite
        /// their non-nullable types. RectificationEndTime, a plain DateTime, reads
        /// DateTime.MinValue when not sent. ReviewComments is the only optional text in the base
        /// audit request.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        public virtual new long Id { get; set; }

        /// <summary>
        /// 审核意见
        /// </summary>
        [Display(Name = "审核意见")]
        [DisplayName("审核意见")]
        public virtual string? ReviewComments { get; set; }

        /// <summary>
        /// 创建人岗位
        /// </summary>
        [Display(Name = "创建人岗位")]
        [DisplayName("创建人岗位")]
        public virtual string PositionName { get; set; } = null!;
    }

    /// <summary>
    /// 项目经理-重新整改操作请求类
    /// </summary>
    public class ProblemAuditRequest : BaseProblemAuditRequest
    {
        /// <summary>
        /// 整改负责人
        /// </summary>
        [Display(Name = "整改负责人")]
        [DisplayName("整改负责人")]
        public virtual long RectificationId { get; set; }

        /// <summary>
        /// 整改负责人姓名
        /// </summary>
        [Display(Name = "整改负责人姓名")]
        [DisplayName("整改负责人姓名")]
        public virtual string RectificationName { get; set; } = null!;

        /// <summary>
        /// 整改负责人岗位
        /// </summary>
        [Display(Name = "整改负责人岗位")]
        [DisplayName("整改负责人岗位")]
        public virtual string? RectificationPositionName { get; set; }

        /// <summary>
        /// 整改截至时间
        /// </summary>
        [Display(Name = "整改截至时间")]
        [DisplayName("整改截至时间")]
        public virtual DateTime RectificationEndTime { get; set; }

        /// <summary>
        /// 整改说明
        /// </summary>
        [Display(Name = "整改说明")]
        [DisplayName("整改说明")]
        public virtual string RectificationDescribe { get; set; } = null!;

        /// <summary>
        /// 抄送人
        /// </summary>
        [Display(Name = "抄送人")]
        [DisplayName("抄送人")]
        public virtual IEnumerable<UserRequest> CCRelations { get; set; }
    }

    /// <summary>
    /// 巡检统计请求参数
    /// </summary>
    public class InspectionIssuesStatRequest : IRequest
    {
        /// <summary>
        /// 与我相关
        /// </summary>
        [Display(Name = "与我相关")]
        [DisplayName("与我相关")]
        public virtual bool IsMe { get; set; }

        /// <summary>
        /// 是否为项目经理
        /// </summary>
        [Display(Name = "是否为项目经理")]
        [DisplayName("是否为项目经理")]
        public virtual bool IsProjectManager { get; set; }

        /// <summary>
        /// 筛选月份
        /// </summary>
        [Display(Name = "筛选月份")]
        [DisplayName("筛选月份")]
        public virtual DateTime Month { get; set; }
    }

    #endregion SetRequest
}
