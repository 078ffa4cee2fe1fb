/*
 * Tags a field with a numeric type code and a description, read back through TypeCode and
 * Description. A field can carry at most one such tag.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ActiveCodeTypeAttribute : Attribute
    {
        public string Description { get; set; }
        public int TypeCode { get; set; }
        public ActiveCodeTypeAttribute(int typeCode, string description)
        {
            TypeCode = typeCode;
            Description = description;
        }
    }
}
