// Back-end stand-in (stubs/Server): the funds services: transfers between users and pay-in.
using System;
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Material.ServiceDataContract.Funds;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>
        /// 转账：从请求用户的余额转给 ToUserName，余额不足时拒绝
        /// </summary>
        [Soap("TransferFunds")]
        private object TransferFunds(object body)
        {
            TransferFundsRequest request = (TransferFundsRequest)body;
            User user = Store.UserOf(request);
            if (request.Amount <= 0 || !Store.Users.Any(u => u.Name == request.ToUserName))
            {
                throw new StubFault("参数错误");
            }
            Store.Pay(user.Name, request.Amount);
            Store.Credit(request.ToUserName, request.Amount);
            return null;
        }

        /// <summary>
        /// 储值：答付款页地址（含新流水号与请求值）；不入账，余额只由测试调用 Store.Credit 充值
        /// </summary>
        [MireVo("cn.fennonex.api.payin")]
        private string PayIn(IDictionary<string, string> form)
        {
            User user = SoftUserOf(form);
            double amount;
            if (user == null || !double.TryParse(Field(form, "amount"), out amount) || amount <= 0)
            {
                return MireVoStatus("cn.fennonex.api.payin", "PARAMETER_ERROR");
            }
            return MireVoXml(new PayInResponse
            {
                Status = (int)FundsResponseStatusCode.SUCCESS,
                Returl = string.Format("{0}payin?no={1}&userid={2}&amount={3}&paytype={4}&bankcode={5}",
                    listener.Prefixes.First(), Guid.NewGuid().ToString("N"), user.Id, amount, Field(form, "paytype"), Field(form, "bankcode"))
            });
        }
    }
}
