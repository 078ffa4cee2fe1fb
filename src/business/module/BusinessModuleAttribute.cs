/*
 * Marks a class as a business module and carries its user level, block type, name, description and
 * whether several instances are allowed. AttributeUsage limits it to classes and to one use per
 * class. Every property is a plain backing-field pair with no checks.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;
using System;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块特性
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
    public class BusinessModuleAttribute : Attribute
    {
        private UserLevel mUserLevel;
        public UserLevel UserLevel
        {
            get { return mUserLevel; }
            set { mUserLevel = value; }
        }

        /// <summary>
        /// Holds a Type, not an instance, and nothing here checks which type it is or that it is
        /// set.
        /// </summary>
        private Type mBlockType;
        public Type BlockType
        {
            get { return mBlockType; }
            set { mBlockType = value; }
        }

        private String mName;
        public String Name
        {
            get { return mName; }
            set { mName = value; }
        }

        private String mDescription;
        public String Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>
        /// Left at false unless a usage sets it, so by default only one instance is allowed.
        /// </summary>
        private bool mAllowMultipleInstance;
        public bool AllowMultipleInstance
        {
            get { return mAllowMultipleInstance; }
            set { mAllowMultipleInstance = value; }
        }
    }
}
