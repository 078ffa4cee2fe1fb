/*
 * An exception that carries only a message, used for a failed server-side operation; it adds
 * nothing to Exception.
 */
using System;

namespace FennoNex.Common.FennoNexException
{
    /// <summary>
    /// 服务端操作失败异常
    /// </summary>
    public class FennoNexOperateException : Exception
    {
        public FennoNexOperateException(string message)
            : base(message)
        {
        }
    }
}
