// Back-end stand-in (stubs/Server): the balances, activation codes and sign flags of the stand-in back end.
using System.Collections.Generic;
using System.Linq;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace StubServer
{
    public partial class Store
    {
        /// <summary>余额，按用户名；未入账的用户没有条目（即为零）</summary>
        public readonly Dictionary<string, decimal> Balances = new Dictionary<string, decimal>();

        /// <summary>已签署分销协议的用户名（QueryUserInfo 的 Issign）</summary>
        public readonly HashSet<string> Signed = new HashSet<string>();

        /// <summary>激活码，按购买者用户名；CodeStatus "0" 未使用，"1" 已使用</summary>
        public readonly Dictionary<string, List<ActivateInfo>> Codes = new Dictionary<string, List<ActivateInfo>>();

        /// <summary>
        /// 入账（测试以此为余额充值；负数为扣款）
        /// </summary>
        public void Credit(string userName, decimal amount)
        {
            Balances[userName] = BalanceOf(userName) + amount;
        }

        /// <summary>余额，未入账为零</summary>
        public decimal BalanceOf(string userName)
        {
            decimal balance;
            return Balances.TryGetValue(userName, out balance) ? balance : 0m;
        }

        /// <summary>
        /// 从余额付款，余额不足时拒绝
        /// </summary>
        public void Pay(string userName, decimal amount)
        {
            if (BalanceOf(userName) < amount)
            {
                throw new StubFault("余额不足");
            }
            Credit(userName, -amount);
        }

        /// <summary>用户的激活码</summary>
        public List<ActivateInfo> CodesOf(string userName)
        {
            List<ActivateInfo> codes;
            if (!Codes.TryGetValue(userName, out codes))
            {
                Codes[userName] = codes = new List<ActivateInfo>();
            }
            return codes;
        }
    }
}
