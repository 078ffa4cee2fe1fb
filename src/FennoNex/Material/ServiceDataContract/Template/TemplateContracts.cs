using System.Collections.Generic;

namespace FennoNex.Material.ServiceDataContract.Template
{
    /// <summary>运费模板的一条运费</summary>
    public class PostTemplateFee
    {
        /// <summary>目的地</summary>
        public string Destination { get; set; }

        /// <summary>首件（重）</summary>
        public int StartStandard { get; set; }

        /// <summary>首费</summary>
        public decimal StartFee { get; set; }

        /// <summary>续件（重）</summary>
        public int AddStandard { get; set; }

        /// <summary>续费</summary>
        public decimal AddFee { get; set; }
    }

    /// <summary>运费模板</summary>
    public class PostTemplateInfo
    {
        /// <summary>模板ID</summary>
        public string TemplateID { get; set; }

        /// <summary>名称</summary>
        public string Name { get; set; }

        /// <summary>计价方式：0 按件 1 按重量 2 按体积</summary>
        public int Valuation { get; set; }

        /// <summary>运费</summary>
        public List<PostTemplateFee> FeeList { get; set; }
    }

    /// <summary>按ID查询模板请求</summary>
    public class QueryTemplateByIdRequest : UserSecurityRequest
    {
        /// <summary>模板ID</summary>
        public string TemplateID { get; set; }
    }

    /// <summary>按ID查询模板应答</summary>
    public class QueryTemplateByIdResponse
    {
        /// <summary>模板</summary>
        public PostTemplateInfo Template { get; set; }
    }
}
