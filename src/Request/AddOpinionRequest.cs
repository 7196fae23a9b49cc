using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置本次检查类型请求类
    /// </summary>
    [Description("设置本次检查类型请求类")]
	[DisplayName("设置本次检查类型请求类")]
	[Serializable]
    public class AddOpinionRequest: IRequest
    {
		/// <summary>
		///工程报检Id
		/// </summary>
		[Display(Name ="工程报检Id")]
        [DisplayName("工程报检Id")]
        public virtual long ProjectReportInspectionId { get; set; }

        /// <summary>
        ///检查类型Id
        /// </summary>
        [Display(Name ="检查类型Id")]
        [DisplayName("检查类型Id")]
        public virtual long CheckTypeId { get; set; }

        /// <summary>
        ///检查类型名称
        /// </summary>
        [Display(Name ="检查类型名称")]
        [DisplayName("检查类型名称")]
        public virtual string CheckTypeName { get; set; }

        /// <summary>
        ///状态
        /// </summary>
        [Display(Name ="状态")]
        [DisplayName("状态")]
        public virtual int Status { get; set; }

        /// <summary>
        ///是否签到
        /// </summary>
        [Display(Name ="是否签到")]
        [DisplayName("是否签到")]
        [JsonIgnore]
        public virtual bool IsCheck { get; set; }

        /// <summary>
        ///检查批注
        /// </summary>
        [Display(Name ="检查批注")]
        [DisplayName("检查批注")]
        public virtual string? Comments { get; set; }
        /// <summary>
        ///创建人姓名
        /// </summary>
        [Display(Name = "创建人姓名")]
        [DisplayName("创建人姓名")]
        public virtual string CreateName { get; set; }
    }
}
