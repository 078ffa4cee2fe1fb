/*
 * Builds the request for the taobao.user.seller.get API. Fields is its one named parameter, and
 * AddOtherParameter can add extra key/value pairs. GetParameters merges both into one
 * TopDictionary, and Validate checks that Fields is present.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using Top.Api;
using Top.Api.Util;
using Top.Api.Response;

namespace Top.Api.Request
{
    public class UserSellerGetRequest : ITopRequest<UserSellerGetResponse>
    {
        /// <summary>
        /// 需返回的字段列表。可选值：User结构体中的所有字段均可返回；子结构体返回的字段需使用子结构体名.字段名的格式，如avatar.url
        /// </summary>
        public string Fields { get; set; }

        #region ITopRequest Members

        public string GetApiName()
        {
            return "taobao.user.seller.get";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            // The fields entry is added first, and any extra parameters are merged in after it.
            parameters.Add("fields", this.Fields);
            parameters.AddAll(this.otherParameters);
            return parameters;
        }

        public void Validate()
        {
            // Fields is the only value this request checks before it is sent.
            RequestValidator.ValidateRequired("fields", this.Fields);
        }

        #endregion

        #region ITopRequest Members

        private System.Collections.Generic.IDictionary<string, string> otherParameters;

        public void AddOtherParameter(string key, string value)
        {
            // The extra-parameter map is created on first use, so it stays null until
            // AddOtherParameter is called at least once.
            if (this.otherParameters == null)
            {
                this.otherParameters = new TopDictionary();
            }
            this.otherParameters.Add(key, value);
        }

        #endregion
    }
}
