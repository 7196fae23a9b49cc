using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 带本次检查类型主键请求类
    /// </summary>
    [Description("带本次检查类型主键请求类")]
	[DisplayName("带本次检查类型主键请求类")]
	[Serializable]
    public class KeyTypeOfThisInspectionRequest : IBaseId, IRequest
    {
		/// <summary>
		///主键
		/// </summary>
		[Display(Name ="主键")]
        [DisplayName("主键")]
        public virtual long Id { get; set; }

    }
}
