using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 带整改记录主键请求类
    /// </summary>
    [Description("带整改记录主键请求类")]
	[DisplayName("带整改记录主键请求类")]
	[Serializable]
    public class KeyRectificationRecordRequest : IBaseId, IRequest
    {
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		[Display(Name ="")]
		[DisplayName("")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual long Id { get; set; }

    }
}
