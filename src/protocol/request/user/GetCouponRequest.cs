/*
 * Request that queries exchange coupons for a user through the cn.fennonex.api.specialticket API.
 * Each property carries its wire parameter name, its type, two numbers and a format string, and
 * the MireVoRequest base pairs this request with GetCouponResponse and user status codes.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 查询兑换券控件 	
    /// </summary>
    [MireVoRequest(@"cn.fennonex.api.specialticket", @"查询兑换券", @"")]
    public class GetCouponRequest : MireVoRequest<GetCouponResponse, UserResponseStatusCode>
    {
        #region 字段或属性

        /// <summary>
        /// Backing fields for the properties below; the four numeric ones are nullable, so each can
        /// be left unset.
        /// </summary>
        private string userId;
        private string token;
        private int? status;
        private int? type;
        private int? pageNo;
        /// <summary>
        /// Page size is the only parameter in this request marked AllowNull = true.
        /// </summary>
        private int? pageSize;

        /// <summary>
        /// 用户Id
        /// </summary>
        [MireVoRequestParameter(@"userid", typeof(string), 1, 7, FormatString = @"{0}")]
        public string UserId { get { return this.userId; } set { this.userId = value; } }

        /// <summary>
        /// 用户Token 
        /// </summary>
        [MireVoRequestParameter(@"token", typeof(string), 16, 32, FormatString = @"{0}")]
        public string Token { get { return this.token; } set { this.token = value; } }

        /// <summary>
        /// 券状态 1:全部，2：可使用 
        /// </summary>
        [MireVoRequestParameter(@"status", typeof(int?), 1, 1, FormatString = @"{0}")]
        public int? Status { get { return this.status; } set { this.status = value; } }

        /// <summary>
        /// 全部：1，专属：2
        /// </summary>
        [MireVoRequestParameter(@"type", typeof(int?), 1, 2, FormatString = @"{0}")]
        public int? Type { get { return this.type; } set { this.type = value; } }

        /// <summary>
        /// 列表页码 
        /// </summary>
        [MireVoRequestParameter(@"pageno", typeof(int?), 1, 5, FormatString = @"{0}")]
        public int? PageNo { get { return this.pageNo; } set { this.pageNo = value; } }

        /// <summary>
        /// 列表每页显示数量
        /// </summary>
        [MireVoRequestParameter(@"pagesize", typeof(int?), 1, 5, FormatString = @"{0}", AllowNull = true)]
        public int? PageSize { get { return this.pageSize; } set { this.pageSize = value; } }
        #endregion

    }
}
