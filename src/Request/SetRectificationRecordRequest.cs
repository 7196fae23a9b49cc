using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Entity;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置整改记录请求类
    /// </summary>
    [Description("设置整改记录请求类")]
	[DisplayName("设置整改记录请求类")]
	[Serializable]
    public class SetRectificationRecordRequest: BaseSetRectificationRecordRequest, IBaseId
    {
		/// <summary>
		/// <inheritdoc />
		/// </summary>
		[Display(Name ="")]
        [DisplayName("")]
        public virtual long Id { get; set; }
        /// <summary>
        ///创建人姓名
        /// </summary>
        [Display(Name = "创建人姓名")]
        [DisplayName("创建人姓名")]
        public virtual string CreateUserName { get; set; }
    }
}
