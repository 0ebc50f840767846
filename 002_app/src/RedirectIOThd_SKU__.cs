/*
 * Drains a concurrent queue of SKU models one at a time, passing each to JdSkuBLL.GetSku from a
 * single async loop. Any thread may enqueue, but Start must run, and log in successfully, before
 * anything is drained.
 */
using DataCollect.CCL;
using DataCollect.Helper;
using DataCollect.Models;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Model.History;
using HtmlAgilityPack;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
    public class RedirectIOThd_SKU采集
    {
        static ConcurrentQueue<JdSkuModel> _ResData = new ConcurrentQueue<JdSkuModel>();


        public static bool IsRunning { get; set; }


        public static void PushData(JdSkuModel instance) => _ResData.Enqueue(instance);
        public static void PushDataList(List<JdSkuModel> spec)
        {
            // A null list is ignored, and the items keep their order in the queue.
            if (spec != null) spec.ForEach(PushData);
        }

        public static async void Start()
        {
            var bll = new JdSkuBLL();
            // If the login fails, the loop never starts and IsRunning keeps its old value.
            var rt =await bll.LoginAccount();
            if (!rt)
            {
                MessageBox.Show("请先到京东首页登录帐号再开启本任务！");
                return;
            }

            IsRunning = true;
            while (true)
            {
                // Clearing IsRunning pauses the loop, which then checks every 900 ms, while queued
                // items wait.
                if (!IsRunning) { await Task.Delay(900); continue; }

                if (_ResData.TryDequeue(out var ret))
                {
                    var params_ = ret.NO;
                    try
                    {
                        // Only the model's NO is passed, and each shop reported as new goes to a
                        // fresh RedirectIOThd_ShopAdd.
                        await bll.GetSku(-1, params_, null, (s, isnew) =>
                        {
                            if (isnew)
                            {
                                new RedirectIOThd_ShopAdd().PushData(s.JM_SHOP);
                            }
                        });
                    }
                    catch (Exception e)
                    {
                        // A failed item is dropped after logging, so the loop keeps running.
                        Logger.Error(e.Message);
                    }
                }
                else await Task.Delay(9);
            }
        }
    }
}
