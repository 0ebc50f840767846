/*
 * Resizes a FlowLayoutPanel to fit its children whenever one is added or removed. The height
 * becomes the sum of the child heights and the width becomes that of the widest child.
 * BetterSupportScroll wires both events, and ListModel and VerifyModel run the same calculation
 * through dynamic dispatch.
 */
using System.Windows.Forms;
using System.Drawing;

namespace dalmetia
{
    public static class FlowLayoutPanelExtensions
    {
        // 自動サイズ調整
        public static void BetterSupportScroll(this FlowLayoutPanel fp)
        {
            // Each call attaches another pair of handlers, so calling it twice runs the resize
            // twice per change.
            fp.ControlAdded += ((sender, e) =>
            {
                ListModel(e.Control, fp);

            });
            fp.ControlRemoved +=((sender, e) =>
            {
                VerifyModel(e.Control, fp);
            });
        }
        /// <summary>
        /// 釣り合いを取る Max方式
        /// </summary>
        private static void ListModel(dynamic last, dynamic cfg)
        {
            //初期化
            cfg.Height = default(int);

            //MaxHeight > MaxWidth
            if (cfg.Controls.Count > 1)
            {
                // Height was reset to 0 above so the loop can add each child's height into it. For
                // example, children of 100x20 and 150x30 give a panel of 150x50.
                int max = cfg.Controls[0].Size.Width;   //最大子幅 
                int topw = cfg.Controls[0].Size.Width; 

                foreach (Control item in cfg.Controls)
                {
                    cfg.Height += item.Height; //子コントロールの高さを設定する 
                    int orderw= item.Size.Width;   //Width幅

            
                   if(orderw > topw)
                   {
                        topw = orderw;
                        max = item.Size.Width;
                    }
                }
                cfg.Size = new Size(max, cfg.Height); //親コントロールの高さと幅を調整
            }
            else if(cfg.Controls.Count == 1)
            {
                // A single child sets the panel to that child's exact size.
                cfg.Height = cfg.Controls[0].Height;
                cfg.Size = new Size(cfg.Controls[0].Width, cfg.Controls[0].Height);
            }
            else
            {
                // With no children, the height stays 0 from the reset and the width is unchanged.
                return;
            }
        }

        /// <summary>
        /// Same calculation as ListModel, run when a control is removed.
        /// </summary>
        private static void VerifyModel(dynamic instance, dynamic vis)
        {
            //初期化
            vis.Height = default(int);

            //MaxHeight > MaxWidth
            if (vis.Controls.Count > 1)
            {
                int max = vis.Controls[0].Size.Width;   //最大子幅 
                int topw = vis.Controls[0].Size.Width;

                foreach (Control item in vis.Controls)
                {
                    vis.Height += item.Height; //子コントロールの高さを設定する 
                    int orderw = item.Size.Width;   //Width幅


                    if (orderw > topw)
                    {
                        topw = orderw;
                        max = item.Size.Width;
                    }
                }
                vis.Size = new Size(max, vis.Height); //親コントロールの高さと幅を調整
            }
            else if(vis.Controls.Count == 1)
            {
                vis.Height = vis.Controls[0].Height;
                vis.Size = new Size(vis.Controls[0].Width, vis.Controls[0].Height);
            }
            else
            {
                return;
            }
        }

        public static void ResetBestHeight(this FlowLayoutPanel param, int idxcol = 20)
        {
            // Sets the height to 1 regardless of the children. When BetterSupportScroll is wired,
            // the next add or remove recomputes it.
            param.Height = 1;
        }
    }
}
