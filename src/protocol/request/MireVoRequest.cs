/*
 * Base for API request classes: a subclass marks the class with MireVoRequestAttribute and its
 * public properties with MireVoRequestParameterAttribute, and reflection turns those marks into a
 * dictionary of string form parameters. AutoApply can fill the properties from a dictionary keyed
 * by each mark's ApplyParam. Execute then calls Validate, builds the URL from the configuration
 * and the class mark's FullName, reads Parameters, posts the result and parses the XML reply into
 * the response type T. Parameters rebuilds one shared dictionary on each read, and the class mark
 * is cached after it is first found.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using cn.fennonex.desktop.fenxiao.service.utils;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// FennoNex API请求基类
    /// </summary>
    /// <typeparam name="T">此请求所对应的响应类类型</typeparam>
    /// <typeparam name="U">此请求所对应的响应类状态码枚举类</typeparam>
    public abstract class MireVoRequest<T, U> where T : MireVoResponse<U>, new()
    {
        /// <summary>
        /// 请求参数缓存
        /// </summary>
        private Dictionary<string,string> _Parameters;
        /// <summary>
        /// 请求标志信息缓存
        /// </summary>
        private MireVoRequestAttribute _RequestInformation;
        
        /// <summary>
        /// 简单自动赋值方法
        /// 将所给参数依照请求类中属性所标记的JieBeiRequestParameter进行匹配，并进行简单自动赋值
        /// </summary>
        /// <param name="parameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoApply(IDictionary<string,Object> parameters)
        {
            // Every public property is visited, and for each one only its first
            // MireVoRequestParameterAttribute is acted on.
            Type type = this.GetType();
            //如果对应属性包含属性标记信息，则进行设置
            foreach (PropertyInfo property in type.GetProperties())
            {
                foreach(Attribute attribute in Attribute.GetCustomAttributes(property))
                {
                    if(attribute is MireVoRequestParameterAttribute)
                    {
                        MireVoRequestParameterAttribute FennoNexRequestParameter = attribute as MireVoRequestParameterAttribute;
                        // A key missing from the input leaves the property at its current value
                        // and stops looking at that property's other attributes.
                        if(!parameters.ContainsKey(FennoNexRequestParameter.ApplyParam))
                        {
                            break;
                        }
                        try
                        {
                            // The raw object is assigned without conversion, so a boxed long given
                            // for an int? property makes SetValue throw, and that error is wrapped
                            // below.
                            property.SetValue(this, parameters[FennoNexRequestParameter.ApplyParam], null);
                        }
                        catch(Exception ex)
                        {
                            // The original error is kept as the inner exception, and its message
                            // is appended to the text that names the service and the parameter.
                            throw new MireVoRequestParameterInvalidException(this, parameters[FennoNexRequestParameter.ApplyParam], RequestInformation, FennoNexRequestParameter, string.Format("请求\"{0}\"中属性\"{1}\"应用失败:{2}", RequestInformation.ServiceDescription, FennoNexRequestParameter.Description, ex.Message), ex);
                        }
                        // Once one parameter mark has been handled, any further attributes on the
                        // same property are ignored.
                        break;
                    }
                }
            }


        }

        /// <summary>
        /// 请求Api
        /// </summary>
        /// <param name="configUtils">使用的API配置实例</param>
        /// <returns>该请求所对应的响应的实例</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Execute(IConfigUtils configUtils)
        {
            // Subclasses can throw from Validate to stop the request before any parameters are
            // built or anything is sent.
            Validate();
            MireVoWebUtils utilities = new MireVoWebUtils();
            // The URL is built outside the try block, so an error from RequestInformation or the
            // configuration surfaces directly.
            string serviceUrl = GetServiceUrl(configUtils);
            try
            {
                // Reading Parameters here is what runs the per-field null, length, regex, hash and
                // encoding checks, so an invalid field fails as
                // MireVoRequestParameterInvalidException before the post.
                String responseText = utilities.DoPost(serviceUrl, Parameters, configUtils.GETKEY);
                MireVoXmlParser<T, U> parser = new MireVoXmlParser<T, U>();
                return parser.Parse(responseText);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取所插入配置实例的请求服务地址
        /// </summary>
        /// <param name="configUtils">Api配置实例</param>
        /// <returns>所插入配置实例的请求服务地址</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetServiceUrl(IConfigUtils configUtils)
        {
            // The two parts are joined with no separator added between them, and a class without a
            // MireVoRequestAttribute makes RequestInformation null, so this line throws
            // NullReferenceException.
            return string.Format("{0}{1}", configUtils.BASEURL, configUtils.SERVICEURL(RequestInformation.FullName));
        }

        /// <summary>
        /// 请求参数验证方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Validate() 
        {
        }

        /// <summary>
        /// 从标记中获取的请求服务名
        /// </summary>
        public String ServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike RequestInformation, this getter is not cached and throws
                // TypeLoadException when the mark is missing instead of returning null.
                Type type = this.GetType();
                //如果对应属性包含属性标记信息，则相应从中提取
                foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                {
                    if (attribute is MireVoRequestAttribute)
                    {
                        return (attribute as MireVoRequestAttribute).ServiceName;
                    }
                }
                throw new TypeLoadException(string.Format("类\"{0}\"所包含的属性中没有指定服务名，检查类时发现其可能不是一个合法的请求类", type.FullName));
            }
        }
        /// <summary>
        /// 从标记中获取的请求参数集合
        /// </summary>
        public Dictionary<String,String> Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The same dictionary instance is reused and cleared on every read, so a reference
                // kept from an earlier read changes when Parameters is read again.
                if (_Parameters == null)
                {
                    _Parameters = new Dictionary<string, string>();
                }
                _Parameters.Clear();
                Type type = this.GetType(); 
                //如果对应属性包含属性标记信息，则相应从中提取
                foreach (PropertyInfo property in type.GetProperties())
                {
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(property))
                    {
                        if (attribute is MireVoRequestParameterAttribute)
                        {
                            MireVoRequestParameterAttribute FennoNexRequestParameter = attribute as MireVoRequestParameterAttribute;
                            // The value is read outside the try block so the wrapping exception
                            // below can report it.
                            Object value = property.GetValue(this, null);
                            try
                            {
                                if (value == null)
                                {
                                    // A null value on an AllowNull parameter leaves the key out of
                                    // the form entirely rather than sending an empty value.
                                    if (FennoNexRequestParameter.AllowNull)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        throw new Exception("请求参数值不允许为空");
                                    }
                                }

                                // When two properties share a ParamKey, the one visited first wins
                                // unless the later one sets AliasApply. GetProperties does not
                                // promise any order, so which property counts as first is not
                                // fixed.
                                if (_Parameters.ContainsKey(FennoNexRequestParameter.ParamKey))
                                {
                                    if (FennoNexRequestParameter.AliasApply)
                                    {
                                        _Parameters.Remove(FennoNexRequestParameter.ParamKey);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                // The value is formatted with the current culture, so with "{0}"
                                // an int? of 3 becomes "3" and a Double of 12.5 may become "12,5"
                                // under a culture that uses a comma as the decimal separator.
                                String val = string.Format(FennoNexRequestParameter.ParamFormat, value);

                                #region 参数长度验证

                                // Length is counted on the formatted text before hashing or
                                // encoding, so with both bounds at 11 a 10-character value fails
                                // here.
                                if (val.Length < FennoNexRequestParameter.ParamMinLength || val.Length > FennoNexRequestParameter.ParamMaxLength)
                                {
                                    throw new Exception("请求参数值的长度不在指定范围中");
                                }
                                #endregion

                                #region 参数正则验证

                                // The regex also runs on the text before it is encoded.
                                if (FennoNexRequestParameter.NeedRegExp && !Regex.IsMatch(val, FennoNexRequestParameter.ParamRegExp))
                                {
                                    throw new Exception("请求参数值必须满足指定的正则表达式");
                                }

                                #endregion

                                #region 参数MD5转换

                                if (FennoNexRequestParameter.IsMD5)
                                {
                                    // The hash comes back as 32 hex characters. Upper-casing it
                                    // and taking Substring(8, 16) keeps characters 8 to 23, so 16
                                    // characters are sent and the plain value never is. This
                                    // branch skips URL encoding.
                                    _Parameters.Add(FennoNexRequestParameter.ParamKey, FormsAuthentication.HashPasswordForStoringInConfigFile(val, "MD5").ToUpper().Substring(8, 16));
                                }

                                #endregion

                                #region 参数URLEncode

                                else
                                {
                                    if (FennoNexRequestParameter.NeedUrlEncode)
                                    {
                                        // Encoding can lengthen the value past the checked
                                        // maximum: two Chinese characters have length 2 but become
                                        // 18 characters, as six three-character UTF-8 escapes.
                                        val = HttpUtility.UrlEncode(val);
                                    }

                                    _Parameters.Add(FennoNexRequestParameter.ParamKey, val);
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // This catch wraps every error raised in the block, including the
                                // ones thrown above, so callers see a single exception type
                                // carrying the parameter description.
                                throw new MireVoRequestParameterInvalidException(this, value, RequestInformation, FennoNexRequestParameter, string.Format("请求\"{0}\"中参数\"{1}\"非法:\r\n{2}", RequestInformation.ServiceDescription, FennoNexRequestParameter.Description, ex.Message), ex);
                            }
                            break;
                        }
                    }
                }
                return _Parameters;
            }
        }

        /// <summary>
        /// 获取该请求实例的标志信息
        /// </summary>
        public MireVoRequestAttribute RequestInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // If no mark is found the field stays null, so the attribute lookup is repeated on
                // every later read.
                if (_RequestInformation == null)
                {
                    Type type = this.GetType();
                    //如果对应属性包含属性标记信息，则相应从中提取
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                    {
                        if (attribute is MireVoRequestAttribute)
                        {
                            // There is no break here, so if several MireVoRequestAttribute
                            // instances are present the last one returned by reflection is kept.
                            _RequestInformation = attribute as MireVoRequestAttribute;
                        }
                    }

                }
                return _RequestInformation;
            }
        }
    }
}
