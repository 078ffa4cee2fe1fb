/*
 * Event data for one business log entry: its text, the time it refers to and an optional source
 * tag, set through the constructor or the properties.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.business {
    public class BusinessLoggingEventArgs : EventArgs {
        private string content;

        /// <summary>
        /// 日志内容
        /// </summary>
        public string Content {
            get { return content; }
            set { content = value; }
        }
        /// <summary>
        /// The constructor takes this value as given; nothing here stamps the current time.
        /// </summary>
        private DateTime date;

        public DateTime Date {
            get { return date; }
            set { date = value; }
        }
        private string tag;

        /// <summary>
        /// 来源标签，一般是模块的名称，可以为空
        /// </summary>
        public string Tag {
            get { return tag; }
            set { tag = value; }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public BusinessLoggingEventArgs(string tag, DateTime date, string content) {
            this.Tag = tag;
            this.Date = date;
            this.Content = content;
        }
        /// <summary>
        /// Leaves Content and Tag null and Date at DateTime.MinValue until the properties are set.
        /// </summary>
        public BusinessLoggingEventArgs(){}
    }
}
