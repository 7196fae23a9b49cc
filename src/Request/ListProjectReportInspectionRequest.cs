using Microsoft.AspNetCore.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 获取工程报检列表请求类
    /// </summary>
    [Description("获取工程报检列表请求类")]
	[DisplayName("获取工程报检列表请求类")]
	[Serializable]
    public class ListProjectReportInspectionRequest: IRequest
    {
    }
}
