/*
 * Uploads a freight template to a Taobao shop through the TOP API. Execute checks and unboxes the
 * context, raises OnExecute, builds a DeliveryTemplateAddRequest from string parameters and sends
 * it with the session key. It then reports either the returned template or the error text and
 * codes through OnExecuted. Exceptions in the inner block go to OnException, and the outer catch
 * discards everything else, including the context type error.
 */
#region Using References

using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(Name = "TOP_TEMP_ADD",
                                UserLevel = UserLevel.TAOBAO,
                                Description = "将运费模版上传到淘宝店铺",
                                BlockType = typeof(ShopBlock),AllowMultipleInstance= true)]
    public class TOPTemp_Add : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                // The check rejects null and any boxed value other than
                // BusinessModuleExecuteContext; the exception thrown here lands in the outer empty
                // catch and does not reach the caller.
                if (context == null || !(context is BusinessModuleExecuteContext)) { throw new InvalidOperationException("执行上下文类型必须为ShopBlock"); }

                BusinessModuleExecuteContext currentContext = (BusinessModuleExecuteContext)context;

                #region Execute Ready

                try
                {
                    OnExecute(currentContext);

                    IDictionary<string, object> resultDictionary = new Dictionary<string, object>();
                    BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;
                    ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
                    DeliveryTemplateAddRequest req = new DeliveryTemplateAddRequest();
                    // Text fields are read from CurrentParameters with an empty string as the
                    // default; a value stored as a non-string type becomes null through the as
                    // cast.
                    req.Name = currentContext.CurrentParameters.GetValueOrDefault("Name", string.Empty) as string;
                    // Numeric fields go through long.Parse. A missing Assumer becomes an empty
                    // string and throws FormatException, which the inner catch passes to
                    // OnException before any request is sent.
                    req.Assumer = long.Parse(currentContext.CurrentParameters.GetValueOrDefault("Assumer", string.Empty) as string);
                    req.Valuation = long.Parse(currentContext.CurrentParameters.GetValueOrDefault("Valuation", string.Empty) as string);
                    req.TemplateTypes = currentContext.CurrentParameters.GetValueOrDefault("TemplateTypes", string.Empty) as string;
                    req.TemplateDests = currentContext.CurrentParameters.GetValueOrDefault("TemplateDests", string.Empty) as string;
                    req.TemplateStartStandards =
                        currentContext.CurrentParameters.GetValueOrDefault("TemplateStartStandards", string.Empty) as string;
                    req.TemplateStartFees =
                        currentContext.CurrentParameters.GetValueOrDefault("TemplateStartFees", string.Empty) as string;
                    req.TemplateAddStandards =
                        currentContext.CurrentParameters.GetValueOrDefault("TemplateAddStandards", string.Empty) as string;
                    req.TemplateAddFees =
                        currentContext.CurrentParameters.GetValueOrDefault("TemplateAddFees", string.Empty) as string;
                    req.Consign_area_id =
                        long.Parse(currentContext.CurrentParameters.GetValueOrDefault("Consign_area_id", string.Empty) as
                                   string);
                    // The SessionKey parameter is passed as the session argument of Execute; when
                    // it is absent, an empty string is sent.
                    DeliveryTemplateAddResponse rsp = client.Execute(req,
                                                                     currentContext.CurrentParameters.GetValueOrDefault(
                                                                         "SessionKey", string.Empty) as string);
                    // On an API error the result becomes ERROR_STATUS. RESULT holds
                    // "ErrMsg--SubErrMsg" after the error label, and RESULT_CODE holds the codes
                    // the same way, so code 15 with sub-code X gives "15--X".
                    if (rsp.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultDictionary.Add(BusinessModuleParameter.RESULT,
                                             String.Format("POP返回错误：{0}--{1}", rsp.ErrMsg, rsp.SubErrMsg));
                        resultDictionary.Add(BusinessModuleParameter.RESULT_CODE,
                                             string.Format("{0}--{1}", rsp.ErrCode, rsp.SubErrCode));
                    }
                    else
                    {
                        // On success RESULT holds the DeliveryTemplate object from the response
                        // rather than a string, and the result stays SUCCESS.
                        resultDictionary.Add(BusinessModuleParameter.RESULT, rsp.DeliveryTemplate);
                    }

                    #endregion

                    #region Execute Completed

                    // OnExecuted is reached only after the response is handled; an exception at
                    // any earlier step skips it and raises OnException instead.
                    OnExecuted(currentContext, executeResult, resultDictionary);

                    #endregion
                }
                catch (Exception ex)
                {
                    // The description names the block type and module name from ModuleInfo plus
                    // the exception message, and the unboxed context is passed along.
                    OnException(ex,
                                string.Format("执行业务块[{0}]-业务模块[{1}]时发生异常：{2}",
                                              this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message),
                                currentContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
