using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 通用审批请求类
    /// </summary>
    [Description("通用审批请求类")]
	[DisplayName("通用审批请求类")]
	[Serializable]
    public class ApproveRequest: IBaseId, IRequest
    {
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		[Display(Name ="主键ID")]
        [DisplayName("主键ID")]
        public virtual long Id { get; set; }

        /// <summary>
        ///审批步骤（1、现场经理审核，2、整改上报，3、整改复核）
        /// </summary>
        [Display(Name ="审批步骤（1、现场经理审核，2、整改上报，3、整改复核）")]
        [DisplayName("审批步骤（1、现场经理审核，2、整改上报，3、整改复核）")]
        public virtual long HandleStep { get; set; }
        /// <summary>
        ///审批状态
        /// </summary>
        [Display(Name = "审批状态")]
        [DisplayName("审批状态")]
        public virtual int Status { get; set; }

        /// <summary>
        ///审批备注/意见
        /// </summary>
        [Display(Name = "审批备注/意见")]
        [DisplayName("审批备注/意见")]
        public virtual string? ReviewComments { get; set; }
    }
}
