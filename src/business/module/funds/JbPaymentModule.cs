/*
 * Submits a funds transfer request through WSAgent and reports the outcome as a message and a
 * success flag instead of throwing.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Funds;
using System;
using System.Web;
using System.Windows;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds {
    public class JbPaymentModule {

        public static string JbPayment(TransferFundsRequest request, out bool status) {
            try {
                // Any return value of Invoke is discarded; success means only that the call did
                // not throw.
                WSAgent.Invoke<TransferFundsRequest>(RequestType.TransferFunds.Name, request);
                status = true;
                return "提交成功";
            } catch (Exception e) {
                status = false;
                return e.Message;
            }
        }
    }
}
