namespace FennoNex.Material.ServiceDataContract.Template
{
    /// <summary>按ID查询模板请求</summary>
    public class QueryTemplateByIdRequest : UserSecurityRequest { }

    /// <summary>按ID查询模板应答</summary>
    public class QueryTemplateByIdResponse { }
}
