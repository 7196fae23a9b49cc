using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
/// <summary>
/// 带检查批注主键请求类
/// </summary>
[Serializable]
[Description("带检查批注主键请求类")]
[DisplayName("带检查批注主键请求类")]
public class KeyCheckAnnotationRequest : IBaseId, IEntity, IRequest{
        
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name = "主键")]
        [DisplayName("主键")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual long Id { get; set; }
    }
}
