/*
 * A user record. The constructor sets TaobaoName and PaipaiName to empty strings, so they are not
 * null on a new object, while UserName and Token start null and the numbers start at zero.
 */
namespace FennoNex.Material.DomainModule
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        public UserInfo()
        {
            TaobaoName = string.Empty;
            PaipaiName = string.Empty;
        }

        public int UserID { get; set; }

        public string UserName { get; set; }

        public int UserLevel { get; set; }

        public string Token { get; set; }

        public string TaobaoName { get; set; }

        public string PaipaiName { get; set; }

        public int Jytuserid { get; set; }

        public int Issign { get; set; }
    }
}
