/*
 * Response read from an XML shopinfo root element; GetStatusCode casts the inherited Status value
 * to ShopResponseStatusCode for callers that need the shop-specific code.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop {
    [Serializable()]
    [XmlRoot("shopinfo")]
    public class ItemupdateResponse : MireVoResponse<ShopResponseStatusCode> {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShopResponseStatusCode GetStatusCode() {
            return (ShopResponseStatusCode)Status;
        }
    }
}
