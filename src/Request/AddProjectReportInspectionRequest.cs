using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置新增工程报检请求类
    /// </summary>
    [Description("设置新增工程报检请求类")]
	[DisplayName("设置新增工程报检请求类")]
	[Serializable]
    public class AddProjectReportInspectionRequest: IRequest
    {
		/// <summary>
		///主键ID
		/// </summary>
		[Display(Name ="主键ID")]
        [DisplayName("主键ID")]
        public virtual long Id { get; set; }

        /// <summary>
        ///部位
        /// </summary>
        [Display(Name ="部位")]
        [DisplayName("部位")]
        public virtual string Location { get; set; }

        /// <summary>
        ///开工编号
        /// </summary>
        [Display(Name ="开工编号")]
        [DisplayName("开工编号")]
        public virtual string StartUpNumber { get; set; }

        /// <summary>
        ///工程名称
        /// </summary>
        [Display(Name ="工程名称")]
        [DisplayName("工程名称")]
        public virtual string ProjectName { get; set; }

        /// <summary>
        ///整改参建公司
        /// </summary>
        [Display(Name ="整改参建公司")]
        [DisplayName("整改参建公司")]
        public virtual string ReformCompany { get; set; }

        /// <summary>
        ///报检编号
        /// </summary>
        [Display(Name ="报检编号")]
        [DisplayName("报检编号")]
        public virtual string ApplicationNumber { get; set; }

        /// <summary>
        ///报检位置
        /// </summary>
        [Display(Name ="报检位置")]
        [DisplayName("报检位置")]
        public virtual string Address { get; set; }

        /// <summary>
        ///参考图纸编号
        /// </summary>
        [Display(Name ="参考图纸编号")]
        [DisplayName("参考图纸编号")]
        public virtual string DrawingNumber { get; set; }

        /// <summary>
        ///施工内容
        /// </summary>
        [Display(Name ="施工内容")]
        [DisplayName("施工内容")]
        public virtual string ConstructionContent { get; set; }

        /// <summary>
        ///施工开始日期
        /// </summary>
        [Display(Name ="施工开始日期")]
        [DisplayName("施工开始日期")]
        public virtual DateTime ConstructionStartDate { get; set; }

        /// <summary>
        ///施工结束日期
        /// </summary>
        [Display(Name ="施工结束日期")]
        [DisplayName("施工结束日期")]
        public virtual DateTime ConstructionEndDate { get; set; }

        /// <summary>
        ///现场工程师Id
        /// </summary>
        [Display(Name ="现场工程师Id")]
        [DisplayName("现场工程师Id")]
        public virtual long FieldEngineerId { get; set; }

        /// <summary>
        ///现场工程师
        /// </summary>
        [Display(Name ="现场工程师")]
        [DisplayName("现场工程师")]
        public virtual string FieldEngineer { get; set; }
        /// <summary>
        ///期望检查时间
        /// </summary>
        [Display(Name = "期望检查时间")]
        [DisplayName("期望检查时间")]
        public virtual DateTime HopeCheckTime { get; set; }

        /// <summary>
        ///检查顾问Id
        /// </summary>
        [Display(Name = "检查顾问Id")]
        [DisplayName("检查顾问Id")]
        public virtual long CheckingConsultantId { get; set; }

        /// <summary>
        ///检查顾问
        /// </summary>
        [Display(Name = "检查顾问")]
        [DisplayName("检查顾问")]
        public virtual string CheckingConsultantName { get; set; }

        /// <summary>
        ///创建人姓名
        /// </summary>
        [Display(Name = "创建人姓名")]
        [DisplayName("创建人姓名")]
        public virtual string CreateByName { get; set; }

        /// <summary>
        ///创建人岗位
        /// </summary>
        [Display(Name = "创建人岗位")]
        [DisplayName("创建人岗位")]
        public virtual string PositionName { get; set; }
    }
}
