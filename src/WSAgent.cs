/*
 * Sends a typed request body to the SOAP service as signed XML and returns the deserialized
 * response body. Invoke wraps the body in a Request with a fixed user id and the given request
 * type. It signs the body's XML with an MD5 digest over the body plus a key, then posts the
 * serialized envelope. It throws when the result code is not Success.
 */
using System;
using System.Linq;
using System.Text;
using FennoNex.Common.FennoNexException;
using FennoNex.Common.Util;
using cn.fennonex.desktop.fenxiao.service.JBGHService;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.utils;

namespace cn.fennonex.desktop.fenxiao.service
{
    public class WSAgent
    {

        /// <summary>
        /// Suffix appended to the body XML before hashing; in the shown code it reaches the service
        /// only through the digest.
        /// </summary>
        private const string SIGN_KEY = "YOUR_SIGN_KEY";

        /// <summary>
        /// Sent as Header.UserID on every call; being static and not readonly, any assignment to it
        /// changes the id for all later requests.
        /// </summary>
        static string REQUEST_USERID = "0000000";

        public static object Invoke<TRequestSource>(string requestType, TRequestSource source)
        {
            var webservice_proxy = new ServiceSoapClient();
            Request xml_request = new Request();
            xml_request.Header.UserID = REQUEST_USERID;
            xml_request.Header.RequestType = requestType;
            xml_request.RequestBody = source;

            string object_xml = XMLSerializer.Serialize(xml_request.RequestBody);
            // The body is serialized and read back into its runtime type, and this copy, not the
            // original object, is what gets signed.
            object deserilized = XMLSerializer.DeSerialize(object_xml, xml_request.RequestBody.GetType());

            StringBuilder sb = new StringBuilder();
            // The signed text is the copy's XML with these three namespace declarations cut out;
            // any change to the serializer output or to these strings changes every digest.
            string source_xml = XMLSerializer.Serialize(deserilized)
                        .Replace("xmlns:q1=\"http://www.w3.org/2001/XMLSchema-instance\"", "")
                        .Replace("xmlns:q2=\"http://www.w3.org/2001/XMLSchema\"", "")
                        .Replace("xmlns=\"http://tempuri.org/\"", "");
            sb.Append(source_xml);
            sb.Append(SIGN_KEY);
            // Example: a body whose XML is "<X/>" is signed as the lower-case hex MD5 of "<X/>"
            // followed by SIGN_KEY. Sign must be set before the envelope is serialized below, or
            // it would not appear in the sent XML.
            xml_request.Header.Sign = MD5Util.GetMD5(sb.ToString(), "UTF-8").ToLower();


            string request_xml = XMLSerializer.Serialize(xml_request, typeof(Request));
            string response_xml = webservice_proxy.RequestDeal(request_xml);
            Response xml_response = (Response)XMLSerializer.DeSerialize(response_xml, typeof(Response));

            if (xml_response != null)
            {
                // Any result code other than Success is raised as FennoNexOperateException carrying
                // ResultMsg.
                if (xml_response.Header.ResultCode != ResultCode.Success)
                {
                    throw new FennoNexOperateException(string.Format("消息:{0}", xml_response.Header.ResultMsg));
                }

            }
            // Callers receive ResponseBody as object and must cast it to the type that matches
            // requestType.
            return xml_response.ResponseBody;


        }

    }
}
