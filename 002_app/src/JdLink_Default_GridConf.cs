/*
 * Keeps one shared grid-column configuration, saved as JSON files, and builds from it the option
 * array that sets up a grid view. GetNewInstance picks a configuration class by type and by an ord
 * of "list" or anything else. It fetches the shared object through GetRef and runs InitConf on it.
 * InitConf loads the column list through LoadCustomConf and then fills JArrGridConf from embedded
 * templates. LoadCustomConf must run before any field query, because those queries read
 * m_CurrentConf. Column edits go to _ColumnConf and reach the files only through
 * SaveCustomConfAsync.
 */
using bstcef;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace app
{
    /// <summary>
    /// Callers normally reach this class through GetRef, which keeps one shared object in
    /// m_Instance; GetRef also uses the public constructor to start that object.
    /// </summary>
    public class JdLink_Default_GridConf : dalmetia.IGridConfBase
    {
        /// <summary>
        /// The column entries as read from, or written to, the file named after _ConfName with a
        /// .json suffix; UpdateColumnWidthByUser edits this list in place.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray _ColumnConf;
        /// <summary>
        /// A second array, read from and written to the _json.json file; it becomes an empty array
        /// when no file supplies one.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray m_DicGridConf;
        /// <summary>
        /// The base name for every configuration file; only InitConf sets it.
        /// </summary>
        private string _ConfName;
        /// <summary>
        /// A deep copy of _ColumnConf, taken at the end of each successful LoadCustomConf; the
        /// field lists, ResList and REP read it, so they throw until a load has run.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray m_CurrentConf;
        /// <summary>
        /// The type the shared object was last set to; GetRef compares against it to decide whether
        /// to switch.
        /// </summary>
        private System.Type m_ConfType;
        private static JdLink_Default_GridConf m_Instance = null;
        /// <summary>
        /// Only GetRef takes this lock; the other members run without it.
        /// </summary>
        private static object m_SyncRoot = new object();

        public JdLink_Default_GridConf() { }

        /// <summary>
        /// Runs under m_SyncRoot. A matching type returns the shared instance. A different type
        /// first saves and re-initialises the shared one, and switches it to the new type only if
        /// both steps return true; otherwise it gives null. The first call creates it.
        /// </summary>
        public static JdLink_Default_GridConf GetRef(System.Type ident)
        {
            lock (m_SyncRoot)
            {
                if (m_Instance != null)
                {
                    if (ident == m_Instance.m_ConfType)
                    {
                        return m_Instance;
                    }
                    else
                    {
                        // The save runs first. An IO failure escapes as an AggregateException, the
                        // type stays unchanged, and the lock is still released. Even when InitConf
                        // answers false, it has already replaced PageId, _ConfName and
                        // JArrGridConf.
                        if (m_Instance.SaveCustomConfAsync().Result
                            && m_Instance.InitConf().Result
                            )
                        {
                            // After InitConf, SetConfType loads the columns again unless the new
                            // type is JdLinkCustom.
                            m_Instance.SetConfType(ident);
                            return m_Instance;
                        }
                    }

                    return null;
                }
                else
                {
                    // The new object only carries the call: SetConfType stores a different fresh
                    // object in m_Instance and loads its columns, so m_Instance is what comes
                    // back. No InitConf runs on this path.
                    new JdLink_Default_GridConf().SetConfType(ident);
                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// Example: typeof(Conf.Jd.JdSkuGridConf) with ord "list" goes to
        /// JdSku_list_GridConf.GetRef. Any other ord, including null, takes the Default class of
        /// the same pair. A type outside the fourteen branches falls back to this class's GetRef
        /// and skips InitConf.
        /// </summary>
        public static JdLink_Default_GridConf GetNewInstance(System.Type config, string ord)
        {
            JdLink_Default_GridConf jd;
            // The type comparison is exact equality, so a derived type matches no branch.
            if (config == typeof(Conf.Jd.JdLinkGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = JdLink_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = JdLink_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Jd.JdSkuGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = JdSku_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = JdSku_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Stock.RefGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Ref_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Ref_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Cf.PlanGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Plan_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Plan_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Jd.JdMonGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = JdMon_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = JdMon_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Cf.BrowHisGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = BrowHis_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = BrowHis_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Cf.SpecGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Spec_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Spec_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Stock.AttachConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Attach_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Attach_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Cf.ImageGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Image_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Image_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Stock.FileGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = File_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = File_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Graph.ChartGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Chart_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Chart_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Graph.GraphGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = Graph_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = Graph_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Jd.JdBJGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = JdBJ_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = JdBJ_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else if (config == typeof(Conf.Cf.BJGridConf))
            {
                switch (ord)
                {
                    case "list":
                        jd = BJ_list_GridConf.GetRef(config);
                        break;
                    default:
                        jd = BJ_Default_GridConf.GetRef(config);
                        break;
                }
            }
            else
                return JdLink_Default_GridConf.GetRef(config);
            // InitConf contains no await, so .Result returns at once; as in GetRef, a failure
            // surfaces here as an AggregateException and a false result gives null.
            return jd.InitConf().Result ? jd : null;
        }


        /// <summary>
        /// Every InitConf gives this a fresh value, which is substituted for {*} in the view
        /// template.
        /// </summary>
        public string PageId { get; set; }
        /// <summary> 列配置文件所在的文件夹 </summary>
        public string FullFilePath { get; set; } = DataCollect.Conf.ConfigHelper.filePath_Default_GridConf;
        /// <summary> 非固定列的预设宽度：展示列宽度的平均 </summary>
        public int ResList => (int)m_CurrentConf.Cast<JObject>().Where(x => Ext.BitState.CheckBit((int)(x["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_字段_在表格中显示)).Select(x => (int)x["FrozXw"]).DefaultIfEmpty(0).Average();
        /// <summary> 每个展示列一位 </summary>
        public int REP => (1 << GetShownFieldList().Count) - 1;
        /// <summary>
        /// InitConf fills this with eight entries in order: four widget option entries, the compose
        /// object, an empty array, the filled view template, and its unaltered twin.
        /// </summary>
        public JArray JArrGridConf { get; set; }
        //---------------------------------------------------------------------------------------------------
        private string GetConfName() => _ConfName;
        //---------------------------------------------------------------------------------------------------
        public JArray ResumeConf() => m_CurrentConf;
        //---------------------------------------------------------------------------------------------------
        public async void LoadCustomConf()
        {
            // Marked async but contains no await, so it runs to completion before returning. Any
            // exception is logged rather than thrown; fields already assigned keep their new
            // values and the rest stay as they were.
            try
            {
                // With _ConfName set to jd_link_default, this reads jd_link_default.json inside
                // FullFilePath.
                var cfg_path1 = FullFilePath + @"\" + _ConfName + ".json";
                if (System.IO.File.Exists(cfg_path1))
                {
                    string mlt_line = System.IO.File.ReadAllText(cfg_path1);
                    if (!string.IsNullOrEmpty(mlt_line))
                    {
                        JArray jarr = JArray.Parse(mlt_line);
                        this._ColumnConf = jarr;
                    }
                }

                // A missing or empty file leaves _ColumnConf as it was, so a list from an earlier
                // call survives. The thirteen built-in columns apply only when nothing has been
                // loaded yet or the parsed array is empty. A file that fails to parse jumps to the
                // catch before this point, so neither the defaults nor m_CurrentConf get set.
                if ((_ColumnConf?.Count ?? 0) <= 0)
                    this._ColumnConf = Newtonsoft.Json.JsonConvert.DeserializeObject<JArray>(@"[
    {
        ""FrozXw"": 180,
        ""FileName"": ""Id"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""编号"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 5,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""n0"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 1,
        ""FileName"": ""Title"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""商品标题"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 540,
        ""FileName"": ""SkuId"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""sku_id"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 178,
        ""FileName"": ""href_Link"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""原始链接"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 356,
        ""FileName"": ""add_Link"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""加购物车"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 272,
        ""FileName"": ""img_Link"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""主图链接"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 69,
        ""FileName"": ""Comment"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""备注"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 5,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""n0"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 134,
        ""FileName"": ""TaskDescr"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""任务"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 1,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""yyyy-MM-dd HH:mm:ss"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 94,
        ""FileName"": ""Marked"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""标记"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 115,
        ""FileName"": ""Qty"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""数量"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 5,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""n0"",
        ""ColumnLoadState"": 2,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 97,
        ""FileName"": ""Cost"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""进价"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 7,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""c"",
        ""ColumnLoadState"": 0,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 93,
        ""FileName"": ""Cost2"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""零售"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 7,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""c"",
        ""ColumnLoadState"": 0,
        ""ColumnSizingMode"": 1
    },
    {
        ""FrozXw"": 251,
        ""FileName"": ""Title2"",
        ""CaptionCount"": 1,
        ""CaptionFormatValue"": ""重复商品"",
        ""CaptionFormatKind"": 0,
        ""FormatFormatKind"": 0,
        ""FormatFormatFlag"": 1,
        ""FormatFormatShowKbs"": 1,
        ""FormatFormatValue"": ""D"",
        ""ColumnLoadState"": 0,
        ""ColumnSizingMode"": 1
    }
]");


                var cfg_path = FullFilePath + @"\" + _ConfName + "_json.json";

                if (System.IO.File.Exists(cfg_path))
                {
                    string mlt_line = System.IO.File.ReadAllText(cfg_path);
                    if (!string.IsNullOrEmpty(mlt_line))
                    {
                        JArray ja = JArray.Parse(mlt_line);
                        this.m_DicGridConf = ja;
                    }
                }

                // As with the column list, an array from an earlier call is kept when the file is
                // absent or empty.
                if (m_DicGridConf == null)
                {
                    this.m_DicGridConf = new JArray();
                }
                // Deep copy, so later edits to _ColumnConf, such as those from
                // UpdateColumnWidthByUser, reach the field lists only after another load. When the
                // file exists, that load rereads it and replaces any edits not yet saved.
                this.m_CurrentConf = (JArray)this._ColumnConf.DeepClone();
            }
            catch (Exception ex)
            {
                // Callers get no signal of the failure; m_CurrentConf keeps its earlier value,
                // since this copy is the last step.
                NLogger.Error("读取配置：" + ex.ToString());
            }
        }
        // 保存配置 
        public async System.Threading.Tasks.Task<bool> SaveCustomConfAsync()
        {
            // There is no await inside, so the Task is already complete on return and GetRef can
            // read Result at once. It answers true or throws, for example on an IO error or when
            // no column list has been loaded yet.
            var cfg_path = FullFilePath;
            if (!System.IO.Directory.Exists(cfg_path))           // 判断是否存在
            {
                System.IO.Directory.CreateDirectory(cfg_path);
            }
            // Writes to the same two names that LoadCustomConf reads, so a save followed by a load
            // round-trips both arrays.
            var cfg_f1 = cfg_path + @"\" + GetConfName() + ".json";
            var ws_cont = _ColumnConf.ToString();
            System.IO.File.WriteAllText(cfg_f1, ws_cont, System.Text.Encoding.UTF8);
            var cfg_f2 = cfg_path + @"\" + GetConfName() + "_json.json";
            var o_cont = Newtonsoft.Json.JsonConvert.SerializeObject(m_DicGridConf);
            System.IO.File.WriteAllText(cfg_f2, o_cont, System.Text.Encoding.UTF8);

            return true;
        }
        // 更新自定义配置列项  
        public bool UpdateColumnWidthByUser(string last, int cont_min)
        {
            // last holds fields split on CHAR_SPLIT2: part 1 FileName, 2 FrozXw, 3 caption, 4
            // format kind, 7 sizing mode, 8 format value, 9 format flag, 10 FormatFormatShowKbs,
            // 12 flag bits. Parts 3, 8, 9 and 12 are read without a length check, so input with
            // fewer than 13 parts throws after some fields are already written. Non-numeric
            // numeric parts throw FormatException.
            var x = last.Split(new char[] { dalmetia.WidgetComponentConst.CHAR_SPLIT2 });
            NLogger.Debug("保存列：" + " 用户：" + last);

            // The entry is the column whose FileName is part 1.
            var jo = this._ColumnConf.FirstOrDefault(c => (string)c["FileName"] == x[1]) as JObject;
            // If no column has that FileName, nothing is changed and the method answers false.
            if (jo == null)
                return false;
            // cont_min is stored as the column's OrderIndex.
            jo["OrderIndex"] = cont_min;
            jo["FileName"] = x[1];
            jo["CaptionCount"] = dalmetia.WidgetComponentConst.INT_MAXREPEAT;
            jo["CaptionFormatKind"] = -1;
            // An empty part 3 or 8 stores null rather than an empty string.
            jo["CaptionFormatValue"] = string.IsNullOrEmpty(x[3]) ? null : x[3];
            // Missing optional parts fall back to -1 here and to 1 for FormatFormatShowKbs below.
            jo["FormatFormatKind"] = x.Length > 4 ? int.Parse(x[4]) : -1;
            jo["FormatFormatFlag"] = int.Parse(x[9]);
            jo["FormatFormatShowKbs"] = x.Length > 10 ? int.Parse(x[10]) : 1;
            jo["FormatFormatValue"] = string.IsNullOrEmpty(x[8]) ? null : x[8];
            jo["FrozXw"] = 0;
            jo["FrozXw"] = int.Parse(x[2]);
            // The six SetBit calls chain: each reads the ColumnLoadState the previous call stored
            // and adds one flag tested on the number in part 12. The entry must already hold
            // ColumnLoadState for the first cast to work.
            jo["ColumnLoadState"] = Ext.BitState.SetBit((int)jo["ColumnLoadState"], (int)dalmetia.GridConfConst.DMASK_字段_header2, Ext.BitState.CheckBit(int.Parse(x[12]), dalmetia.GridConfConst.MASK_字段_在表格中显示));
            jo["ColumnLoadState"] = Ext.BitState.SetBit((int)jo["ColumnLoadState"], (int)dalmetia.GridConfConst.REMASK_字段_允许排序_FltOrd, Ext.BitState.CheckBit(int.Parse(x[12]), dalmetia.GridConfConst.MASK_字段_允许排序));
            jo["ColumnLoadState"] = Ext.BitState.SetBit((int)jo["ColumnLoadState"], (int)dalmetia.GridConfConst.DMASK_字段_allowEdit, Ext.BitState.CheckBit(int.Parse(x[12]), dalmetia.GridConfConst.MASK_字段_允许用户改变位置));
            jo["ColumnLoadState"] = Ext.BitState.SetBit((int)jo["ColumnLoadState"], (int)dalmetia.GridConfConst.DMASK_字段_fixedWidth, Ext.BitState.CheckBit(int.Parse(x[12]), dalmetia.GridConfConst.MASK_字段_不可调节宽度));
            jo["ColumnLoadState"] = Ext.BitState.SetBit((int)jo["ColumnLoadState"], (int)dalmetia.GridConfConst.DMASK_字段_showInCustomizationForm, Ext.BitState.CheckBit(int.Parse(x[12]), dalmetia.GridConfConst.MASK_字段_不允许用户控制位置));
            jo["ColumnLoadState"] = Ext.BitState.SetBit((int)jo["ColumnLoadState"], (int)dalmetia.GridConfConst.REMASK_字段_权限_限制, Ext.BitState.CheckBit(int.Parse(x[12]), dalmetia.GridConfConst.MASK_字段_权限_限制));
            jo["ColumnSizingMode"] = int.Parse(x[7]);
            // Changes stay in memory until SaveCustomConfAsync writes them.
            return true;
        }
        // 获取配置版本
        public decimal GetConfVersion()
        {
            try
            {
                // Takes the largest ColumnLoadState among the columns; states 2, 2 and 0 give 2.
                // With no list or an empty list, the catch logs and returns 0.
                return _ColumnConf.ToList().Max(x => (int)((JObject)x)["ColumnLoadState"]);
            }
            catch (System.Exception ex)
            {
                NLogger.Error(ex.ToString());
                return 0;
            }
        }

        // 获取自定义列项-展示列  
        public List<string> GetShownFieldList() =>
            m_CurrentConf.Cast<JObject>()
                            .Where(x => Ext.BitState.CheckBit((int)(x["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_字段_在表格中显示))
                            .Select(x => x["FileName"].ToString())
                            .ToList();
        // 获取自定义列项-全部列 
        public List<string> GetAllFieldList() =>
            m_CurrentConf.Cast<JObject>()
                            .Select(x => x["FileName"].ToString())
                            .ToList();
        // 获取自定义列项-全部列  
        public JObject GetAllFieldJson() =>
            new JObject(m_CurrentConf.Cast<JObject>().Select(x => new JProperty(x["FileName"].ToString(), x)).ToList());
        //---------------------------------------------------------------------------------------------------
        private System.Type GetConfType() => m_ConfType;
        //---------------------------------------------------------------------------------------------------
        private void SetConfType(System.Type asset)
        {
            // Acts on the static m_Instance, not on this object. When none exists, it creates one
            // carrying the type and calls itself once more so that the first branch runs.
            if (m_Instance != null)
            {
                // JdLinkCustom only records the type; every other type also reloads the columns.
                if (asset == typeof(Conf.DataGridViewCustom.JdLinkCustom))
                {
                    m_Instance.m_ConfType = asset;
                    return;
                }
                m_Instance.m_ConfType = asset;
                m_Instance.LoadCustomConf();
            }
            else
            {
                JdLink_Default_GridConf.m_Instance = new JdLink_Default_GridConf()
                {
                    m_ConfType = asset
                };
                m_Instance.SetConfType(asset);
            }
        }
        /// <summary>
        /// Each call replaces PageId, _ConfName and JArrGridConf, so a failed call still leaves
        /// them changed. It answers false only when the column list is empty after loading;
        /// template or file errors come out through the returned task instead.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> InitConf()
        {
            // 初始属性   
            this.PageId = Ext.BitState.MakeIdForPageCode();

            // The first-choice name; it decides which compose file is looked for.
            this._ConfName = "鸥迹链接";

            this.JArrGridConf = new Newtonsoft.Json.Linq.JArray();

            this.JArrGridConf.Add(dalmetia.WidgetComponentConst.CompositeOpt);
            this.JArrGridConf.Add(dalmetia.WidgetComponentConst.AlterFilterVisualOpt);
            // Unlike the other three entries, OrdFilterVisualOpt is added as its serialized JSON
            // string.
            this.JArrGridConf.Add(Newtonsoft.Json.JsonConvert.SerializeObject(dalmetia.WidgetComponentConst.OrdFilterVisualOpt));
            this.JArrGridConf.Add(dalmetia.WidgetComponentConst.CustomerFilterVisualOpt);
            JObject o_compose;

            var cfg_path = FullFilePath;
            var cfg_f2 = cfg_path + @"\" + GetConfName() + "_compose.json";  // 配置文件唯一 基于 dockpanel 名称
            // Without a saved compose file, the name switches to jd_link_default and stays that
            // way. That also changes the files LoadCustomConf and SaveCustomConfAsync read and
            // write.
            if (System.IO.File.Exists(cfg_f2) == false)             // 默认配置 只读
            {
                this._ConfName = "jd_link_default";

                // Both lists hold every FileName, so the columns are loaded (under the new name) first.
                this.LoadCustomConf();
                // Both lists are serialized before substitution, so the template receives JSON
                // arrays of names, such as ["Id","Title",...] for the defaults.
                var jArr1 = JsonConvert.SerializeObject(_ColumnConf.Where(x => true).Select(x => x["FileName"]).ToList());  // 展示列 属性列表
                var jArr2 = JsonConvert.SerializeObject(_ColumnConf.Select(x => x["FileName"]).ToList());                  // 字段列 属性列表
                // The {#2} placeholder is replaced by an empty string.
                var jArr3 = "";

                // The template text must still parse as one JSON object after the three
                // replacements.
                var of1 = Encoding.UTF8.GetString(JdSkuApp.Properties.Resources.DefaultComposeTemplate);

                of1 = of1.Replace("{#0}", jArr1)
                         .Replace("{#1}", jArr2)
                         .Replace("{#2}", jArr3);

                o_compose = JObject.Parse(of1);
            }
            else
                o_compose = JObject.Parse(System.IO.File.ReadAllText(cfg_f2));

            // The compose object takes index 4; the empty array follows at index 5.
            this.JArrGridConf.Add(o_compose);
            this.JArrGridConf.Add(new Newtonsoft.Json.Linq.JArray());
            // false: 当未成功加载自定义配置或配置文件不存在时 会回退到默认配置
            this.LoadCustomConf();

            // The list is empty only when loading failed before any list was set, such as an
            // unparsable column file with no earlier list. On the default path that case throws at
            // the name lists above instead. JArrGridConf then holds six entries.
            if ((_ColumnConf?.Count ?? 0) <= 0)
            {
                System.Console.WriteLine("-??##: " + _ColumnConf?.ToString());
                return false;
            }

            // The keys of o_descr are shown FileNames. Its count fills both {cont#} and {cont##},
            // and its compact text fills {xinShuXing#}.
            var o_descr = new JObject();

            // 非展示列 不添加搜索列
            foreach (var x in this.GetShownFieldList())
            {
                // Every descriptor starts as {"columnData": name}.
                var o = new JObject()
                {
                    }; o["columnData"] = x;

                if ("T".Equals(x.Substring(x.Length - 1, 1)) && "入账时间".Equals(this.GetAllFieldJson()[x]["CaptionFormatValue"]))
                {
                    o_descr.Add(x, o);
                }
                else
                {
                    // Each search option whose bit CheckBit reports clear in ColumnLoadState adds
                    // its key as false; options that pass add nothing.
                    if (Ext.BitState.CheckBit((int)(this.GetAllFieldJson()[x]["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_搜索便捷选项_数字) == false)
                        o["searchAutocomplete"] = false;

                    if (Ext.BitState.CheckBit((int)(this.GetAllFieldJson()[x]["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_搜索便捷选项_文本) == false)
                        o["lastPrice"] = false;

                    if (Ext.BitState.CheckBit((int)(this.GetAllFieldJson()[x]["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_搜索便捷选项_单选) == false)
                        o["mount"] = false;

                    if (Ext.BitState.CheckBit((int)(this.GetAllFieldJson()[x]["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_搜索便捷选项_下拉) == false)
                        o["salePrice"] = false;

                    // This check tests two masks combined into one.
                    if (Ext.BitState.CheckBit((int)(this.GetAllFieldJson()[x]["ColumnLoadState"] ?? 0), dalmetia.GridConfConst.MASK_搜索便捷选项_多选 | dalmetia.GridConfConst.MASK_搜索便捷选项_精确匹配) == false)
                        o["precisionSearch"] = false;
                    o_descr.Add(x, o);
                }
            }
            int o_descr_count = o_descr.Count;

            // Placeholders: {*} gets PageId, {#} the all-fields object, {cont#} and {cont##} the
            // descriptor count, and {xinShuXing#} the descriptors.
            var o_col = JObject.Parse(
                                    System.Text.Encoding.UTF8.GetString(
                                        JdSkuApp.Properties.Resources.JdLinkcomDataGridViewCustom
                                        ).Replace("{*}", this.PageId)
                                        .Replace("{#}", JsonConvert.SerializeObject(this.GetAllFieldJson()))
                                        .Replace("{cont#}", o_descr_count.ToString())
                                        .Replace("{cont##}", o_descr.Count.ToString())
                                        .Replace("{xinShuXing#}", o_descr.ToString(Newtonsoft.Json.Formatting.None))
                                    );
            // Built from the same text but never extended below, so it keeps only the template's
            // own column headers.
            JObject o_col_clone = JObject.Parse(System.Text.Encoding.UTF8.GetString(
                                        JdSkuApp.Properties.Resources.JdLinkcomDataGridViewCustom
                                    ).Replace("{*}", this.PageId)
                                    .Replace("{#}", JsonConvert.SerializeObject(this.GetAllFieldJson()))
                                    .Replace("{cont#}", o_descr_count.ToString())
                                    .Replace("{cont##}", o_descr.Count.ToString())
                                    .Replace("{xinShuXing#}", o_descr.ToString(Newtonsoft.Json.Formatting.None)));

            // Walks every column, shown or not; the thirteen default columns add thirteen entries.
            // GetAllFieldJson throws if two columns share a FileName, because a JObject cannot
            // hold one property name twice.
            foreach (var x in this.GetAllFieldJson())
            {
                JObject o1 = new JObject() {
                    { "columnData" , x.Key}
                };
                // skuTable.colHeaders must already hold at least one entry, since each new header
                // goes after the current last one; this keeps the column order.
                o_col["skuTable"]["colHeaders"].Last.AddAfterSelf(o1);
            }

            // The filled view goes to index 6 and its untouched twin to index 7.
            this.JArrGridConf.Add(o_col);
            this.JArrGridConf.Add(o_col_clone);

            return true;
        }
        //---------------------------------------------------------------------------------------------------
    }
}
