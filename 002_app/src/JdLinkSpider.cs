/*
 * Drives an embedded browser engine through product search pages: for each keyword in the input
 * JSON it opens the search page, reads the page HTML, turns it into link models with
 * CarveSerializer and passes them to the UI through callbacks. CrossPageData is the state shared
 * by all steps. It holds the running flag, the engine, the input parameters and the list, progress
 * and log callbacks. Before collecting, callers must fill it, set IsRuning and assign
 * EventHandler. UpdateSerializer is a separate path: it turns a SKU JSON reply into ProductData
 * rows and bulk-copies them to the database.
 */
using Cross.Models.JdUs;
using DataCollect.CCL;
using DataCollect.Helper;
using DataCollect.Models;
using HtmlAgilityPack;
using JdSkuApp.algo;
using JdSkuApp.DAL;
using log4net;
using log4net.Config;
using log4net.Repository;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
    public partial class JdLinkSpider
    {
        /// <summary>
        /// Each read calls SpiderConfHelper.Get(), so every use of Conf goes through that helper.
        /// </summary>
        public static DataCollect.Helper.SpiderConf Conf
        {
            get { return DataCollect.Helper.SpiderConfHelper.Get(); }
        }
        //静态的
        public static string SpiderName = "JdLinkSpider";
        //跨类属性 
        public class SCrossPageData
        {
            //采集任务是否在运行
            public bool IsRuning { get; set; }
            //引擎控制器
            public bstcef.EngineControl engine_control { get; set; }
            //输入参数 json格式
            public JObject jsnInputParams { get; set; }
            //链接采集
            public Action<List<JdLinkModel>> actShowLst链接采集 { get; set; }             
            //进度条
            public Action<int, int> actProgressBarValue { get; set; }
            //记录日志
            public Action<string, System.Drawing.Color> actLog { get; set; }
        }

        #region 属性

        /// <summary>
        /// Starts with null engine, parameters and callbacks and with IsRuning false. If IsRuning
        /// is left false, keyword collection stops after its first round.
        /// </summary>
        public SCrossPageData CrossPageData { get; set; } = new SCrossPageData();

        private int _PageNo;

        private int _CountTotalLink;

        /// <summary>
        /// Used to set the jd.com cookies before loading. It must be assigned before
        /// ResetSerializer or DoDollectByDirectAsync runs, or the call throws.
        /// </summary>
        private bstcef.KeywordCapRequestHandler EventHandler; //事件处理者

        #endregion
        #region 方法

        /// <summary>
        /// 采集任务
        /// </summary>
        public async Task DoDollectByKeywordAsync()
        {
            // Expects dat.keyword to be a string array. This line is outside the try, so a missing
            // or malformed token throws to the caller.
            var lstStrKeyword = CrossPageData.jsnInputParams.SelectToken("dat.keyword").ToObject<List<string>>();
            foreach (string strKeyword in lstStrKeyword)  
            {
                int i=0;                
                // Each keyword gets up to 50 rounds, and each round reloads the search page and
                // collects it again. For example, 3 keywords with the task left running give 150
                // rounds.
                while (i < 50) //边界控制，防止页面异常引发死循环
                {     
                    try
                    {                      
                        // An error from loading or collecting is logged and the loop moves on to
                        // the next round instead of ending the keyword.
                        await ResetSerializer(strKeyword);
                        await DoCollectAsync(); //执行采集                     
                    }
                    catch (Exception ex)
                    {
                        var info = "DoDollectByKeywordAsync：" + ex.Message;
                        LogHelper.Error(info);
                        CommHelper.AddMsg(CrossPageData.actLog, info, JdSkuXmlHelper.GetLogColorError());
                    }
                    finally
                    {
                        // The delay is in finally, so it also follows a failed round.
                        await Task.Delay(Conf.Common.延迟毫秒CommDelay);
                    }
                    // A stop ends the current keyword and, below, the keywords still in the list.
                    if (!CrossPageData.IsRuning) break; //如果提前停止了
                    i++;
                }                               
                // Leaves the keyword list as well, so keywords not yet reached are skipped.
                if (!CrossPageData.IsRuning) break;
            }
        }
        /// <summary>
        /// 准备采集
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <returns></returns>
        private async Task ResetSerializer(string strKeyword)
        {
            //重置页码
            StartSerializer(1);
            //设置cookie
            EventHandler.SetCookies("https://*.jd.com", BrushHelper.ParseCookieString(Conf.KeywordCap.CookieStr));
            //打开关键词的搜索页
            await this.CrossPageData.engine_control.LoadUrlAsync(SearchUrl(strKeyword));
        }
        /// <summary>
        /// 采集任务
        /// </summary>
        public async Task DoDollectByDirectAsync(bool isinstance = false)
        {
            #region 准备工作

            //重置页码
            StartSerializer(1);

            //设置cookie
            EventHandler.SetCookies("https://*.jd.com", BrushHelper.ParseCookieString(Conf.KeywordCap.CookieStr));
            #endregion

            // The result is ignored. No URL is loaded here, so the page collected is whatever the
            // engine already has open.
            var b = await DoCollectAsync(); //采集完成
            
        }
        /// <summary>
        /// webkit 初始化完毕等待 开始采集
        /// </summary>
        private void StartSerializer(int referencecount, string cfg = "")
        {
            // Only "attr" clears the shown list and resets the progress bar. The callers in this
            // class pass no cfg, so for them this does nothing.
            if (cfg == "attr")
            {
                //清空当前页面的数据
                this.CrossPageData.actShowLst链接采集(new List<JdLinkModel>());
                this.CrossPageData.actProgressBarValue(0, 0);
            }
        }
        /// <summary>
        /// Returns false for "keyword" and "direct" and true for any other value, null included.
        /// </summary>
        public bool IsDrop_Count_Enough(string task) 
        {
            if (task == "keyword") 
            {
                return false;
            }

            if (task == "direct")
            {
                return false;
            }            

            return true;
        }
        /// <summary>
        /// 采集
        /// </summary>
        /// <returns></returns>
        public async Task<bool> DoCollectAsync()
        {
            string strLog = $"【商品链接采集】-[DoCollectAsync] [...]";
            CommHelper.AddMsg(CrossPageData.actLog, strLog, JdSkuXmlHelper.GetLogColorInfo());

            // Returns success without loading anything when the random draw is at or below the
            // skip rate. For example, a rate of 0.2 and a draw of 0.15 skip this round.
            if (CommHelper.GetRandomDouble() <= JdSkuXmlHelper.GetSkipHttpChanceRate()) //跳过chance几率
            {
                return true;
            }

            // An empty config means the engine's current Executing_Url is reloaded rather than the
            // fixed URL.
            var result = await this._CollectOneKeywordAsync("");
            if (result == false) return false;
            return true;
        }
        /// <summary>
        /// 采集一个关键词
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public async Task<bool> _CollectOneKeywordAsync(string config) 
        {
            #region 获取参数 填充js交互模板   
           
            //目标URL
            var strUrl = "https://search.jd.com/Search?keyword=%E8%83%8C%E5%8C%85&pvid=043d462fd5b9415097f669ffe03c6acf";
            // The fixed search URL is used only when config is "attr".
            if (config != "attr") 
            {
                strUrl = this.CrossPageData.engine_control.Executing_Url;
            }                    

            //发送请求
            var strBodyhHtml = await this.CrossPageData.engine_control.LoadUrlAsync(strUrl, timeout: 1000 * 20);//等待最多 20秒 

            // If the load returns no HTML, the engine's current page source is used instead.
            if (string.IsNullOrEmpty(strBodyhHtml)) 
            {
                strBodyhHtml = this.CrossPageData.engine_control.GetSourceHtml();
            }
            // If the engine ended on a different URL than the one requested, it returns false
            // without parsing.
            if (CrossPageData.engine_control.Executing_Url != strUrl) return false;

            #endregion

            await Task.Delay(100);

            // FillSerializer catches its own errors, so true is returned even when no links were
            // parsed.
            FillSerializer(strBodyhHtml);

            return true;
        }

        /// <summary>
        /// 设置数据库更新事务
        /// </summary>
        /// <param name="res"></param>
        private void UpdateSerializer(string res)
        {
            try
            {
                // Blank input is ignored without logging.
                if (!string.IsNullOrWhiteSpace(res))
                {                    
                    List<ProductData> productlist = new List<ProductData>();
                    // JSON nulls are skipped, so the matching properties keep their defaults.
                    JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                    var result = JsonConvert.DeserializeObject<Root>(res, settings);

                    Console.WriteLine("取得SKU数据列表: " + result.skulist.Count);
                    #region 填表
                    // Each SKU becomes one row that shares result.id as productid. A null skulist
                    // throws here and is logged by the catch below.
                    foreach (var sdata in result.skulist)
                    {
                        var model = new ProductData();
                        
                        model.productid = result.id;                        
                            
                        model.sku = sdata.skuid;
                     
                        productlist.Add(model);
                
                    }
                    #endregion
                    // The whole list is written in one bulk copy. A failure is only logged, never
                    // rethrown.
                    JdDB.Data.ProductData.ProductDataBulkCopy(productlist);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
            }

        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="i"></param>
        private void FillSerializer(string i)
        {
            // Empty HTML returns silently, with no log entry.
            if (string.IsNullOrEmpty(i)) return;

            try
            {
                //解析并 保存信息
                var lstJdLinkModel = CarveSerializer(i);
                if (lstJdLinkModel.Count > 0)
                {
                    //数据传递到前端
                    this.CrossPageData.actShowLst链接采集(lstJdLinkModel);
                }
                else
                {
                    // Throwing sends an empty parse into the catch, so it is logged as an error
                    // and NotifyAsyncParseMsg is raised.
                    throw new Exception("查找不到任何链接");
                }
                #region 记录日志 Log
                string strLog = $"【商品链接采集】-[ParseLinks] [{lstJdLinkModel.Count} 条]";
                CommHelper.AddMsg(CrossPageData.actLog, strLog, JdSkuXmlHelper.GetLogColorInfo());

                // The logged page number is the dat.begpage input value, not a counter kept by the
                // loop.
                strLog = $"【商品链接采集】-[页号] [{CrossPageData.jsnInputParams.SelectToken("dat.begpage")}]";
                CommHelper.AddMsg(CrossPageData.actLog, strLog, JdSkuXmlHelper.GetLogColorInfo());
                #endregion
            }
            catch (Exception ex)
            {
                #region 日志
                string strLog = $"【商品链接采集】-[FillSerializer] [{ex.Message}]";
                CommHelper.AddMsg(CrossPageData.actLog, strLog, JdSkuXmlHelper.GetLogColorError());
                LogHelper.Error(ex.Message);
                // The null-conditional call tolerates having no subscribers. The sender is passed
                // as null.
                NotifyAsyncParseMsg?.Invoke(null, strLog);
                #endregion
            }
        }

        /// <summary>
        /// 采集数据
        /// </summary>
        private void ListSerializer()
        {
            try
            {
                // Returns quietly when no engine is set, and exceptions from reading the source
                // are only logged.
                if (this.CrossPageData.engine_control == null) return;
                string strHeadHtml = this.CrossPageData.engine_control.GetSourceHtml();

                if (string.IsNullOrWhiteSpace(strHeadHtml))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        #endregion

    }
}
