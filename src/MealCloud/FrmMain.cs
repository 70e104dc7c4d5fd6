/*
 * Runs a borderless full-screen pickup board with two grids of order numbers: the left grid is
 * bound from makeMealno lists and the right grid from getMealno lists. FrmMain_Load computes each
 * grid's page size as rows times columns from the INI settings. FrmMain_Shown then arms the
 * WebStockInfo timers, builds the label grids and fetches both lists through APIMealBLL behind a
 * modal FrmWaiting. Lists reach the grids by three routes: a server fetch (at start or on F5),
 * pushes raised through WebStockInfo.WebRefreshBindMealByPromEvent, and the reply to a scanned
 * sales number. Every route ends in BindLeftComing and BindRightServed. When a side's rotation
 * flag is "1" and its list is longer than one page, the full list, page count and current page are
 * kept in fields, and a Windows Forms timer steps through the pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.WebStock;

namespace MealCloud
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Imports the Win32 keybd_event function, which injects a synthetic keystroke into the
        /// system input stream; only TurnOnCapsLock calls it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private const byte VK_CAPITAL = 0x14;  //Capital键的值
        /// <summary>
        /// Passed for both the press and the release of Caps Lock; the release call differs only by
        /// also setting KEYEVENTF_KEYUP.
        /// </summary>
        private const uint KEYEVENTF_EXTENDEDKEY = 0x1;  //键按下
        private const uint KEYEVENTF_KEYUP = 0x2;  //键释放

        /// <summary>
        /// Holds the last sales number read from the scanner box; GetFocus resets it to empty after
        /// each handled action.
        /// </summary>
        private string SalesNo { get; set; }

        #region 左侧即将开始
        /// <summary>
        /// One-based page now shown in the left grid. GetLeftMealNoList sets it to the page it
        /// slices, and LeftTimer_Tick drops it to 0 after the last page so the next increment wraps
        /// back to page 1.
        /// </summary>
        private int currentPageIndexComing = 1; //当前页
        /// <summary>
        /// Left grid capacity, LeftRow times LeftColNum, set in FrmMain_Load and 0 until then; it
        /// decides whether the left list needs rotation.
        /// </summary>
        private int mealPageSizeComing { get; set; }    //每页显示牌号个数
        /// <summary>
        /// Number of left pages; it is recomputed only where rotation is started or restarted, so
        /// the timer uses the count from the last list that needed paging.
        /// </summary>
        private int pageCountComing { get; set; }    //总共页数
        /// <summary>
        /// The slice of lstMakeMealnoComing that was last bound as a page.
        /// </summary>
        List<string> lstCurrentMealComing { get; set; }
        /// <summary>
        /// Full left list stored by GetMealList and the push handler, and the source of every page
        /// slice; UpdateBindMeal does not change it.
        /// </summary>
        List<string> lstMakeMealnoComing { get; set; }//所有牌号列表
        #endregion

        #region 右侧开始结束
        /// <summary>
        /// Right-grid counterpart of currentPageIndexComing, maintained by GetRightMealNoList and
        /// RightTimer_Tick.
        /// </summary>
        private int currentPageIndexServed = 1; //当前页
        /// <summary>
        /// Right grid capacity, RightRow times RightColNum, set in FrmMain_Load.
        /// </summary>
        private int mealPageSizeServed { get; set; }    //每页显示牌号个数
        /// <summary>
        /// Number of right pages, recomputed only where right rotation is started or restarted.
        /// </summary>
        private int pageCountServed { get; set; }    //总共页数
        List<string> lstCurrentMealServed { get; set; }
        /// <summary>
        /// Full right list stored by GetMealList and the push handler, and the source of the right
        /// page slices.
        /// </summary>
        List<string> lstGetMealnoServed { get; set; }//所有牌号列表
        #endregion

        /// <summary>
        /// Subscribes to the push event, then calls the handler once directly before any push has
        /// arrived; any exception inside that call is caught and logged by the handler itself.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            WebStockInfo.WebRefreshBindMealByPromEvent += WebRefreshBindMealByProm;
            WebRefreshBindMealByProm("");
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Arms the WebStockInfo timers before the first fetch.
            StartWebStock();
            // The label grids must exist before GetMealList binds into them, because both Bind
            // methods address the grid's Controls by position.
            ShowLeftMealList();
            ShowRightMealList();
            // Replaces the designer's heading and footer text with LeftTitle, RightTitle and
            // BottomTitle from the INI data.
            ShowTitle();
            GetMealList();
            GetFocus();
        }

        /// <summary>
        /// 获取大屏牌号列表
        /// </summary>
        private void GetMealList()
        {
            // Any exception from the request, the parsing or the binding is swallowed, and the
            // finally block still clears the scanner box and restores focus.
            try
            {
                // Builds the query string from the store identifiers held in
                // APICommonData.tokenReturn.
                string strWhere = string.Format("storeId={0}&storeSysCode={1}"
                                             , APICommonData.tokenReturn.data.StoreId
                                             , APICommonData.tokenReturn.data.StoreSysCode);

                // rm is assigned before the lambda runs, and the lambda replaces it with the API
                // result.
                ResultModel<APIReturnData> rm = new ResultModel<APIReturnData>();

                // FrmWaiting receives the request as a delegate and is shown modally below; rm is
                // captured by the lambda and is read only after ShowDialog returns.
                FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                {
                    rm = APIMealBLL.GetMealList(strWhere);

                }, 300, "正在获取大屏牌号数据,请稍后...", false, true);

                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);

                // A non-empty Message from FrmWaiting counts as failure: it is logged and shown,
                // the waiting form is disposed, and the method returns without touching the grids.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    Log.SaveLogByBusiness(frmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);
                    return;
                }
                else
                {
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);
                }

                // A null result stops here with a message. IsSuccess is not consulted on this
                // path; only rm.Data decides whether there is anything to bind.
                if (rm == null)
                {
                    DrasaRiaMessageBox.ShowMsg("获取获取大屏牌号数据失败:云端返回数据为空!");
                    return;
                }

                if (rm.Data != null)
                {
                    // rm.Data.data is a JSON string parsed into MealMaster, which carries
                    // makeMealno for the left grid and getMealno for the right grid.
                    string strMeal = rm.Data.data;
                    if (!string.IsNullOrEmpty(strMeal))
                    {
                        JsonFile<MealMaster> jsonFile = new JsonFile<MealMaster>();
                        MealMaster jsonMeal = jsonFile.GetInstanceByStr(strMeal);
                        if (jsonMeal != null)
                        {
                            // A null list leaves its side as it was, unlike the push handler's
                            // single-list branches, which clear the other side.
                            if (jsonMeal.makeMealno != null)
                            {
                                lstMakeMealnoComing = jsonMeal.makeMealno;
                                // Rotation is used only when OpenLeftGDTime is exactly "1" and the
                                // list exceeds one page. Otherwise the whole list is bound, and
                                // BindLeftComing shows the first page's worth of numbers and
                                // blanks the remaining cells.
                                if (SysConfig.GetInstance().SysINIData.OpenLeftGDTime == "1")
                                {
                                    if (lstMakeMealnoComing.Count > mealPageSizeComing)
                                    {
                                        // The division is done in decimal so it is not truncated
                                        // before the ceiling: 14 numbers with a page size of 6
                                        // give 2.33, which rounds up to 3 pages.
                                        pageCountComing = DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(lstMakeMealnoComing.Count) / DataParse.GetDecimal(mealPageSizeComing)));

                                        // Also resets currentPageIndexComing to 1, so a refresh
                                        // restarts the rotation from the first page.
                                        lstCurrentMealComing = GetLeftMealNoList(1);
                                        BindLeftComing(lstCurrentMealComing);
                                        // A timer that was stopped or disposed reports Enabled
                                        // false, so a new one is created. A running timer is kept,
                                        // so no two timers tick the same side.
                                        if (timerLeftComing == null || timerLeftComing.Enabled == false)
                                        {
                                            TimeLeftStart();
                                        }
                                    }
                                    else
                                    {
                                        if (timerLeftComing != null)
                                        {
                                            // The timer is stopped but not disposed; a later
                                            // TimeLeftStart replaces the field with a new timer.
                                            timerLeftComing.Stop();
                                        }
                                        BindLeftComing(jsonMeal.makeMealno);
                                    }
                                }
                                else
                                {
                                    BindLeftComing(jsonMeal.makeMealno);
                                }
                            }

                            if (jsonMeal.getMealno != null)
                            {
                                // The right side follows the same decisions using OpenRightGDTime,
                                // mealPageSizeServed and the right-hand fields.
                                lstGetMealnoServed = jsonMeal.getMealno;
                                if (SysConfig.GetInstance().SysINIData.OpenRightGDTime == "1")
                                {
                                    if (lstGetMealnoServed.Count > mealPageSizeServed)
                                    {
                                        pageCountServed = DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(lstGetMealnoServed.Count) / DataParse.GetDecimal(mealPageSizeServed)));

                                        lstCurrentMealServed = GetRightMealNoList(1);
                                        BindRightServed(lstCurrentMealServed);
                                        if (timerRightServed == null || timerRightServed.Enabled == false)
                                        {
                                            TimeRightStart();
                                        }
                                    }
                                    else
                                    {
                                        if (timerRightServed != null)
                                        {
                                            timerRightServed.Stop();
                                        }
                                        BindRightServed(jsonMeal.getMealno);
                                    }
                                }
                                else
                                {
                                    BindRightServed(jsonMeal.getMealno);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on every exit, including the early returns, so the next scan starts from an
                // empty box.
                txtKeyword.Text = string.Empty;
                GetFocus();
            }
        }

        #region 左侧轮播方法块
        /// <summary>
        /// Advances the left grid by one page per tick. With 3 pages, starting on page 1, the ticks
        /// show page 2, then page 3 (the index is reset to 0), then page 1, giving the cycle 1, 2,
        /// 3, 1. Exceptions are swallowed so none escapes the tick handler.
        /// </summary>
        private void LeftTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                currentPageIndexComing = currentPageIndexComing + 1;

                lstCurrentMealComing = GetLeftMealNoList(currentPageIndexComing);
                BindLeftComing(lstCurrentMealComing);

                if (currentPageIndexComing >= pageCountComing)
                {
                    currentPageIndexComing = 0;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取左侧列表
        /// </summary>
        private List<string> GetLeftMealNoList(int currentPageIndex)
        {
            // Returns the slice from (page-1)*size up to but excluding page*size of
            // lstMakeMealnoComing, cut off at the end of the list. With a page size of 6 and 14
            // numbers, page 1 gives indexes 0-5, page 2 gives 6-11 and page 3 gives 12-13. A null
            // or empty list yields an empty slice.
            List<string> lstCurrentPageMealComing = new List<string>();
            // Side effect: the requested page becomes the current page. Callers that ask for page
            // 1 rely on this to reset the rotation.
            currentPageIndexComing = currentPageIndex;

            try
            {
                if (lstMakeMealnoComing != null
                    && lstMakeMealnoComing.Count > 0)
                {
                    var toIndex = currentPageIndex * mealPageSizeComing;
                    var fromIndex = (currentPageIndex - 1) * mealPageSizeComing;

                    for (int i = 0; i < lstMakeMealnoComing.Count; i++)
                    {
                        // Page 1 takes its own branch, but the result matches the general range
                        // test because its fromIndex is 0.
                        if (currentPageIndex == 1)
                        {
                            if (i < toIndex)
                            {
                                lstCurrentPageMealComing.Add(lstMakeMealnoComing[i]);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            if ((i >= fromIndex) && (i < toIndex))
                            {
                                lstCurrentPageMealComing.Add(lstMakeMealnoComing[i]);
                                continue;
                            }
                            else if (i >= toIndex)
                            {
                                // Indexes past the end of the page cannot contribute, so the loop
                                // stops early.
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return lstCurrentPageMealComing;
        }
        #endregion

        #region 右侧轮播方法块
        /// <summary>
        /// Mirror of LeftTimer_Tick for the right grid, using currentPageIndexServed and
        /// pageCountServed.
        /// </summary>
        private void RightTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                currentPageIndexServed = currentPageIndexServed + 1;

                lstCurrentMealServed = GetRightMealNoList(currentPageIndexServed);
                BindRightServed(lstCurrentMealServed);

                if (currentPageIndexServed >= pageCountServed)
                {
                    currentPageIndexServed = 0;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取右侧列表
        /// </summary>
        private List<string> GetRightMealNoList(int currentPageIndex)
        {
            // Slices lstGetMealnoServed by mealPageSizeServed exactly as GetLeftMealNoList does,
            // and likewise sets currentPageIndexServed to the requested page.
            List<string> lstCurrentPageMealServed = new List<string>();
            currentPageIndexServed = currentPageIndex;

            try
            {
                if (lstGetMealnoServed != null
                    && lstGetMealnoServed.Count > 0)
                {
                    var toIndex = currentPageIndex * mealPageSizeServed;
                    var fromIndex = (currentPageIndex - 1) * mealPageSizeServed;

                    for (int i = 0; i < lstGetMealnoServed.Count; i++)
                    {
                        if (currentPageIndex == 1)
                        {
                            if (i < toIndex)
                            {
                                lstCurrentPageMealServed.Add(lstGetMealnoServed[i]);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            if ((i >= fromIndex) && (i < toIndex))
                            {
                                lstCurrentPageMealServed.Add(lstGetMealnoServed[i]);
                                continue;
                            }
                            else if (i >= toIndex)
                            {
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return lstCurrentPageMealServed;
        }
        #endregion

        /// <summary>
        /// 更新牌号状态，取餐
        /// </summary>
        private void UpdateMealStatus(string strSalesNo)
        {
            try
            {
                // The request carries the scanned sales number plus the store identifiers from the
                // token. Its reply both rebinds the grids and reports the number's status.
                MealStatusUpdate mealStatus = new MealStatusUpdate();
                mealStatus.salesNo = strSalesNo;
                mealStatus.storeId = APICommonData.tokenReturn.data.StoreId;
                mealStatus.storeSysCode = APICommonData.tokenReturn.data.StoreSysCode;

                ResultModel<APIReturnData> rm = new ResultModel<APIReturnData>();

                // The update runs inside FrmWaiting, shown modally; rm is inspected only after
                // ShowDialog returns.
                FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                {
                    rm = APIMealBLL.PutMealnoStatusUpdate(mealStatus);

                }, 30, "正在更新牌号信息,请稍后...", false, true);

                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);

                // A FrmWaiting message counts as failure and returns before rm is examined.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    Log.SaveLogByBusiness(frmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                    return;
                }

                // The error text is chosen in order: the server's rm.Data.msg, then
                // rm.ErrorMessage, then a generic message.
                if (!rm.IsSuccess)
                {
                    if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg("更新牌号信息失败:" + rm.Data.msg);
                    }
                    else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg("更新牌号信息失败:" + rm.ErrorMessage);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("更新牌号信息失败!");
                    }
                    return;
                }

                if (rm.IsSuccess)
                {
                    // Success needs both IsSuccess and a Data.code of "0"; any other code falls
                    // through to the same three-step error message.
                    if (rm.Data.code.Equals("0"))
                    {
                        Log.SaveLogByBusiness("更新牌号信息成功,单号:" + strSalesNo);

                        if (rm.Data != null)
                        {
                            // The reply data holds refreshed lists. UpdateBindMeal binds them
                            // directly and leaves the stored lists, page counts and timers
                            // unchanged.
                            var strMeal = rm.Data.data;
                            UpdateBindMeal(strMeal);

                            JsonFile<MealMaster> jsonFile = new JsonFile<MealMaster>();
                            // The same JSON is parsed again for posStoreMealno. Its numStatus
                            // picks the notice: 2 reports that the order was already picked up,
                            // any value above 2 that it is already completed, and lower values
                            // show nothing.
                            MealMaster jsonMeal = jsonFile.GetInstanceByStr(strMeal);
                            if (jsonMeal != null
                                && jsonMeal.posStoreMealno != null)
                            {
                                if (jsonMeal.posStoreMealno.numStatus == 2)
                                {
                                    DrasaRiaMessageBox.ShowMsg("该订单已取餐!");
                                }
                                else if (jsonMeal.posStoreMealno.numStatus > 2)
                                {
                                    DrasaRiaMessageBox.ShowMsg("该订单已完成!");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg("更新牌号信息失败:" + rm.Data.msg);
                        }
                        else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg("更新牌号信息失败:" + rm.ErrorMessage);
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("更新牌号信息失败!");
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Clears the box and restores focus on every path, so the next scan is read on its
                // own.
                txtKeyword.Text = string.Empty;
                GetFocus();
            }
        }

        /// <summary>
        /// 读取标题
        /// </summary>
        private void ShowTitle()
        {
            // Reads the INI singleton on each call; empty settings leave the labels blank.
            lblLeft.Text = SysConfig.GetInstance().SysINIData.LeftTitle;
            lblRight.Text = SysConfig.GetInstance().SysINIData.RightTitle;
            lblBottom.Text = SysConfig.GetInstance().SysINIData.BottomTitle;
        }

        #region 左侧列表控制方法

        /// <summary>
        /// 初始化左侧列表
        /// </summary>
        private void ShowLeftMealList()
        {
            // Builds the left grid as a TableLayoutPanel of LeftColNum columns by LeftRow rows
            // with equal percentage sizes. The panel is placed in cell (0,0) of tlpLeftComing and
            // filled with one white Label per cell.
            try
            {
                var colnum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftColNum);
                var row = DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftRow);
                this.tabPanelLeftContent = new TableLayoutPanel();
                this.tabPanelLeftContent.Margin = new Padding(0);
                this.tlpLeftComing.Controls.Add(this.tabPanelLeftContent, 0, 0);
                this.tabPanelLeftContent.ColumnCount = colnum;
                for (int i = 1; i <= colnum; i++)
                {
                    // Each track gets an equal share: 3 columns get 33.33% each, and 2 rows below
                    // get 50% each.
                    float col = 100F / colnum;
                    this.tabPanelLeftContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, col));
                }
                this.tabPanelLeftContent.Dock = DockStyle.Fill;
                // Location and Size are set, but Dock Fill makes the panel fill its cell, so they
                // do not decide its final bounds.
                this.tabPanelLeftContent.Location = new Point(4, 106);
                this.tabPanelLeftContent.Name = "tabPanelLeftContent";
                this.tabPanelLeftContent.RowCount = row;
                for (int i = 1; i <= row; i++)
                {
                    float rows = 100F / row;
                    this.tabPanelLeftContent.RowStyles.Add(new RowStyle(SizeType.Percent, rows));
                }
                this.tabPanelLeftContent.Size = new Size(769, 513);
                this.tabPanelLeftContent.TabIndex = 1;

                // One label per cell. The labels are added in order and fill the grid left to
                // right, then row by row, so with 3 columns and 2 rows Controls[0] to Controls[5]
                // are the cells in reading order.
                var num = colnum * row;

                for (int i = 0; i < num; i++)
                {
                    Label newLabel = new Label();
                    newLabel.ForeColor = Color.White;
                    newLabel.Dock = DockStyle.Fill;
                    tabPanelLeftContent.Controls.Add(newLabel);
                }
            }
            catch
            {
            }
            finally
            {
                GetFocus();
            }

        }

        /// <summary>
        /// 绑定左侧列表
        /// </summary>
        private void BindLeftComing(List<string> lstMeal)
        {
            // Writes numbers into the left labels by position. A null list blanks every label.
            // Otherwise at most LeftRow*LeftColNum numbers are written, each label getting its
            // text, a font at LeftFontSize and centred alignment. When fewer numbers arrive, the
            // leftover cells are blanked from the last cell backwards.
            try
            {
                //为空则全部清空
                if (lstMeal == null)
                {
                    for (int i = 0; i < tabPanelLeftContent.Controls.Count; i++)
                    {
                        tabPanelLeftContent.Controls[i].Text = "";
                    }
                }
                else
                {
                    var iMealCount = lstMeal.Count;
                    // Capacity is recomputed from the same settings ShowLeftMealList used, so it
                    // matches the number of labels built.
                    var iPage = DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftRow) * DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftColNum);
                    for (int i = 0; lstMeal != null && i < lstMeal.Count; i++)
                    {
                        string strmeal = lstMeal[i];
                        var lblMeal = tabPanelLeftContent.Controls[i] as Label;
                        if (lblMeal != null)
                        {
                            lblMeal.Text = strmeal;
                            lblMeal.Font = new Font("宋体", DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftFontSize));
                            lblMeal.TextAlign = ContentAlignment.MiddleCenter;
                        }

                        // Stops at the last cell, so a list longer than one page shows only its
                        // first page's worth.
                        if ((iPage - 1) == i)
                        {
                            break;
                        }
                    }

                    // Example: with 6 cells and 4 numbers, labels 0-3 are filled, Num is 2, and
                    // labels 5 and 4 are blanked, which removes numbers left over from the
                    // previous bind.
                    if (iMealCount < iPage)
                    {
                        var Num = iPage - iMealCount;
                        for (var j = 0; j < Num; j++)
                        {
                            tabPanelLeftContent.Controls[(iPage - 1) - j].Text = "";
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 右侧列表控制方法

        /// <summary>
        /// 初始化右侧列表
        /// </summary>
        private void ShowRightMealList()
        {
            // Builds the right grid the same way as ShowLeftMealList, using the Right settings.
            // Its label text colour #b9ff52 is the same colour as lblRight's background.
            try
            {
                var colnum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightColNum);
                var row = DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightRow);
                this.tabPanelRightContent = new TableLayoutPanel();
                this.tabPanelRightContent.Margin = new Padding(0);
                this.tlpRightServed.Controls.Add(this.tabPanelRightContent, 0, 0);
                this.tabPanelRightContent.ColumnCount = colnum;
                for (int i = 1; i <= colnum; i++)
                {
                    float col = 100F / colnum;
                    this.tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, col));
                }
                this.tabPanelRightContent.Dock = DockStyle.Fill;
                this.tabPanelRightContent.Location = new Point(4, 106);
                this.tabPanelRightContent.Name = "tabPanelRightContent";
                this.tabPanelRightContent.RowCount = row;
                for (int i = 1; i <= row; i++)
                {
                    float rows = 100F / row;
                    this.tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, rows));
                }
                this.tabPanelRightContent.Size = new Size(769, 513);
                this.tabPanelRightContent.TabIndex = 1;

                var num = colnum * row;

                for (int i = 0; i < num; i++)
                {
                    Label newLabel = new Label();
                    newLabel.ForeColor = ColorTranslator.FromHtml("#b9ff52");
                    newLabel.Dock = DockStyle.Fill;
                    tabPanelRightContent.Controls.Add(newLabel);
                }
            }
            catch
            {
            }
            finally
            {
                GetFocus();
            }

        }

        /// <summary>
        /// 绑定右侧列表
        /// </summary>
        private void BindRightServed(List<string> lstMeal)
        {
            // Binds the right grid with the same rules as BindLeftComing, using RightRow,
            // RightColNum and a bold font at RightFontSize.
            try
            {
                //为空则全部清空
                if (lstMeal == null)
                {
                    for (int i = 0; i < tabPanelRightContent.Controls.Count; i++)
                    {
                        tabPanelRightContent.Controls[i].Text = "";
                    }
                }
                else
                {
                    var iMealCount = lstMeal.Count;
                    var iPage = DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightRow) * DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightColNum);
                    for (int i = 0; lstMeal != null && i < lstMeal.Count; i++)
                    {
                        string strmeal = lstMeal[i];
                        var lblMeal = tabPanelRightContent.Controls[i] as Label;
                        if (lblMeal != null)
                        {
                            lblMeal.Text = strmeal;
                            lblMeal.Font = new Font("宋体", DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightFontSize), FontStyle.Bold);
                            lblMeal.TextAlign = ContentAlignment.MiddleCenter;
                        }

                        if ((iPage - 1) == i)
                        {
                            break;
                        }
                    }

                    if (iMealCount < iPage)
                    {
                        var Num = iPage - iMealCount;
                        for (var j = 0; j < Num; j++)
                        {
                            tabPanelRightContent.Controls[(iPage - 1) - j].Text = "";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region WebSocket

        /// <summary>
        /// 启动WebSocket
        /// </summary>
        public static void StartWebStock()
        {
            // The interval is given in seconds and multiplied to milliseconds below: 60 * 1000 =
            // 60000.
            int Interval = 60;
            //WebSocket缓存更新定时器
            WebStockInfo.Timer_WebSocket.Interval = Interval * 1000;
            // Each Elapsed handler is attached with +=, so a second call of this method would run
            // each handler twice per interval; FrmMain_Shown calls it once.
            WebStockInfo.Timer_WebSocket.Elapsed += WebStockInfo.Timers_Websocket_Elapsed;
            WebStockInfo.Timer_WebSocket.Enabled = true;


            //程序运行15秒后检查WebSocket是否连接成功
            WebStockInfo.Timer_StartProgram.Interval = 15000;
            WebStockInfo.Timer_StartProgram.Elapsed += WebStockInfo.Timer_StartProgram_Elapsed;
            WebStockInfo.Timer_StartProgram.Enabled = true;

            //监控WebSocket是否一直在运行，半小时自动判定一次
            WebStockInfo.Timer_monitor.Interval = 1800000;
            WebStockInfo.Timer_monitor.Elapsed += WebStockInfo.Timer_monitor_Elapsed;
            WebStockInfo.Timer_monitor.Enabled = true;
        }

        #endregion

        #region 快捷键操作

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while the scanner
        /// box has focus. Escape asks for confirmation and closes through Utils.Close on Yes. F5
        /// reloads both lists from the server.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认退出系统吗？", "温馨提示") == DialogResult.No)
                {
                    GetFocus();
                    return;
                }

                Utils.Close();
            }
            else if (e.KeyCode == Keys.F5)
            {
                GetMealList();
            }
        }
        #endregion

        #region Socket通道
        /// <summary>
        /// 推送更新所有牌号
        /// </summary>
        private void UpdateBindMeal(string strMeal)
        {
            // Parses a MealMaster string and binds both full lists on the form's thread through
            // Invoke; an empty string does nothing. The lists are not stored and rotation is not
            // started or stopped, so while a timer runs, its next tick shows a page from the
            // stored list instead.
            try
            {
                if (!string.IsNullOrEmpty(strMeal))
                {
                    JsonFile<MealMaster> jsonFile = new JsonFile<MealMaster>();
                    MealMaster jsonMeal = jsonFile.GetInstanceByStr(strMeal);

                    this.Invoke(new Action(() =>
                    {
                        BindLeftComing(jsonMeal.makeMealno);
                        BindRightServed(jsonMeal.getMealno);
                    }));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 订阅Socket推送通道消息处理
        /// </summary>
        private void WebRefreshBindMealByProm(string strMeal)
        {
            // Picks a branch from the raw pushed text. The literal "null" clears both sides. A
            // payload containing both getMealno and makeMealno updates both sides. One containing
            // getMealno alone updates the right side and clears the left. Anything else is read as
            // a makeMealno payload, which updates the left side and clears the right. The
            // both-keys test must come before the getMealno test, because a full payload also
            // contains "getMealno". UI work goes through Invoke, and exceptions are logged as
            // errors.
            try
            {
                Log.SaveLogByBusiness("Socket返回数据:" + strMeal);

                //为空则全部清空
                if (strMeal == "null")
                {
                    // Stop and Dispose leave each field pointing at a disposed timer whose Enabled
                    // is false. That is what lets the later null-or-disabled checks create a fresh
                    // timer.
                    this.Invoke(new Action(() =>
                    {
                        if (timerLeftComing != null && timerLeftComing.Enabled == true)
                        {
                            timerLeftComing.Stop();
                            timerLeftComing.Dispose();
                        }

                        if (timerRightServed != null && timerRightServed.Enabled == true)
                        {
                            timerRightServed.Stop();
                            timerRightServed.Dispose();
                        }

                        BindLeftComing(null);
                        BindRightServed(null);
                    }));
                }
                else if (strMeal.Contains("getMealno") && strMeal.Contains("makeMealno"))
                {
                    JsonFile<MealMaster> jsonFile = new JsonFile<MealMaster>();
                    MealMaster jsonMeal = jsonFile.GetInstanceByStr(strMeal);

                    this.Invoke(new Action(() =>
                    {
                        if (jsonMeal.makeMealno != null)
                        {
                            lstMakeMealnoComing = jsonMeal.makeMealno;
                            // There is no rotation when the list fits one page or OpenLeftGDTime
                            // is not "1": the running timer is disposed and the full list is
                            // bound. Otherwise the pages are recounted and page 1 is shown. A
                            // timer already running keeps its interval and continues from page 1.
                            if (lstMakeMealnoComing.Count <= mealPageSizeComing || SysConfig.GetInstance().SysINIData.OpenLeftGDTime != "1")
                            {
                                if (timerLeftComing != null && timerLeftComing.Enabled == true)
                                {
                                    timerLeftComing.Stop();
                                    timerLeftComing.Dispose();
                                }

                                BindLeftComing(jsonMeal.makeMealno);
                            }
                            else
                            {
                                pageCountComing = DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(lstMakeMealnoComing.Count) / DataParse.GetDecimal(mealPageSizeComing)));

                                lstCurrentMealComing = GetLeftMealNoList(1);
                                BindLeftComing(lstCurrentMealComing);

                                if (timerLeftComing == null || timerLeftComing.Enabled == false)
                                {
                                    TimeLeftStart();
                                }
                            }
                        }

                        if (jsonMeal.getMealno != null)
                        {
                            // The right side follows the same rule using OpenRightGDTime and
                            // mealPageSizeServed.
                            lstGetMealnoServed = jsonMeal.getMealno;
                            if (lstGetMealnoServed.Count <= mealPageSizeServed || SysConfig.GetInstance().SysINIData.OpenRightGDTime != "1")
                            {
                                if (timerRightServed != null && timerRightServed.Enabled == true)
                                {
                                    timerRightServed.Stop();
                                    timerRightServed.Dispose();
                                }

                                BindRightServed(jsonMeal.getMealno);
                            }
                            else
                            {
                                pageCountServed = DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(lstGetMealnoServed.Count) / DataParse.GetDecimal(mealPageSizeServed)));

                                lstCurrentMealServed = GetRightMealNoList(1);
                                BindRightServed(lstCurrentMealServed);

                                if (timerRightServed == null || timerRightServed.Enabled == false)
                                {
                                    TimeRightStart();
                                }
                            }
                        }
                    }));
                }
                else if (strMeal.Contains("getMealno"))
                {
                    // A getMealno-only payload is parsed as GetMealMaster. A null result or a null
                    // list skips the whole update and leaves both grids as they were.
                    JsonFile<GetMealMaster> jsonFile = new JsonFile<GetMealMaster>();
                    GetMealMaster jsonMeal = jsonFile.GetInstanceByStr(strMeal);
                    if (jsonMeal != null && jsonMeal.getMealno != null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (timerLeftComing != null && timerLeftComing.Enabled == true)
                            {
                                timerLeftComing.Stop();
                                timerLeftComing.Dispose();
                            }

                            // The left grid is blanked and its rotation stopped, but
                            // lstMakeMealnoComing keeps its old contents.
                            BindLeftComing(null);

                            lstGetMealnoServed = jsonMeal.getMealno;
                            if (lstGetMealnoServed.Count <= mealPageSizeServed || SysConfig.GetInstance().SysINIData.OpenRightGDTime != "1")
                            {
                                if (timerRightServed != null && timerRightServed.Enabled == true)
                                {
                                    timerRightServed.Stop();
                                    timerRightServed.Dispose();
                                }

                                BindRightServed(jsonMeal.getMealno);
                            }
                            else
                            {
                                pageCountServed = DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(lstGetMealnoServed.Count) / DataParse.GetDecimal(mealPageSizeServed)));

                                lstCurrentMealServed = GetRightMealNoList(1);
                                BindRightServed(lstCurrentMealServed);

                                if (timerRightServed == null || timerRightServed.Enabled == false)
                                {
                                    TimeRightStart();
                                }
                            }
                        }));
                    }
                }
                else
                {
                    // Any other payload is parsed as MakeMealnoMaster; this mirrors the getMealno
                    // branch with the sides swapped.
                    JsonFile<MakeMealnoMaster> jsonFile = new JsonFile<MakeMealnoMaster>();
                    MakeMealnoMaster jsonMeal = jsonFile.GetInstanceByStr(strMeal);
                    if (jsonMeal != null && jsonMeal.makeMealno != null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            lstMakeMealnoComing = jsonMeal.makeMealno;
                            if (lstMakeMealnoComing.Count <= mealPageSizeComing || SysConfig.GetInstance().SysINIData.OpenLeftGDTime != "1")
                            {
                                if (timerLeftComing != null && timerLeftComing.Enabled == true)
                                {
                                    timerLeftComing.Stop();
                                    timerLeftComing.Dispose();
                                }

                                BindLeftComing(jsonMeal.makeMealno);
                            }
                            else
                            {
                                pageCountComing = DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(lstMakeMealnoComing.Count) / DataParse.GetDecimal(mealPageSizeComing)));

                                lstCurrentMealComing = GetLeftMealNoList(1);
                                BindLeftComing(lstCurrentMealComing);

                                if (timerLeftComing == null || timerLeftComing.Enabled == false)
                                {
                                    TimeLeftStart();
                                }
                            }

                            if (timerRightServed != null && timerRightServed.Enabled == true)
                            {
                                timerRightServed.Stop();
                                timerRightServed.Dispose();
                            }

                            BindRightServed(null);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("WebSocket回调绑定大屏列表:" + ex.Message);
            }
        }

        /// <summary>
        /// 开启左侧自动时间轮播
        /// </summary>
        private void TimeLeftStart()
        {
            // LeftGDTime is in seconds, so "5" gives 5000 ms. A Windows Forms Timer rejects an
            // interval below 1, so the setting must be at least 1; the exception reaches the
            // caller's catch.
            int timerinterval = DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftGDTime) * 1000;
            // Each call creates a new timer and overwrites the field, and callers invoke this only
            // when no enabled timer exists. The ticks run on the UI thread, so LeftTimer_Tick can
            // change the labels directly.
            timerLeftComing = new Timer();
            timerLeftComing.Interval = timerinterval;
            timerLeftComing.Tick += LeftTimer_Tick;
            timerLeftComing.Start();

        }

        /// <summary>
        /// 开启右侧自动时间轮播
        /// </summary>
        private void TimeRightStart()
        {
            // Same as TimeLeftStart, using RightGDTime and RightTimer_Tick.
            int timerinterval = DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightGDTime) * 1000;
            timerRightServed = new Timer();
            timerRightServed.Interval = timerinterval;
            timerRightServed.Tick += RightTimer_Tick;
            timerRightServed.Start();

        }

        #endregion

        #region 扫码取餐

        /// <summary>
        /// The designer draws the scanner box black on black with no border at y=808, below the
        /// 738-pixel client area. Pressing Enter in it submits the trimmed text as the sales
        /// number.
        /// </summary>
        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    SalesNo = txtKeyword.Text.Trim();

                    UpdateMealStatus(SalesNo);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Makes the scanner box the active, focused control, so scanner input lands there after
        /// dialogs, grid builds and rebinds.
        /// </summary>
        private void GetFocus()
        {
            SalesNo = "";
            this.ActiveControl = txtKeyword;
            txtKeyword.Focus();
        }
        #endregion

        /// <summary>
        /// Clicking the footer gives a second exit route, with the same confirmation as Escape.
        /// </summary>
        private void lblBottom_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认退出系统吗？", "温馨提示") == DialogResult.No)
            {
                GetFocus();
                return;
            }

            Utils.Close();
        }

        /// <summary>
        /// 打开大小写锁定状态
        /// </summary>
        void TurnOnCapsLock()
        {
            //模拟键盘Capital按键：打开/关闭大小写键 
            keybd_event(VK_CAPITAL, 0x45, KEYEVENTF_EXTENDEDKEY, UIntPtr.Zero);
            // Releases the key pressed by the call above. The pair toggles Caps Lock instead of
            // forcing it on, so it ends up off if it was already on.
            keybd_event(VK_CAPITAL, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        /// <summary>
        /// Load runs before Shown, so the page sizes are set before GetMealList and the push
        /// handler compare list lengths against them. Example: 3 rows by 4 columns give 12 numbers
        /// per page. A failure here is swallowed and leaves both sizes at 0.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                TurnOnCapsLock();

                var iLRow = DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftRow);
                var iLColNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.LeftColNum);
                mealPageSizeComing = iLRow * iLColNum;

                var iRRow = DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightRow);
                var iRColNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.RightColNum);
                mealPageSizeServed = iRRow * iRColNum;
            }
            catch
            {

            }
        }
    }
}
