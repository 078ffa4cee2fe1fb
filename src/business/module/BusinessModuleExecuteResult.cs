namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块执行结果
    /// </summary>
    public enum BusinessModuleExecuteResult
    {
        /// <summary>
        /// 执行成功
        /// </summary>
        SUCCESS,
        /// <summary>
        /// 服务端返回错误状态
        /// </summary>
        ERROR_STATUS,
        /// <summary>
        /// 通讯失败
        /// </summary>
        NIC_FAIL,
        /// <summary>
        /// 超时
        /// </summary>
        TIMEOUT
    }
}
