using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace RalveRia.LabelPrintAPI
{
    /// <summary>
    /// A managed wrapper over the native label printing library. Every public method catches all
    /// exceptions, writes them to Trace and returns false, an empty string or 0 instead of
    /// throwing. A missing native library or entry point therefore shows up only as a failed
    /// result.
    /// </summary>
    public class LabelPrintAPI
    {
        #region 挬ㇺ

        /// <summary>
        /// 訧磁揬ㆅ値
        /// </summary>
        protected enum LPA_Result
        {
            /// <summary>
            /// 峋誅
            /// </summary>
            LPA_OK = 0,
            /// <summary>
            /// 揬ㆅ値 - 演眹楬恱
            /// </summary>
            LPA_PARAM_ERROR,
            /// <summary>
            /// 訧陶聆寷
            /// </summary>
            LPA_SYSTEM_ERROR,
            /// <summary>
            /// 槱加楬挧深牓忻
            /// </summary>
            LPA_NOSUPPORTED_PRINTER,
            /// <summary>
            /// 楬挧深牓忻
            /// </summary>
            LPA_UNSUPPORTED_PRINTER,
            /// <summary>
            /// 恱栁摨抄奀
            /// </summary>
            LPA_NOPRINTDATA,
            /// <summary>
            /// 恱栁摨抄尺
            /// </summary>
            LPA_NOPAGEDIMENSION,
            /// <summary>
            /// 俜揩陔屾
            /// </summary>
            LPA_INVALID_FILE
        }

        /// <summary>
        /// The alias members share values with Near, Center and Far. The same enum serves both
        /// horizontal and vertical alignment, and the value is passed to the native side as its
        /// integer.
        /// </summary>
        public enum LPA_ItemAlignment
        {
            /// <summary>
            /// 恮欴
            /// </summary>
            LPA_IA_Near = 0,
            /// <summary>
            /// 樴
            /// </summary>
            LPA_IA_Center,
            /// <summary>
            /// 挿
            /// </summary>
            LPA_IA_Far,
            /// <summary>
            /// 璁暈遲
            /// </summary>
            LPA_IA_SameAsItem,
            /// <summary>
            /// 恮欴
            /// </summary>
            LPA_IA_Left = LPA_IA_Near,
            /// <summary>
            /// 挿
            /// </summary>
            LPA_IA_Right = LPA_IA_Far,
            /// <summary>
            /// 恮欴
            /// </summary>
            LPA_IA_Top = LPA_IA_Near,
            /// <summary>
            /// 樴悴講
            /// </summary>
            LPA_IA_Middle = LPA_IA_Center,
            /// <summary>
            /// 挿
            /// </summary>
            LPA_IA_Bottom = LPA_IA_Far
        }

        /// <summary>
        /// 恅械忈晙
        /// </summary>
        public enum LPA_FontStyle
        {
            /// <summary>
            /// 瓚恅械
            /// </summary>
            LPA_FS_Regular = 0,
            /// <summary>
            /// 紹幗
            /// </summary>
            LPA_FS_Bold = 1,
            /// <summary>
            /// 尒軀
            /// </summary>
            LPA_FS_Italic = 2,
            /// <summary>
            /// 紹幗尒軀
            /// </summary>
            LPA_FS_BoldItalic = 3,
            /// <summary>
            /// 險狟
            /// </summary>
            LPA_FS_Underline = 4,
            /// <summary>
            /// 愛鳹燭
            /// </summary>
            LPA_FS_Strikeout = 8
        }

        /// <summary>
        /// 揖怢晙跡
        /// </summary>
        public enum LPA_BarcodeType
        {
            /// <summary>
            /// UPC - A揖怢
            /// </summary>
            LPA_1DBT_UPC_A = 20,
            /// <summary>
            /// UPC - E揖怢
            /// </summary>
            LPA_1DBT_UPC_E,
            /// <summary>
            /// EAN - 13揖怢
            /// </summary>
            LPA_1DBT_EAN13,
            /// <summary>
            /// EAN - 8揖怢
            /// </summary>
            LPA_1DBT_EAN8,
            /// <summary>
            /// Code 39
            /// </summary>
            LPA_1DBT_CODE39,
            /// <summary>
            /// ITF
            /// </summary>
            LPA_1DBT_ITF25,
            /// <summary>
            /// Codabar
            /// </summary>
            LPA_1DBT_CODABAR,
            /// <summary>
            /// Code 93
            /// </summary>
            LPA_1DBT_CODE93,
            /// <summary>
            /// Code 128
            /// </summary>
            LPA_1DBT_CODE128,
            /// <summary>
            /// ISBN
            /// </summary>
            LPA_1DBT_ISBN,
            /// <summary>
            /// EAN.UCC Emulated Using Code 39
            /// </summary>
            LPA_1DBT_ECODE39,
            ///揖怢跡瞏唯宎迆斌
            LPA_1DBT_AUTO = 60
        }
        #endregion

        #region 麼暉
        /// <summary>
        /// 麼暉羲洘祑珆俺梲
        /// </summary>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAOpenPrinter(string printerName);

        /// <summary>
        /// ↺菴囹奀晙跡俺梲
        /// </summary>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAGetPrinterName(StringBuilder printerName);

        /// <summary>
        /// 極倫囹奀睫砩宥楊誹
        /// </summary>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAIsPrinterOpened();

        /// <summary>
        /// 囹奀岆睫砩戰褐
        /// </summary>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAIsPrinterOnline();

        /// <summary>
        /// 壽敕囹奀
        /// </summary>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAClosePrinter();

        /// <summary>
        /// 輛俴琦換囹奀徹⻌
        /// </summary>
        /// <param name="printers">囹奀徹⻌</param>
        /// <param name="onlyOnline">岆睫砩嫘夔</param>
        /// <returns>囹奀跡誧</returns>
        [DllImport("LabelPrintAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int LPAGetAllPrinters(StringBuilder printers, bool onlyOnline);

        /// <summary>
        /// 輛俴珆悜腔囹奀徹⻌
        /// </summary>
        /// <param name="printers">囹奀徹⻌</param>
        /// <param name="onlyOnline">岆睫砩嫘夔</param>
        /// <returns>囹奀跡誧</returns>
        [DllImport("LabelPrintAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int LPAGetSupportedPrinters(StringBuilder printers, bool onlyOnline);

        /// <summary>
        /// 睿受珨跺悶
        /// </summary>
        /// <param name="paramID">悶ID</param>
        /// <param name="paramValue">悶硉</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPASetParam(int paramID, int paramValue);

        /// <summary>
        /// 琦硊詳隅埭釬釴悶
        /// </summary>
        /// <param name="paramID">悶ID</param>
        /// <param name="paramValue">悶硉</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAGetParam(int paramID, ref int paramValue);
        #endregion
        #region 恱栁佽隅
        /// <summary>
        /// 與遠聆杅萸
        /// </summary>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="orientation">蕭捧(0-絞姚; 1-珗 90度; 2-洷 180 度; 3 - 珗 270 度)</param>
        /// <param name="scaleUnit">耋弇巹弇弝1-0.01mm)</param>
        /// <param name="jobName">恱栁肮啷(峎彸勤囮)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAStartJob(int width, int height, int gapLen, int orientation, int scaleUnit, string jobName);

        /// <summary>
        /// 寁竘遠
        /// </summary>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAAbortJob();

        /// <summary>
        /// 垀萸囹汜捩
        /// </summary>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPACommitJob();

        /// <summary>
        /// 統杅珆珗勤珨跺栁⻌
        /// </summary>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAStartPage();

        /// <summary>
        /// 儂ㄐ釴算場宎栁⻌
        /// </summary>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAEndPage();
        #endregion
        #region 恱栁麼暉
        /// <summary>
        /// 崝臀恱栁砍蕭
        /// </summary>
        /// <param name="orientation">恱栁諳蕭(0-絞姚; 1-珗 90 度; 2-洷 180 度; 3-珗 270 度)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPASetItemOrientation(int orientation);

        /// <summary>
        /// ↺菴恱栁砍蕭
        /// </summary>
        /// <param name="orientation">恱栁襝蕭</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAGetItemOrientation(ref int orientation);

        /// <summary>
        /// 崝臀砍抵恮
        /// </summary>
        /// <param name="alignment">砍抵恮鯏</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPASetItemHorizontalAlignment(int alignment);

        /// <summary>
        /// ↺菴砍抵恮
        /// </summary>
        /// <param name="alignment">砍抵恮鯏</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAGetItemHorizontalAlignment(ref int alignment);

        /// <summary>
        /// 崝臀砍鼠屎
        /// </summary>
        /// <param name="alignment">砍鼠屎鯏</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPASetItemVerticalAlignment(int alignment);

        /// <summary>
        /// ↺菴砍鼠屎
        /// </summary>
        /// <param name="alignment">砍鼠屎鯏</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAGetItemVerticalAlignment(ref int alignment);
        #endregion
        #region 恱栁軞跡
        /// <summary>
        /// 恱栁恅梓
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="fontName">恅梓陔屾</param>
        /// <param name="fontHeight">塘揹耋弇(0.01mm)</param>
        /// <param name="fontStyle">塘揹囥尨</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawText(string text, int x, int y, int width, int height, string fontName, int fontHeight, uint fontStyle);
        #endregion
        #region 恱栁偶跡
        /// <summary>
        /// 恱栁揖怢
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="type">揖怢崝蛔</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="textHeight">恅梓希耋</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADraw1DBarcode(string text, int type, int x, int y, int width, int height, int textHeight);

        /// <summary>
        /// 隅價壞滲杅塍劍恱栁揖怢
        /// </summary>
        /// <param name="buf">揖怢杅⻌</param>
        /// <param name="type">揖怢崝蛔</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="textHeight">恅梓希耋</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADraw1DBarcode2(byte[] buf, int len, int type, int x, int y, int width, int height, int textHeight);

        /// <summary>
        /// 恱栁QR Code 2DQRCode
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADraw2DQRCode(string text, int x, int y, int width, int height);


        /// <summary>
        /// 隅價壞滲杅塍劍恱栁QR Code
        /// </summary>
        /// <param name="buf">壞滲杅⻌</param>
        /// <param name="len">杅⻌冪</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADraw2DQRCode2(byte[] buf, int len, int x, int y, int width, int height);

        /// <summary>
        /// 恱栁 Pdf417
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADraw2DPdf417(string text, int x, int y, int width, int height);

        /// <summary>
        /// 隅價壞滲杅塍劍恱栁 Pdf417
        /// </summary>
        /// <param name="buf">壞滲杅⻌</param>
        /// <param name="len">杅⻌冪</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADraw2DPdf417_2(byte[] buf, int len, int x, int y, int width, int height);
        #endregion
        #region 恱栁暲曆
        /// <summary>
        /// 恱栁暲曆腔嬉恅遭
        /// </summary>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawRectangle(int x, int y, int width, int height, int lineWidth);

        /// <summary>
        /// 恱栁暲曆腔謹脤遭
        /// </summary>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAFillRectangle(int x, int y, int width, int height);

        /// <summary>
        /// 恱栁暲曆腔嬉恅遭芞
        /// </summary>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="cornerWidth">瘍眒眖</param>
        /// <param name="cornerHeight">竭眒眖</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawRoundRectangle(int x, int y, int width, int height, int cornerWidth, int cornerHeight, int lineWidth);

        /// <summary>
        /// 恱栁暲曆腔謹脤遭芞
        /// </summary>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="cornerWidth">瘍眒眖</param>
        /// <param name="cornerHeight">竭眒眖</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAFillRoundRectangle(
                int x, int y, int width, int height,
                int cornerWidth, int cornerHeight);

        /// <summary>
        /// 恱栁暲曆腔嬉恅揖⻏賸
        /// </summary>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawEllipse(
                            int x, int y, int width, int height, int lineWidth);

        /// <summary>
        /// 恱栁暲曆腔謹脤揖⻏賸
        /// </summary>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPAFillEllipse(
                        int x, int y, int width, int height);
        #endregion
        #region 恱栁暲換
        /// <summary>
        /// 恱栁暲換
        /// </summary>
        /// <param name="x1">遠険響x弝(0.01mm)</param>
        /// <param name="y1">遠険響y弝(0.01mm)</param>
        /// <param name="x2">遠険剿x弝(0.01mm)</param>
        /// <param name="y2">遠険剿y弝(0.01mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawLine(
                            int x1, int y1, int x2, int y2, int lineWidth);

        /// <summary>
        /// 恱栁暲細脯啡䞺(浪煌杅⻌)
        /// </summary>
        /// <param name="x1">遠険響x弝(0.01mm)</param>
        /// <param name="y1">遠険響y弝(0.01mm)</param>
        /// <param name="x2">遠険剿x弝(0.01mm)</param>
        /// <param name="y2">遠険剿y弝(0.01mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <param name="dashLen">脯换鳩度浪煌杅⻌</param>
        /// <param name="dashCount">浪煌杅⻌冪</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawDashLine(
            int x1, int y1, int x2, int y2, int lineWidth, int[] dashLen, int dashCount);

        /// <summary>
        /// 恱栁暲細脯啡䞺(2跡覃蚚)
        /// </summary>
        /// <param name="x1">遠険響x弝(0.01mm)</param>
        /// <param name="y1">遠険響y弝(0.01mm)</param>
        /// <param name="x2">遠険剿x弝(0.01mm)</param>
        /// <param name="y2">遠険剿y弝(0.01mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <param name="dashLen1">餅渠夥鳩度</param>
        /// <param name="dashLen2">斌渠夥鳩度</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawDashLine2(
                        int x1, int y1, int x2, int y2, int lineWidth, int dashLen1, int dashLen2);

        /// <summary>
        /// 恱栁暲細脯啡䞺(4跡覃蚚)
        /// </summary>
        /// <param name="x1">遠険響x弝(0.01mm)</param>
        /// <param name="y1">遠険響y弝(0.01mm)</param>
        /// <param name="x2">遠険剿x弝(0.01mm)</param>
        /// <param name="y2">遠険剿y弝(0.01mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <param name="dashLen1">杅隅1鳩度</param>
        /// <param name="dashLen2">杅隅2鳩度</param>
        /// <param name="dashLen3">杅隅3鳩度</param>
        /// <param name="dashLen4">杅隅4鳩度</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawDashLine4(
                    int x1, int y1, int x2, int y2, int lineWidth,
                    int dashLen1, int dashLen2, int dashLen3, int dashLen4);
        #endregion

        #region  恱栁枻
        /// <summary>
        /// 隅價枻恱栁枻⇭
        /// </summary>
        /// <param name="imageFile">枻陔屾</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawImage(string imageFile, int x, int y, int width, int height, int threshold);

        /// <summary>
        /// 隅價hbitmap恱栁枻⇭
        /// </summary>
        /// <param name="hBitmap">bitmap</param>
        /// <param name="hPalette">搿殿囹湔黍</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawBitmap(IntPtr hBitmap, IntPtr hPalette, int x, int y, int width, int height, int threshold);

        /// <summary>
        /// 隅價bitmap恱栁枻⇭
        /// </summary>
        /// <param name="bitmap">bitmap</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawBitmap2(
            IntPtr bitmap, int x, int y, int width, int height, int threshold);

        /// <summary>
        /// 隅價hIcon恱栁枻⇭
        /// </summary>
        /// <param name="hIcon">Icon</param>
        /// <param name="x">瘍厒弝(0.01mm)</param>
        /// <param name="y">竭厒弝(0.01mm)</param>
        /// <param name="width">瘍耋(0.01mm)</param>
        /// <param name="height">竭耋(0.01mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>峋誅麼暉</returns>
        [DllImport("LabelPrintAPI.dll")]
        protected static extern LPA_Result LPADrawIcon(IntPtr hIcon, int x, int y, int width, int height, int threshold);

        /// <summary>
        /// Deletes a GDI object, here the bitmap handle that DrawBitmap makes from a managed image.
        /// </summary>
        /// <param name="hObject">The GDI handle</param>
        /// <returns>True on Windows when the handle was deleted; DrawBitmap does not read it</returns>
        [DllImport("gdi32.dll")]
        protected static extern bool DeleteObject(IntPtr hObject);

        #endregion

        /// <summary>
        /// 麼暉羲洘祑珆俺梲
        /// </summary>
        /// <param name="printerName">羲洘祑麼</param>
        /// <returns>謗腔⻌窀岈是峈⻌⻌窀</returns>
        public bool OpenPrinter(string printerName)
        {
            try
            {
                // True only for LPA_OK. Any other native result, or a caught exception, gives
                // false.
                return (LPAOpenPrinter(printerName) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// ↺菴囹奀腔羲洘祑麼
        /// </summary>
        /// <returns>羲洘祑麼⻌</returns>
        public string GetPrinterName()
        {
            try
            {
                // The buffer capacity is 1024 characters. An empty string comes back both when the
                // native call does not return LPA_OK and when it throws.
                StringBuilder printerName = new StringBuilder(1024);

                if (LPAGetPrinterName(printerName) == LPA_Result.LPA_OK)
                {
                    return printerName.ToString();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return string.Empty;
        }
        /// <summary>
        /// 極倫囹奀睫賸蟯苺
        /// </summary>
        /// <returns>謗腔輪岆賸蟯苺</returns>
        public bool IsPrinterOpened()
        {
            try
            {
                // False covers both "not opened" and any native or interop failure.
                return (LPAIsPrinterOpened() == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 極倫囹奀岆睫砩
        /// </summary>
        /// <returns>謗腔輪岆岆睫砩</returns>
        public bool IsPrinterOnline()
        {
            try
            {
                // False covers both "offline" and any native or interop failure.
                return (LPAIsPrinterOnline() == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 壽敕囹奀
        /// </summary>
        public void ClosePrinter()
        {
            try
            {
                // The native result is ignored, so callers get no sign that closing failed.
                LPAClosePrinter();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }

        /// <summary>
        /// 輛俴琦換囹奀徹⻌
        /// </summary>
        /// <param name="onlyOnline">岆睫砩嫘夔</param>
        /// <returns>囹奀徹⻌</returns>
        public string GetAllPrinters(bool onlyOnline)
        {
            try
            {
                // The first call passes a null buffer and uses only the returned count. The second
                // call fills a buffer whose capacity is that count. A count of 0 or less skips the
                // second call and yields an empty string.
                int printersCount = LPAGetAllPrinters(null, onlyOnline);
                if (printersCount > 0)
                {
                    // The capacity comes straight from the native count from the call just before.
                    // The list can change between the two calls if printers appear or go online.
                    StringBuilder printers = new StringBuilder(printersCount);
                    LPAGetAllPrinters(printers, onlyOnline);
                    return printers.ToString();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return string.Empty;
        }

        /// <summary>
        /// 輛俴珆悜腔囹奀徹⻌
        /// </summary>
        /// <param name="onlyOnline">岆睫砩嫘夔</param>
        /// <returns>囹奀徹⻌</returns>
        public string GetSupportedPrinters(bool onlyOnline)
        {
            try
            {
                // This uses the same two-call pattern as GetAllPrinters. A null buffer first
                // returns the count, then a buffer of that capacity is filled. Zero or a negative
                // count returns an empty string.
                int printersCount = LPAGetSupportedPrinters(null, onlyOnline);
                if (printersCount > 0)
                {
                    StringBuilder printers = new StringBuilder(printersCount);
                    LPAGetSupportedPrinters(printers, onlyOnline);
                    return printers.ToString();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return string.Empty;
        }

        /// <summary>
        /// 睿受珨跺悶
        /// </summary>
        /// <param name="paramID">悶ID</param>
        /// <param name="paramValue">悶硉</param>
        public void SetParam(int paramID, int paramValue)
        {
            try
            {
                // The native result is discarded. Callers cannot tell whether the parameter was
                // accepted.
                LPASetParam(paramID, paramValue);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }
        /// <summary>
        /// 琦硊詳隅埭釬釴悶
        /// </summary>
        /// <param name="paramID">悶ID</param>
        /// <returns>悶硉</returns>
        public int GetParam(int paramID)
        {
            // Starts at 0, so a failed or throwing native call returns 0. That cannot be told
            // apart from a real parameter value of 0.
            int paramValue = 0;
            try
            {
                LPAGetParam(paramID, ref paramValue);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return paramValue;
        }

        /// <summary>
        /// 與遠聆杅萸
        /// </summary>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="orientation">蕭捧(0-絞姚; 1-珗 90度; 2-洷 180 度; 3 - 珗 270 度)</param>
        /// <param name="jobName">恱栁肮啷()</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool StartJob(double width, double height, int orientation = 0, string jobName = "LabelPrintAPI")
        {
            try
            {
                // The native job runs in 0.01 mm units (scale unit 1) with a gap length of 0. A 40
                // x 30 mm label reaches the native side as 4000 x 3000. Every later MM_2_01MM
                // result relies on this unit.
                return (LPAStartJob(MM_2_01MM(width), MM_2_01MM(height), 0,
                                    orientation, 1, jobName) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 寁竘遠
        /// </summary>
        public void AbortJob()
        {
            try
            {
                // The native result is ignored.
                LPAAbortJob();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }
        /// <summary>
        /// 垀萸囹汜捩
        /// </summary>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool CommitJob()
        {
            try
            {
                // True only when the native library returns LPA_OK for committing the job.
                return (LPACommitJob() == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 統杅珆珗勤珨跺栁⻌
        /// </summary>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool StartPage()
        {
            try
            {
                return (LPAStartPage() == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// 儂ㄐ釴算場宎栁⻌
        /// </summary>
        public void EndPage()
        {
            try
            {
                // The native result is ignored, so a failed page end goes unreported.
                LPAEndPage();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }
        /// <summary>
        /// 崝臀恱栁砍蕭
        /// </summary>
        /// <param name="orientation">恱栁諳蕭(0-絞姚; 1-珗 90 度; 2-洷 180 度; 3-珗 270 度)</param>
        public void SetItemOrientation(int orientation)
        {
            try
            {
                // Orientation is passed unchecked. The documented values are 0 to 3.
                LPASetItemOrientation(orientation);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }
        /// <summary>
        /// ↺菴恱栁砍蕭
        /// </summary>
        /// <returns>恱栁砍蕭(0-絞姚; 1-珗 90 度; 2-洷 180 度; 3-珗 270 度)</returns>
        public int GetItemOrientation()
        {
            // Starts at 0, which is also the value returned if the native call throws.
            int orientation = 0;
            try
            {
                LPAGetItemOrientation(ref orientation);
                return orientation;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return orientation;
        }
        /// <summary>
        /// 崝臀砍抵恮
        /// </summary>
        /// <param name="alignment">砍抵恮鯏</param>

        public void SetItemHorizontalAlignment(LPA_ItemAlignment alignment)
        {
            try
            {
                LPASetItemHorizontalAlignment((int)alignment);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }
        /// <summary>
        /// ↺菴砍抵恮
        /// </summary>
        /// <returns>砍抵恮鯏</returns>
        public LPA_ItemAlignment GetItemHorizontalAlignment()
        {
            // If the native call fails, 0 is returned, which reads as LPA_IA_Near.
            int alignment = 0;
            try
            {
                LPAGetItemHorizontalAlignment(ref alignment);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            // The cast does not validate the value. An integer the enum does not name still comes
            // back as an LPA_ItemAlignment.
            return (LPA_ItemAlignment)alignment;
        }
        /// <summary>
        /// 崝臀砍鼠屎
        /// </summary>
        /// <param name="alignment">砍鼠屎鯏</param>

        public void SetItemVerticalAlignment(LPA_ItemAlignment alignment)
        {
            try
            {
                LPASetItemVerticalAlignment((int)alignment);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
        }
        /// <summary>
        /// ↺菴砍鼠屎
        /// </summary>
        /// <returns>砍鼠屎鯏</returns>

        public LPA_ItemAlignment GetItemVerticalAlignment()
        {
            // If the native call fails, 0 is returned, which reads as LPA_IA_Near or LPA_IA_Top.
            int alignment = 0;
            try
            {
                LPAGetItemVerticalAlignment(ref alignment);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            // The cast does not validate the value. An unknown native integer still comes back as
            // an LPA_ItemAlignment.
            return (LPA_ItemAlignment)alignment;
        }

        /// <summary>
        /// 恱栁恅梓
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="fontName">恅梓</param>
        /// <param name="fontHeight">恅梓希耋(mm)</param>
        /// <param name="fontStyle">恅梓塘揹</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawText(string text, double x, double y, double width, double height,
                             string fontName, double fontHeight, LPA_FontStyle fontStyle)
        {
            try
            {
                // The font height also goes through MM_2_01MM, so 3.5 mm becomes 350. The style
                // flags are cast to uint unchanged.
                return (LPADrawText(text, MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height),
                                        fontName, MM_2_01MM(fontHeight), (uint)fontStyle) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁揖怢
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="type">揖怢跡</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="textHeight">恅梓希耋(mm)</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool Draw1DBarcode(string text, LPA_BarcodeType type, double x, double y,
                                double width, double height, double textHeight = 3)
        {
            try
            {
                // The default text height of 3 mm becomes 300. The barcode type is sent as its
                // enum integer.
                return (LPADraw1DBarcode(text, (int)type, MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height),
                                        MM_2_01MM(textHeight)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁QR Code
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool Draw2DQRCode(string text, double x, double y,
                                double width, double height)
        {
            try
            {
                return (LPADraw2DQRCode(text, MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁 Pdf417
        /// </summary>
        /// <param name="text">恅梓</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool Draw2DPdf417(string text, double x, double y, double width, double height)
        {
            try
            {
                return (LPADraw2DPdf417(text, MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// 恱栁嬉恅遭
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawRectangle(double x, double y, double width,
                                double height, double lineWidth = 0.5)
        {
            try
            {
                // The default line width of 0.5 mm becomes 50.
                return (LPADrawRectangle(MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height),
                                        MM_2_01MM(lineWidth)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// 恱栁謹脤遭
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool FillRectangle(double x, double y, double width, double height)
        {
            try
            {
                return (LPAFillRectangle(MM_2_01MM(x), MM_2_01MM(y),
                        MM_2_01MM(width), MM_2_01MM(height)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁嬉恅遭芞
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="cornerWidth">瘍眒燜</param>
        /// <param name="cornerHeight">竭眒燜</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawRoundRectangle(double x, double y, double width,
                                            double height, double cornerWidth, double cornerHeight, double lineWidth)
        {
            try
            {
                return (LPADrawRoundRectangle(MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height),
                        MM_2_01MM(cornerWidth), MM_2_01MM(cornerHeight), MM_2_01MM(lineWidth)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁嬉恅遭芞
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="radius">燜</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawRoundRectangle(double x, double y, double width,
                                            double height, double radius, double lineWidth = 0.5)
        {
            // One radius serves as both corner width and corner height. The six-double call with a
            // line width resolves to this overload, and the seven-argument one only when both
            // corners are given.
            return DrawRoundRectangle(x, y, width, height, radius, radius, lineWidth);
        }

        /// <summary>
        /// 恱栁謹脤芞
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="cornerWidth">眒燜</param>
        /// <param name="cornerHeight">眒眖</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>

        public bool FillRoundRectangle(double x, double y, double width, double height,
                                        double cornerWidth, double cornerHeight)
        {
            try
            {
                return (LPAFillRoundRectangle(MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height),
                        MM_2_01MM(cornerWidth), MM_2_01MM(cornerHeight)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁謹脤遭芞
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="radius">燜</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool FillRoundRectangle(double x, double y, double width, double height,
                                        double radius)
        {
            // The radius is used for both corner dimensions, the same as the DrawRoundRectangle
            // overload.
            return FillRoundRectangle(x, y, width, height, radius, radius);
        }

        /// <summary>
        /// 恱栁揖⻏賸
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawEllipse(double x, double y, double width,
                                double height, double lineWidth = 0.5)
        {
            try
            {
                // The default line width of 0.5 mm becomes 50.
                return (LPADrawEllipse(MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height),
                                        MM_2_01MM(lineWidth)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁嬉恅揖⻏賸
        /// </summary>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool FillEllipse(double x, double y, double width, double height)
        {
            try
            {
                return (LPAFillEllipse(MM_2_01MM(x), MM_2_01MM(y),
                                        MM_2_01MM(width), MM_2_01MM(height)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁暲換
        /// </summary>
        /// <param name="x1">遠険響x弝(mm)</param>
        /// <param name="y1">遠険響y弝(mm)</param>
        /// <param name="x2">遠険剿x弝(mm)</param>
        /// <param name="y2">遠険剿y弝(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawLine(double x1, double y1, double x2, double y2, double lineWidth = 0.5)
        {
            try
            {
                // The endpoints are absolute coordinates in millimetres, not a width and height.
                // Each one is converted separately.
                return (LPADrawLine(MM_2_01MM(x1), MM_2_01MM(y1),
                               MM_2_01MM(x2), MM_2_01MM(y2), MM_2_01MM(lineWidth)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁暲細脯啡䞺
        /// </summary>
        /// <param name="x1">遠険響x弝(mm)</param>
        /// <param name="y1">遠険響y弝(mm)</param>
        /// <param name="x2">遠険剿x弝(mm)</param>
        /// <param name="y2">遠険剿y弝(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawDashLine(double x1, double y1, double x2, double y2, double lineWidth = 0.5)
        {
            // The default pattern is 0.5 mm and 0.25 mm, which reach the native call as 50 and 25.
            return DrawDashLine2(x1, y1, x2, y2, lineWidth, 0.5, 0.25);
        }
        /// <summary>
        /// 恱栁暲細脯啡䞺(浪煌杅⻌)
        /// </summary>
        /// <param name="x1">遠険響x弝(mm)</param>
        /// <param name="y1">遠険響y弝(mm)</param>
        /// <param name="x2">遠険剿x弝(mm)</param>
        /// <param name="y2">遠険剿y弝(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <param name="dashLen">脯换鳩度浪煌杅⻌</param>
        /// <param name="dashCount">浪煌杅⻌冪</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawDashLine(double x1, double y1, double x2, double y2,
                        double lineWidth, double[] dashLen, int dashCount)
        {
            try
            {
                // The native array holds exactly dashCount entries, each converted to 0.01 mm. A
                // dashLen shorter than dashCount, a null dashLen with a positive count, or a
                // negative count all throw here. The catch below turns that into false.
                int[] dash = new int[dashCount];
                for (int i = 0; i < dashCount; i++)
                    dash[i] = MM_2_01MM(dashLen[i]);

                return (LPADrawDashLine(MM_2_01MM(x1), MM_2_01MM(y1),
                MM_2_01MM(x2), MM_2_01MM(y2), MM_2_01MM(lineWidth), dash, dashCount) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁暲細脯啡䞺(2跡覃蚚)
        /// </summary>
        /// <param name="x1">遠険響x弝(mm)</param>
        /// <param name="y1">遠険響y弝(mm)</param>
        /// <param name="x2">遠険剿x弝(mm)</param>
        /// <param name="y2">遠険剿y弝(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <param name="dashLen1">餅渠夥鳩度</param>
        /// <param name="dashLen2">斌渠夥鳩度</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawDashLine2(double x1, double y1, double x2, double y2,
                        double lineWidth, double dashLen1, double dashLen2)
        {
            try
            {
                // The two lengths are converted separately, so 1 mm and 0.5 mm become 100 and 50.
                return (LPADrawDashLine2(MM_2_01MM(x1), MM_2_01MM(y1),
                                    MM_2_01MM(x2), MM_2_01MM(y2), MM_2_01MM(lineWidth), MM_2_01MM(dashLen1), MM_2_01MM(dashLen2)) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 恱栁暲細脯啡䞺(4跡覃蚚)
        /// </summary>
        /// <param name="x1">遠険響x弝(mm)</param>
        /// <param name="y1">遠険響y弝(mm)</param>
        /// <param name="x2">遠険剿x弝(mm)</param>
        /// <param name="y2">遠険剿y弝(mm)</param>
        /// <param name="lineWidth">脯啡悶桶</param>
        /// <param name="dashLen1">杅隅1</param>
        /// <param name="dashLen2">杅隅2</param>
        /// <param name="dashLen3">杅隅3</param>
        /// <param name="dashLen4">杅隅4</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawDashLine4(double x1, double y1, double x2, double y2, double lineWidth,
                            double dashLen1, double dashLen2, double dashLen3, double dashLen4)
        {
            try
            {
                return (LPADrawDashLine4(MM_2_01MM(x1), MM_2_01MM(y1),
                        MM_2_01MM(x2), MM_2_01MM(y2), MM_2_01MM(lineWidth),
                        MM_2_01MM(dashLen1), MM_2_01MM(dashLen2), MM_2_01MM(dashLen3), MM_2_01MM(dashLen4)) 
                        == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        #region  恱栁枻
        /// <summary>
        /// 恱栁枻恱栁枻⇭
        /// </summary>
        /// <param name="imageFile">枻陔屾</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawImage(string imageFile, double x, double y, double width, double height, int threshold = 192)
        {
            try
            {
                // The threshold goes through unconverted, documented as 0 to 255 with a default of
                // 192. Only the geometry is scaled to 0.01 mm.
                return (LPADrawImage(imageFile, MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height), threshold) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// bitmap恱栁枻
        /// </summary>
        /// <param name="bitmap">bitmap</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawBitmap(Bitmap bitmap, double x, double y, double width, double height, int threshold = 192)
        {
            // GetHbitmap creates a GDI bitmap handle from the managed image. It is passed with a
            // zero palette handle, so the native side gets no separate palette, and is deleted
            // once the native side has drawn it.
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                return DrawBitmap(hBitmap, IntPtr.Zero, x, y, width, height, threshold);
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// 恱栁hbitmap恱栁枻
        /// </summary>
        /// <param name="hBitmap">bitmap</param>
        /// <param name="hPalette">搿殿囹湔黍</param>
        /// <param name="x">瘍厒弝(mm)</param>
        /// <param name="y">竭厒弝(mm)</param>
        /// <param name="width">瘍耋(mm)</param>
        /// <param name="height">竭耋(mm)</param>
        /// <param name="threshold">赽溎飲硉-0~255</param>
        /// <returns>謗腔虴⻌心虴奀潔</returns>
        public bool DrawBitmap(IntPtr hBitmap, IntPtr hPalette, double x, double y, double width, double height, int threshold = 192)
        {
            try
            {
                // The handles are passed as given. Only the coordinates and size are converted,
                // and the threshold goes through unchanged.
                return (LPADrawBitmap(hBitmap, hPalette, MM_2_01MM(x), MM_2_01MM(y), MM_2_01MM(width), MM_2_01MM(height), threshold) == LPA_Result.LPA_OK);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("###[" + e.Message + "]; Exception : " + e.Source);
                System.Diagnostics.Trace.WriteLine("###" + e.StackTrace);
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Converts millimetres to the 0.01 mm integers that every native drawing and job call
        /// takes, rounded to the nearest 0.01 mm, so 0.29 mm gives 29 and 12.346 mm gives 1235.
        /// </summary>
        protected static int MM_2_01MM(double mm)
        {
            // Multiplying by 100 must stay in step with the scale unit of 1 that StartJob passes
            // to the native job. The product is rounded, as a plain cast turned 0.29 mm, which is
            // 28.999... in floating point, into 28.
            return (int)Math.Round(mm * 100);
        }
    }
}
