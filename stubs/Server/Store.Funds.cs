// Back-end stand-in (stubs/Server): the balances of the stand-in back end.
// SCRATCH copy for the TRADE branch only: the SOFT/FUNDS helper owns this file; keep theirs on merge.
using System.Collections.Generic;

namespace StubServer
{
    public partial class Store
    {
        /// <summary>余额，按用户名；未入账的用户没有条目（即为零）</summary>
        public readonly Dictionary<string, decimal> Balances = new Dictionary<string, decimal>();

        /// <summary>
        /// 入账（测试以此为余额充值；负数为扣款）
        /// </summary>
        public void Credit(string userName, decimal amount)
        {
            decimal balance;
            Balances.TryGetValue(userName, out balance);
            Balances[userName] = balance + amount;
        }
    }
}
