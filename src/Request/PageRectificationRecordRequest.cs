using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 获取整改记录分页列表请求类
    /// </summary>
    [Description("获取整改记录分页列表请求类")]
	[DisplayName("获取整改记录分页列表请求类")]
	[Serializable]
    public class PageRectificationRecordRequest: RenneVik.Request.PageRequest
    {
    }
}
