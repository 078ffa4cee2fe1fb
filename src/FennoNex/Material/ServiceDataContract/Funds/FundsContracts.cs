namespace FennoNex.Material.ServiceDataContract.Funds
{
    /// <summary>转账请求</summary>
    public class TransferFundsRequest : UserSecurityRequest
    {
        /// <summary>收款用户名</summary>
        public string ToUserName { get; set; }

        /// <summary>金额</summary>
        public decimal Amount { get; set; }
    }
}
