/*
 * Holds a name-keyed pool of business modules for a block and reads the block's metadata from its
 * class attribute. Callers register and fetch modules through the string indexer, which works on
 * the ModulesPool dictionary created in the constructor. An unknown name is reported through
 * OnException before the exception is thrown. BlockInfo reflects on the concrete subclass, so each
 * derived block is described by its own BusinessBlockAttribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    ///<summary>
    ///业务块基类[主要用于定义:业务模块]
    ///</summary>
    public abstract class BusinessBlock : BusinessPart
    {
        ///<summary>
        ///业务模块
        ///</summary>
        private IDictionary<String, BusinessModule> _modulesPool;

        ///<summary>
        ///业务模块集合属性
        ///</summary>
        public IDictionary<String, BusinessModule> ModulesPool
        {
            get { return _modulesPool; }
            set { _modulesPool = value; }
        }

        ///<summary>
        ///业务模块
        ///</summary>
        public BusinessModule this[String index]
        {
            get
            {
                // The indexer reads ModulesPool, so replacing the pool through the property
                // changes what every later lookup and assignment sees.
                if (ModulesPool.ContainsKey(index))
                {
                    return ModulesPool[index];
                }
                else
                {
                    // For a missing name, OnException runs first so listeners see the error, and
                    // then the same exception is thrown to the caller.
                    var exception = new System.NullReferenceException(String.Format("系统没有为您提供名称为[{0}]的通讯模块", index));
                    this.OnException(exception, exception.Message, this);
                    throw exception;
                }
            }
            set
            {
                // Removing an existing entry before Add turns the setter into a replace; Add alone
                // on a Dictionary would throw for a name already present.
                if (ModulesPool.ContainsKey(index))
                {
                    ModulesPool.Remove(index);
                }

                ModulesPool.Add(index, value);
            }
        }

        ///<summary>
        ///分块信息
        ///</summary>
        public BusinessBlockAttribute BlockInfo
        {
            get
            {
                // GetType gives the runtime type, so a UserBlock instance yields the attribute
                // placed on UserBlock, for example Name USER.
                var type = this.GetType();
                foreach (var customAttribute in Attribute.GetCustomAttributes(type))
                {
                    if (customAttribute is BusinessBlockAttribute)
                    {
                        return customAttribute as BusinessBlockAttribute;
                    }
                }
                // Null when the concrete class carries no BusinessBlockAttribute.
                return null;
            }
        }

        ///<summary>
        ///业务块构造器
        ///</summary>
        internal BusinessBlock()
        {
            // The constructor is internal, so only types in this assembly can derive from
            // BusinessBlock; each instance starts with an empty pool.
            ModulesPool = new Dictionary<String, BusinessModule>();

        }
    }
}
