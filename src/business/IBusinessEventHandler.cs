namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 监听业务模块事件的对象，其处理方法用 BusinessEventHandlerAttribute 标记
    /// </summary>
    public interface IBusinessEventHandler
    {
    }
}
