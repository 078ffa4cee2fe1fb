/*
 * Fetches one template: the caller's request goes through WSAgent under the QueryTemplateById
 * request name, and a reply of any other type comes back as null because of the as cast.
 */
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Template;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    public class TemlateModule
    {
        public static QueryTemplateByIdResponse getTemplateByTid(QueryTemplateByIdRequest request)
        {

            return WSAgent.Invoke(RequestType.QueryTemplateById.Name, request) as QueryTemplateByIdResponse;
        }

    }
}
