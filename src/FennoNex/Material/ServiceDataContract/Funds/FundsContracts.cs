namespace FennoNex.Material.ServiceDataContract.Funds
{
    /// <summary>转账请求</summary>
    public class TransferFundsRequest : UserSecurityRequest { }
}
