/*
 * Marks a class as a business block. When the engine scans the assembly, it uses Name as the
 * block's pool key and compares UserLevel bitwise with the current user's level to decide whether
 * to create the block.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;
using System;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    public class BusinessBlockAttribute : Attribute
    {
        private string _name;
        private string _description;
        /// <summary>
        /// Treated as a bit mask by the engine: a block is created only if these bits overlap the
        /// user's.
        /// </summary>
        private UserLevel _userlevel;

        /// <summary>
        /// Must be unique among blocks, because the engine keeps only the first block registered
        /// under a name.
        /// </summary>
        public string Name
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _name; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _name = value; }
        }
        public string Description
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _description; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _description = value; }
        }
        public UserLevel UserLevel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _userlevel; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _userlevel = value; }
        }

        /// <summary>
        /// Values are set through named properties in the attribute usage. UserLevel left unset
        /// makes the block unavailable to every user level.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BusinessBlockAttribute() { }

    }
}
