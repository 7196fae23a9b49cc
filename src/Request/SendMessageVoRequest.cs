/*
 * Carries a message for one user: the target user id, a map of message parameters and a separate
 * map of navigation parameters.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// Neither dictionary is initialised, so each stays null unless the payload or caller supplies
    /// it.
    /// </summary>
    public class SendMessageVoRequest : IRequest
    {
        /// <summary>
        ///用户ID
        /// </summary>
        [Display(Name = "用户ID")]
        [DisplayName("用户ID")]
        public virtual long UserId { get; set; }

        /// <summary>
        ///消息参数
        /// </summary>
        [Display(Name = "消息参数")]
        [DisplayName("消息参数")]
        public virtual Dictionary<string, string> Params { get; set; }
        /// <summary>
        ///跳转参数
        /// </summary>
        [Display(Name = "跳转参数")]
        [DisplayName("跳转参数")]
        public virtual Dictionary<string, string> Query { get; set; }
    }
}
