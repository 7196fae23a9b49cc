using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 带工程报检主键请求类
    /// </summary>
    [Description("带工程报检主键请求类")]
	[DisplayName("带工程报检主键请求类")]
	[Serializable]
    public class KeyProjectReportInspectionRequest : IBaseId, IRequest
    {
		/// <summary>
		///主键
		/// </summary>
		[Display(Name ="主键")]
        [DisplayName("主键")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual long Id { get; set; }

    }
}
