/*
 * Dialog that collects search settings (keywords, excluded keywords, price range, sort choice,
 * counts and seven check boxes), keeps them in a JSON file under the application's conf folder and
 * passes them to a caller through a callback. It also has a static helper that turns those
 * settings and a space-separated task line into a list-page URL. The constructor fills the
 * controls from the saved file. BtnOk_Click and GetConf copy the controls into a JObject keyed by
 * the constants of JdLinkSpider_ConfNameSpace, and the OK path also saves and then invokes the
 * callback. GetTargetUrl reads that same JObject shape, so the key names and the check-box
 * encoding must stay in step across all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace app
{
    /// <summary>
    /// 这里提供产生JdLinkSpider需要的json语句的功能
    /// </summary>
    public class FrmImportKeywordInput : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cached JSON of the last saved or loaded settings. LoadConf reads the file only while
        /// this is null, so after a successful load or any SaveConf the in-memory copy wins over
        /// later edits to the file.
        /// </summary>
        private string confText;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// The seven check boxes map in order to indexes 0 to 6 of the checked_options array, which
        /// GetTargetUrl reads by position, so reordering them changes which URL filters each box
        /// adds.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checked_option_1;
        private DevExpress.XtraEditors.CheckEdit checked_option_2;
        private DevExpress.XtraEditors.CheckEdit checked_option_3;
        /// <summary>
        /// Keyword holds comma-separated keywords. GetTargetUrl splits them on ',' without
        /// trimming, so everything between commas, spaces included, becomes one keyword.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit Keyword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checked_option_4;
        private DevExpress.XtraEditors.CheckEdit checked_option_5;
        private DevExpress.XtraEditors.CheckEdit checked_option_6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit MinPrice;
        private DevExpress.XtraEditors.TextEdit MaxPrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit TotalNum;
        /// <summary>
        /// SortIndex is saved both as text and as SelectedIndex, but LoadConf restores only the
        /// index, using -1 when the key is absent.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit SortIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit EveryNum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.CheckEdit checked_option_7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.MemoEdit DropKeyword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;

        public FrmImportKeywordInput()
        {
            // InitializeComponent must run before LoadConf, because LoadConf writes straight into
            // the controls it creates.
            InitializeComponent();
            this.LoadConf();
        }

        /// <summary>
        /// Holder for the callback a caller sets before OK is pressed. The callback receives the
        /// settings object and its indented JSON text.
        /// </summary>
        public class SCrossPageData
        {
            public Action<JObject, string> actParamJsn { get; set; }
        }

        /// <summary>
        /// Stays null unless the caller assigns it. In that case OK only saves the settings.
        /// </summary>
        public SCrossPageData CrossPageData { get; set; }



        /// <summary>
        /// The settings are kept by SaveConf; the form is not closed here. The callback decides
        /// what follows.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            JObject obj = new JObject();

            string urlsKey = JdLinkSpider_ConfNameSpace.sKeyword;
            string dropKey = JdLinkSpider_ConfNameSpace.sDropKeyword;
            string mindescriptor = JdLinkSpider_ConfNameSpace.sMinPrice;
            string maxdescriptor = JdLinkSpider_ConfNameSpace.sMaxPrice;
            string sSortIndex = JdLinkSpider_ConfNameSpace.sSortIndex;
            string sSortType = JdLinkSpider_ConfNameSpace.sSortType;
            string sTotalNum = JdLinkSpider_ConfNameSpace.sTotalNum;
            string sEveryNum = JdLinkSpider_ConfNameSpace.sEveryNum;



            // Each box becomes 1 or 0. For example, with only the first and fifth boxes checked
            // this serializes to [1,0,0,0,1,0,0].
            object[] checkedOpts = new object[] { checked_option_1.Checked == true ? 1 : 0
                , checked_option_2.Checked == true ? 1 : 0
                , checked_option_3.Checked == true ? 1 : 0
                , checked_option_4.Checked == true ? 1 : 0
                , checked_option_5.Checked == true ? 1 : 0
                , checked_option_6.Checked == true ? 1 : 0
                , checked_option_7.Checked == true ? 1 : 0
            };

            obj[urlsKey] = Keyword.Text;
            obj[dropKey] = DropKeyword.Text;
            obj[mindescriptor] = MinPrice.Text;
            obj[maxdescriptor] = MaxPrice.Text;
            obj[sSortType] = SortIndex.Text;
            obj[sSortIndex] = SortIndex.SelectedIndex;
            obj[sTotalNum] = TotalNum.Text;
            obj[sEveryNum] = EveryNum.Text;
            // The options are stored as a JSON string rather than a JSON array, which is why
            // LoadConf and GetTargetUrl parse this value a second time.
            obj[JdLinkSpider_ConfNameSpace.checked_options] = this.SerializeOptions(checkedOpts);

            // SaveConf runs before the callback, so the file already holds these values when the
            // caller sees them. If writing throws, the exception stops the callback from running.
            SaveConf();
            if (CrossPageData != null && CrossPageData.actParamJsn != null)
                CrossPageData.actParamJsn(obj, obj.ToString());
        }
        /// <summary>
        /// Builds the same object as BtnOk_Click without saving or calling back, so a caller can
        /// read the current settings at any time. Prices and counts stay unvalidated text, and each
        /// call returns a new JObject.
        /// </summary>
        public JObject GetConf()
        {
            JObject yr = new JObject();
            string urlsKey = JdLinkSpider_ConfNameSpace.sKeyword;
            string dropKey = JdLinkSpider_ConfNameSpace.sDropKeyword;
            string mindescriptor = JdLinkSpider_ConfNameSpace.sMinPrice;
            string maxdescriptor = JdLinkSpider_ConfNameSpace.sMaxPrice;
            string sSortIndex = JdLinkSpider_ConfNameSpace.sSortIndex;
            string sSortType = JdLinkSpider_ConfNameSpace.sSortType;
            string sTotalNum = JdLinkSpider_ConfNameSpace.sTotalNum;
            string sEveryNum = JdLinkSpider_ConfNameSpace.sEveryNum;



            object[] checkedOpts = new object[] { checked_option_1.Checked == true ? 1 : 0
                , checked_option_2.Checked == true ? 1 : 0
                , checked_option_3.Checked == true ? 1 : 0
                , checked_option_4.Checked == true ? 1 : 0
                , checked_option_5.Checked == true ? 1 : 0
                , checked_option_6.Checked == true ? 1 : 0
                , checked_option_7.Checked == true ? 1 : 0
            };

            yr[urlsKey] = Keyword.Text;
            yr[dropKey] = DropKeyword.Text;
            yr[mindescriptor] = MinPrice.Text;
            yr[maxdescriptor] = MaxPrice.Text;
            yr[sSortType] = SortIndex.Text;
            yr[sSortIndex] = SortIndex.SelectedIndex;
            yr[sTotalNum] = TotalNum.Text;
            yr[sEveryNum] = EveryNum.Text;
            yr[JdLinkSpider_ConfNameSpace.checked_options] = this.SerializeOptions(checkedOpts);
            return yr;
        }

        /// <summary>
        /// Refills the controls from confText, read from the conf file that SaveConf writes. With no
        /// file the designer values stay.
        /// </summary>
        public bool LoadConf()
        {
            string urlsKey = JdLinkSpider_ConfNameSpace.sKeyword;
            string dropKey = JdLinkSpider_ConfNameSpace.sDropKeyword;
            string mindescriptor = JdLinkSpider_ConfNameSpace.sMinPrice;
            string maxdescriptor = JdLinkSpider_ConfNameSpace.sMaxPrice;
            string sSortIndex = JdLinkSpider_ConfNameSpace.sSortIndex;
            string sTotalNum = JdLinkSpider_ConfNameSpace.sTotalNum;
            string sEveryNum = JdLinkSpider_ConfNameSpace.sEveryNum;

            string checkOpts = JdLinkSpider_ConfNameSpace.checked_options;

            if (confText == null && System.IO.File.Exists(ConfFile))
                confText = System.IO.File.ReadAllText(ConfFile);
            if (string.IsNullOrEmpty(confText))
                return true;

            // JObject.Parse throws on text that is not a JSON object, and since the constructor
            // calls this method, a broken file makes constructing the form fail.
            JObject obj = JObject.Parse(confText);

            // Casting a missing key to string yields null, so any setting absent from the file
            // passes null to that control's Text.
            Keyword.Text = (string)obj[urlsKey];
            DropKeyword.Text = (string)obj[dropKey];

            MinPrice.Text = (string)obj[mindescriptor];
            MaxPrice.Text = (string)obj[maxdescriptor];

            // A missing index leaves the combo with no selection.
            SortIndex.SelectedIndex = (int?)obj[sSortIndex] ?? -1;

            TotalNum.Text = (string)obj[sTotalNum];
            EveryNum.Text = (string)obj[sEveryNum];

            // All zeros by default, so a file without options unchecks every box. A stored array
            // needs at least seven entries, or the indexing below throws.
            int[] arry = new int[7];

            string checkedOptions = (string)obj[checkOpts];
            if (!string.IsNullOrEmpty(checkedOptions))
                arry = Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>(checkedOptions);
            checked_option_1.Checked = arry[0] == 1 ? true : false;
            checked_option_2.Checked = arry[1] == 1 ? true : false;
            checked_option_3.Checked = arry[2] == 1 ? true : false;
            checked_option_4.Checked = arry[3] == 1 ? true : false;
            checked_option_5.Checked = arry[4] == 1 ? true : false;
            checked_option_6.Checked = arry[5] == 1 ? true : false;
            checked_option_7.Checked = arry[6] == 1 ? true : false;


            return true;
        }

        /// <summary>
        /// Resolved once from the application's base directory. File.WriteAllText in SaveConf does
        /// not create folders, so the conf folder must already exist.
        /// </summary>
        public static string ConfFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "FrmImportKeywordInput.json");

        /// <summary>
        /// Writes confText and the conf file that LoadConf reads, and always returns true.
        /// </summary>
        public bool SaveConf()
        {
            string urlsKey = JdLinkSpider_ConfNameSpace.sKeyword;
            string dropKey = JdLinkSpider_ConfNameSpace.sDropKeyword;
            string mindescriptor = JdLinkSpider_ConfNameSpace.sMinPrice;
            string maxdescriptor = JdLinkSpider_ConfNameSpace.sMaxPrice;
            string sSortIndex = JdLinkSpider_ConfNameSpace.sSortIndex;
            string sSortType = JdLinkSpider_ConfNameSpace.sSortType;
            string sTotalNum = JdLinkSpider_ConfNameSpace.sTotalNum;
            string sEveryNum = JdLinkSpider_ConfNameSpace.sEveryNum;


            JObject obj = new JObject();
            obj[urlsKey] = Keyword.Text;
            obj[dropKey] = DropKeyword.Text;

            obj[mindescriptor] = MinPrice.Text;
            obj[maxdescriptor] = MaxPrice.Text;

            obj[sSortType] = SortIndex.Text;
            obj[sSortIndex] = SortIndex.SelectedIndex;

            obj[sTotalNum] = TotalNum.Text;
            obj[sEveryNum] = EveryNum.Text;

            // An int[] serializes to the same text as the object[] in BtnOk_Click, e.g.
            // [0,1,1,0,0,0,0], so both paths write one format.
            int[] optsArr = new int[7];

            optsArr[0] = checked_option_1.Checked == true ? 1 : 0;
            optsArr[1] = checked_option_2.Checked == true ? 1 : 0;
            optsArr[2] = checked_option_3.Checked == true ? 1 : 0;
            optsArr[3] = checked_option_4.Checked == true ? 1 : 0;
            optsArr[4] = checked_option_5.Checked == true ? 1 : 0;
            optsArr[5] = checked_option_6.Checked == true ? 1 : 0;
            optsArr[6] = checked_option_7.Checked == true ? 1 : 0;



            obj[JdLinkSpider_ConfNameSpace.checked_options] = this.SerializeOptions(optsArr);
            // Updating confText keeps the next LoadConf on this instance in step without rereading
            // the file.
            confText = obj.ToString();
            System.IO.File.WriteAllText(ConfFile, confText);
            return true;
        }

        /// <summary>
        /// i is split on single spaces and needs at least eight fields: category index, keyword
        /// index, start page, end page, two fields not read here, sort index and sort direction.
        /// For example "0 1 1 3 x x 3 1" builds category row 0, the second keyword, page 1 and
        /// "sort_price_asc".
        /// </summary>
        public static string GetTargetUrl(string i, JObject cont)
        {
            // Split keeps empty fields, so two spaces in a row shift every later position and
            // change which numbers are read.
            string[] arr = i.Split(new char[] { ' ' });

            int startPageNum;
            int endPageNum;

            string urlsKey = JdLinkSpider_ConfNameSpace.sKeyword;
            string mindescriptor = JdLinkSpider_ConfNameSpace.sMinPrice;
            string maxdescriptor = JdLinkSpider_ConfNameSpace.sMaxPrice;
            string checkOpts = JdLinkSpider_ConfNameSpace.checked_options;

            // Convert.ToInt32 throws on non-numeric fields, and a line with fewer than eight
            // fields throws on indexing before any URL is built.
            startPageNum = Convert.ToInt32(arr[2]);
            endPageNum = Convert.ToInt32(arr[3]);

            // cont must carry the sKeyword, sMinPrice, sMaxPrice and checked_options keys, as
            // GetConf builds them. A missing key makes ToString run on null and throw.
            string[] arr2 = cont[urlsKey].ToString().Split(',');
            List<string> keyWords = new List<string>();

            foreach (string j in arr2)
            {
                keyWords.Add(j);
            }

            // The second field picks a zero-based keyword: "phone,case" with index 1 gives "case",
            // and an index past the last keyword throws.
            string keyword = keyWords[Convert.ToInt32(arr[1])];

            string minPrice = cont[mindescriptor].ToString();
            string maxPrice = cont[maxdescriptor].ToString();

            // ToString on the stored string value returns its raw text, which is the array written
            // by SerializeOptions.
            int[] optCheckeds = (int[])Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>
                                (cont[checkOpts].ToString());

            int sortIndex = Convert.ToInt32(arr[6]);
            int sortStyle = Convert.ToInt32(arr[7]);
         


            string usl = "https://list.jd.com/list.html?cat=";

            // Each row holds three category ids and a label. The first field picks the row and
            // only the three ids reach the URL, so row 0 gives cat=9987,653,655.
            List<string[]> cat = new List<string[]>
            {
                new string[] {"9987","653","655","手机"},
                new string[] {"1319","1520","1523","男T恤"},
                new string[] {"1319","1520","7028","女T恤"},
                new string[] {"1319","1523","1529","牛仔裤"}
                };


            string[] catPram = cat[Convert.ToInt32(arr[0])];

            // Only the start page goes into the URL.
            usl += catPram[0] + "," + catPram[1] +
                    "," + catPram[2] +
                    "&page=" + startPageNum + "&sort=sort_";

            string key = "";

            // The sort name is appended to "sort_" and then followed by the direction. Index 1
            // with direction 0 gives sort_commentcount_desc, index 0 with direction 1 gives
            // sort_defaultasc, and an index outside 0 to 3 leaves just sort_ plus the direction.
            switch (sortIndex)
            {
                case 0:
                    key = "default";
                    break;
                case 1:
                    key = "commentcount_";
                    break;
                case 2:
                    key = "weight_";
                    break;
                case 3:
                    key = "price_";
                    break;
                default:
                    break;
            }
            usl += key;

            key = "";

            // A direction other than 0 or 1 adds nothing.
            switch (sortStyle)
            {
                case 0:
                    key += "desc";
                    break;
                case 1:
                    key += "asc";
                    break;
                default:
                    break;
            }

            usl += key;

            usl += "&trans=1";

            usl += "&JL=6_0_0";

            usl += "&ev=";

            // Box 1 is the system, boxes 2-4 the cores, boxes 5-7 the memory; the values of one
            // group are joined with "||".
            if (optCheckeds[0] == 1)
            {
                usl += "4_安卓" + ",";
            }

            // Skip(1).Take(3) looks only at boxes 2 to 4. In Where, k is the position in the name
            // list, so optCheckeds[1 + k] pairs each name with its box. Boxes 2 and 4 give 5_
            // followed by the first and third names joined by ||, then a comma.
            if (optCheckeds.Skip(1).Take(3).Contains(1))
            {
                usl += 5 + "_"
                        + string.Join("||", new[] { "六核", "四核", "双核" }.Where((s, k) => optCheckeds[1 + k] == 1));
                usl += ",";
            }

            // Skip(4) takes every entry from box 5 on, and the names pair with boxes 5, 6 and 7 in
            // the same way under the 6_ prefix.
            if (optCheckeds.Skip(4).Contains(1))
            {
                usl += 6 + "_"
                        + string.Join("||", new[] { "16G", "8G", "4G" }.Where((s, k) => optCheckeds[4 + k] == 1));
                usl += ",";
            }



            // Counts the checked boxes. With none checked, nothing was appended after &ev=, so
            // cutting its length off the end drops the empty parameter.
            int a = 0;
            foreach (int j in optCheckeds)
            {
                if (j == 1)
                    a += 1;
            }

            if (a == 0)
                usl = usl.Substring(0, usl.Length - "&ev=".Length);




            usl += "&uc=0";

            // EscapeDataString percent-encodes the keyword as UTF-8, so spaces, reserved
            // characters and non-ASCII text survive in the query.
            string keywordUsl = Uri.EscapeDataString(keyword);
            usl += string.Format("&keyword={0}", keywordUsl);

            usl += "&stock=0";

            // Prices go in as typed: 100 and 500 give &JL=5_pricerange_100-500, and an empty box
            // leaves its side of the range blank.
            usl += string.Format("&JL=5_pricerange_{0}-{1}",
                                minPrice == null ? "" : minPrice,
                                maxPrice == null ? "" : maxPrice);


            usl +=  "&sdti=0";
            usl += "&offset=1";

            // Fixed value for the s parameter; no input changes it.
            int jsc = 200;

            usl += string.Format("&s={0}", jsc);
            usl += "&click=0";
            usl += "&delivery";
            string resultUsl = usl;

            return resultUsl;

        }

        /// <summary>
        /// When disposing from code, this frees the designer container first; base.Dispose then
        /// releases the form and its controls.
        /// </summary>
        protected override void Dispose(bool isfirst)
        {
            if (isfirst && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(isfirst);
        }

        /// <summary>
        /// Turns the option array into JSON text such as [1,0,0,0,0,0,0]. The result is stored as a
        /// string value inside the settings object.
        /// </summary>
        private string SerializeOptions(object arry)
        {
            string tempDate = Newtonsoft.Json.JsonConvert.SerializeObject(arry);
            return tempDate;
        }

        /// <summary>
        /// Creates and lays out the controls. btnOk is the AcceptButton, so Enter runs BtnOk_Click.
        /// btnCancel carries DialogResult.Cancel and is the CancelButton, so Esc or a click closes
        /// a modal dialog. SortIndex has four items and text entry disabled, so its index ranges
        /// from -1 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Keyword = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.DropKeyword = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.MinPrice = new DevExpress.XtraEditors.TextEdit();
            this.MaxPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.SortIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.TotalNum = new DevExpress.XtraEditors.TextEdit();
            this.EveryNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checked_option_1 = new DevExpress.XtraEditors.CheckEdit();
            this.checked_option_2 = new DevExpress.XtraEditors.CheckEdit();
            this.checked_option_3 = new DevExpress.XtraEditors.CheckEdit();
            this.checked_option_4 = new DevExpress.XtraEditors.CheckEdit();
            this.checked_option_5 = new DevExpress.XtraEditors.CheckEdit();
            this.checked_option_6 = new DevExpress.XtraEditors.CheckEdit();
            this.checked_option_7 = new DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.Keyword);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.DropKeyword);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.MinPrice);
            this.layoutControl1.Controls.Add(this.MaxPrice);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.SortIndex);
            this.layoutControl1.Controls.Add(this.labelControl5);
            this.layoutControl1.Controls.Add(this.TotalNum);
            this.layoutControl1.Controls.Add(this.EveryNum);
            this.layoutControl1.Controls.Add(this.labelControl6);
            this.layoutControl1.Controls.Add(this.checked_option_1);
            this.layoutControl1.Controls.Add(this.checked_option_2);
            this.layoutControl1.Controls.Add(this.checked_option_3);
            this.layoutControl1.Controls.Add(this.checked_option_4);
            this.layoutControl1.Controls.Add(this.checked_option_5);
            this.layoutControl1.Controls.Add(this.checked_option_6);
            this.layoutControl1.Controls.Add(this.checked_option_7);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(520, 560);
            this.layoutControl1.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.simpleSeparator1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.simpleSeparator2,
            this.emptySpaceItem3,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.emptySpaceItem4});
            this.Root.Name = "Root";
            this.Root.TextVisible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "关键词(逗号分隔)";
            // 
            // Keyword
            // 
            this.Keyword.Name = "Keyword";
            this.Keyword.Size = new System.Drawing.Size(480, 60);
            // 
            // labelControl2
            // 
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "排除关键词";
            // 
            // DropKeyword
            // 
            this.DropKeyword.Name = "DropKeyword";
            this.DropKeyword.Size = new System.Drawing.Size(480, 60);
            // 
            // labelControl3
            // 
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "价格区间";
            // 
            // MinPrice
            // 
            this.MinPrice.Name = "MinPrice";
            // 
            // MaxPrice
            // 
            this.MaxPrice.Name = "MaxPrice";
            // 
            // labelControl4
            // 
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "排序方式";
            // 
            // SortIndex
            // 
            this.SortIndex.Name = "SortIndex";
            this.SortIndex.Properties.Items.AddRange(new object[] {
            "默认",
            "评论数",
            "销量",
            "价格"});
            this.SortIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl5
            // 
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "数量";
            // 
            // TotalNum
            // 
            this.TotalNum.Name = "TotalNum";
            // 
            // EveryNum
            // 
            this.EveryNum.Name = "EveryNum";
            // 
            // labelControl6
            // 
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "筛选选项";
            // 
            // checked_option_1
            // 
            this.checked_option_1.Name = "checked_option_1";
            this.checked_option_1.Properties.Caption = "选项1";
            // 
            // checked_option_2
            // 
            this.checked_option_2.Name = "checked_option_2";
            this.checked_option_2.Properties.Caption = "选项2";
            // 
            // checked_option_3
            // 
            this.checked_option_3.Name = "checked_option_3";
            this.checked_option_3.Properties.Caption = "选项3";
            // 
            // checked_option_4
            // 
            this.checked_option_4.Name = "checked_option_4";
            this.checked_option_4.Properties.Caption = "选项4";
            // 
            // checked_option_5
            // 
            this.checked_option_5.Name = "checked_option_5";
            this.checked_option_5.Properties.Caption = "选项5";
            // 
            // checked_option_6
            // 
            this.checked_option_6.Name = "checked_option_6";
            this.checked_option_6.Properties.Caption = "选项6";
            // 
            // checked_option_7
            // 
            this.checked_option_7.Name = "checked_option_7";
            this.checked_option_7.Properties.Caption = "选项7";
            // 
            // btnOk
            // 
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.Keyword;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl2;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.DropKeyword;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelControl3;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.MinPrice;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "最低价";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.MaxPrice;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "最高价";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelControl4;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.SortIndex;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "排序";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControl5;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.TotalNum;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Text = "总数";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.EveryNum;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "每页数量";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.labelControl6;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checked_option_1;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checked_option_2;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checked_option_3;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.checked_option_4;
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checked_option_5;
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checked_option_6;
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checked_option_7;
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.btnOk;
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.btnCancel;
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Name = "simpleSeparator1";
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Name = "simpleSeparator2";
            // 
            // FrmImportKeywordInput
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 560);
            this.Controls.Add(this.layoutControl1);
            this.Name = "FrmImportKeywordInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关键词配置";
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
