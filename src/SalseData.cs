/*
 * Supplies sample rows and the text that describes the page's header, DataGrid columns and footer.
 * The private constructor leaves the static GetSalseData as the only way to create instances. It
 * returns two rows with only a few properties set, and the rest stay null. The string methods
 * build delimited text that DynamicHeaders and Page split again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DynamicMutipleRowHeaderSilverlighGrid
{
    /// <summary>
    /// Sample data model
    /// </summary>
    public class SalseData
    {
        public int PinkSoap { get; set; }
        public int WhiteSoap { get; set; }
        public int ToiletSoap { get; set; }
        public int SHAMPOO { get; set; }
        public string xuhao { get; set; }
        public string jianshedanwei { get; set; }
        public string jinghao { get; set; }
        public string jingchi { get; set; }
        public string gouzao { get; set; }
        public string zuanjileixing { get; set; }
        public string gongchengsuozaidi { get; set; }
        public string shangbaogaisuan { get; set; }
        public string yuanpigaisuan { get; set; }
        public string jiansheyongdi { get; set; }
        public string gongyongdi  { get; set; }
        public string linshiyongdi { get; set; }
        public string linshifangwo  { get; set; }
        public string jibengfangchaian  { get; set; }
        public string huanjingpinggufei  { get; set; }
        public string dizhizhaihaipinggufei  { get; set; }
        public string tujianshuidiankanchashejifei  { get; set; }
        public string jingweizuibiao  { get; set; }
        public string yubeifei { get; set; }
        public string jianshiyongdi2  { get; set; }
        public string gongyongdi2  { get; set; }
        public string jingchangmianji  { get; set; }
        public string feishuichi  { get; set; }
        public string yanxiechi  { get; set; }
        public string xinjiangonglu  { get; set; }
        public string gaijiangonglu  { get; set; }
        public string xinxiuqiao  { get; set; }
        public string weixiuqiao  { get; set; }
        public string beizhu { get; set; }

        private SalseData() { }

        public static List<SalseData> GetSalseData()
        {
            List<SalseData> Salses = new List<SalseData>()
            {
                new SalseData(){ PinkSoap = 10, WhiteSoap = 20, ToiletSoap = 30, SHAMPOO = 40, xuhao = "1" },
                new SalseData(){ PinkSoap = 100, WhiteSoap = 200, ToiletSoap = 300, SHAMPOO = 400 , xuhao = "2"}
            };
            return Salses;
        }
        /// <summary>
        /// Commas separate columns and '|' stacks titles top to bottom; columns with one title are
        /// stretched down over the empty slot, giving a two-row header over 18 columns.
        /// </summary>
        public static string GetSalseDataHeader()
        {
            StringBuilder SHeader = new StringBuilder();
            SHeader.Append("序号,井号,单位,机型,设计井深,上报额,批复额,进尺成本,其中|土地费,其中|工程费用,其中|预备费,其中|安全费,其中|拆除房,动用预备费,审减额,审减率,审查人,备 注");
            return SHeader.ToString();
        }
        /// <summary>
        /// Gives 18 "title|binding path" entries, matching the header's column count so that header
        /// cells, widths and grid columns line up by index.
        /// </summary>
        public static string GetSalseDataColumnHeader()
        {
            StringBuilder SHeader = new StringBuilder();
            SHeader.Append("序号|xuhao,井号|jinghao,单位|danwei,机型|jixing,设计井深|shejijingshen,上报额|shangbaoe,");
            SHeader.Append("批复额|pifue,进尺成本|jinchichengben,土地费|tudifei,工程费用|gongchengfeiyong,预备费|yubeifei,");
            SHeader.Append("安全费|anquanfei,拆除房|chaifangfei,动用预备费|dongyongyubeifei,审减额|shenjiane,审减率|shenjianlv,审查人|shencharen,备 注|beizhu");
            return SHeader.ToString();
        }
        /// <summary>
        /// Each '|'-separated footer title fills one single-column cell in the last row, starting
        /// from column 0.
        /// </summary>
        public static string GetSalseDataFooter()
        {
            return "编制人|审核人|校对人|总第 1 页";
        }
    }
}
