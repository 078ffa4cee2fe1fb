/*
 * Uses reflection to find the public methods of an event handler object that carry a
 * BusinessEventHandlerAttribute, and keys each method by that attribute.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace cn.fennonex.desktop.fenxiao.service.business {
    public static class BusinessEventHandlerExtension {

        /// <summary>
        /// 获取对象内所有的业务事件处理方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<BusinessEventHandlerAttribute, System.Reflection.MethodInfo> GetHandlerMethods(this IBusinessEventHandler target) {
            Dictionary<BusinessEventHandlerAttribute, System.Reflection.MethodInfo> ret = new Dictionary<BusinessEventHandlerAttribute, System.Reflection.MethodInfo>();
            Type classType = target.GetType();
            // GetMethods lists public instance and static methods, including inherited ones;
            // GetCustomAttributes(false) reads only attributes declared directly on each method.
            foreach (var minfo in classType.GetMethods()) {
                foreach (var attribute in minfo.GetCustomAttributes(false)) {
                    if (attribute is BusinessEventHandlerAttribute) {
                        // Only the first matching attribute of a method is kept. Two methods whose
                        // attributes have equal field values collide as keys, and Add throws.
                        ret.Add(attribute as BusinessEventHandlerAttribute, minfo);
                        break;
                    }
                }
            }
            return ret;
        }
    }
}
