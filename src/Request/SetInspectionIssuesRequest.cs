using RenneVik.Entity;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置巡检问题主请求类
    /// </summary>
    [Description("设置巡检问题主请求类")]
	[DisplayName("设置巡检问题主请求类")]
	[Serializable]
    public class SetInspectionIssuesRequest : BaseInspectionIssuesRequest, IBaseId
    {
		/// <summary>
		///主键ID
		/// </summary>
		[Display(Name ="主键ID")]
        [DisplayName("主键ID")]
        public virtual long Id { get; set; }

        /// <summary>
        ///企业Id
        /// </summary>
        [Display(Name ="企业Id")]
        [DisplayName("企业Id")]
        public virtual long OwnerId { get; set; }

        /// <summary>
        ///项目Id
        /// </summary>
        [Display(Name ="项目Id")]
        [DisplayName("项目Id")]
        public virtual long ProjectId { get; set; }

        /// <summary>
        ///状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）
        /// </summary>
        [Display(Name ="状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
        [DisplayName("状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
        public virtual int State { get; set; }

        /// <summary>
        ///整改负责人
        /// </summary>
        [Display(Name ="整改负责人")]
        [DisplayName("整改负责人")]
        public virtual long RectificationId { get; set; }

        /// <summary>
        ///整改负责人姓名
        /// </summary>
        [Display(Name ="整改负责人姓名")]
        [DisplayName("整改负责人姓名")]
        public virtual string RectificationName { get; set; }

        /// <summary>
        ///整改负责人岗位
        /// </summary>
        [Display(Name ="整改负责人岗位")]
        [DisplayName("整改负责人岗位")]
        public virtual string RectificationPositionName { get; set; }

        /// <summary>
        ///整改截至时间
        /// </summary>
        [Display(Name ="整改截至时间")]
        [DisplayName("整改截至时间")]
        public virtual DateTime RectificationEndTime { get; set; }

        /// <summary>
        ///整改提交时间
        /// </summary>
        [Display(Name ="整改提交时间")]
        [DisplayName("整改提交时间")]
        public virtual DateTime RectificationApplyTime { get; set; }

        /// <summary>
        ///审核意见
        /// </summary>
        [Display(Name ="审核意见")]
        [DisplayName("审核意见")]
        public virtual string ReviewComments { get; set; }

        /// <summary>
        ///整改说明
        /// </summary>
        [Display(Name ="整改说明")]
        [DisplayName("整改说明")]
        public virtual string RectificationDescribe { get; set; }
        /// <summary>
        ///创建人姓名
        /// </summary>
        [Display(Name = "创建人姓名")]
        [DisplayName("创建人姓名")]
        public virtual string CreateUserName { get; set; }
    }
}
