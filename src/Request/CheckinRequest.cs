using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置咨询代表签到请求类
    /// </summary>
    [Description("设置咨询代表签到请求类")]
	[DisplayName("设置咨询代表签到请求类")]
	[Serializable]
    public class CheckinRequest: IRequest
    {
		/// <summary>
		///主键
		/// </summary>
		[Display(Name ="主键")]
        [DisplayName("主键")]
        public virtual long Id { get; set; }

        /// <summary>
        ///签到图片
        /// </summary>
        [Display(Name ="签到图片")]
        [DisplayName("签到图片")]
        public virtual string CheckInImage { get; set; }

        /// <summary>
        ///拍照时间
        /// </summary>
        [Display(Name ="拍照时间")]
        [DisplayName("拍照时间")]
        public virtual DateTime PhotoTime { get; set; }

        /// <summary>
        ///拍照位置
        /// </summary>
        [Display(Name ="拍照位置")]
        [DisplayName("拍照位置")]
        public virtual string PhotoLocation { get; set; }
    }
}
