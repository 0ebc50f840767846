/*
 * Extends TileView with a click hit-test helper and a way to reset column filters.
 */
using System;
using Newtonsoft.Json;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using System.Windows;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraRichEdit.Import.Doc;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace dalmetia
{
    public static class TileView_Extensions
    {
        /// <summary>
        /// 点击项捕获，若返回true将触发此事件，返回false则不触发此事件。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="p"></param>
        /// <param name="Act"></param>
        /// <returns></returns>
        public static bool ItemClickEx(this TileView value, System.Drawing.Point p, Func<int, int, TileViewHitInfo, bool> Act)
        {
            // CalcHitInfo maps the point to the tile element under it. Act receives the group id,
            // the item id and the full hit info, and its bool is returned to the caller unchanged.
            TileViewHitInfo info = value.CalcHitInfo(p);
            return Act(info.Group.GroupId, info.Item.Id, info);
        }

        /// <summary>
        /// 清除搜索框遗留的字符
        /// </summary>
        /// <param name="view"></param>
        /// <param name="iscust">是否是客户端(true:客户端，false:采购单位平台端)</param>
        /// <returns></returns>
        public static void ClearSession(this TileView view, bool iscust)
        {
            // Removes the filter conditions on all of the view's columns, so rows hidden by them
            // appear again.
            view.ClearColumnsFilter();
        }
    }
}
