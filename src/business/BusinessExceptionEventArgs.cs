/*
 * Event data for a business failure. It carries the exception, a readable description and the
 * object that was executing. All three are set once in the constructor and are read-only
 * afterwards.
 */
#region Using References

using System;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.business
{
    public class BusinessExceptionEventArgs : EventArgs
    {
        #region Constructors

        public BusinessExceptionEventArgs(Exception ex, String desc, Object currentExector)
        {
            TraceException = ex;
            TraceDescription = desc;
            CurrentExecutor = currentExector;
        }

        #endregion

        #region Properties

        public Exception TraceException { get; private set; }

        public String TraceDescription { get; private set; }

        public Object CurrentExecutor { get; private set; }

        #endregion
    }
}
