namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 响应列表项标记接口
    /// </summary>
    public interface IMireVoResponseListFieldItem
    {
    }
}
