using Furion.DataValidation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Entity;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置存储变更单基本信息，作为全流程核心关联请求类
    /// </summary>
    [Description("设置存储变更单基本信息，作为全流程核心关联请求类")]
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联请求类")]
    [Serializable]
    public class SetProjectReportInspectionStatusRequest : IRequest
    {
        /// <summary>
        ///主键
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        public virtual long Id { get; set; }

        /// <summary>
        ///变更状态
        /// </summary>
        [Display(Name = "变更状态(-1 - 已驳回；0 - 待审批（发起报检） ；1 - 已审批（咨询代表检查）；2 - 已确认（现场经理审核）；3：待整改；4：已整改待审核（整改上报）；5：已验收；6：已关闭)")]
        [DisplayName("变更状态 (-1 - 已驳回；0 - 待审批（发起报检） ；1 - 已审批（咨询代表检查）；2 - 已确认（现场经理审核）；3：待整改；4：已整改待审核（整改上报）；5：已验收；6：已关闭)")]
        public virtual int Status { get; set; }
    }
}
