/*
 * Covers the rules the screen's jobs rest on: paging of the left grid, which grid a push clears,
 * the reconnect limit, sign-in failures, the cloud's scan refusals, the message shown when the
 * cloud is unreachable, and the INI and parsing helpers. Tests that change shared settings save
 * the old values first and restore them in finally, because SysConfig's SysINIData is a single
 * instance for the whole run. Private members of FrmMain are reached by reflection. The paging
 * timer is slowed down and ticked by hand, so each page turn happens at a point the test chooses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.WebStock;
using Xunit;

namespace MealCloud.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// 25 made numbers with 12 cells per page give three pages (101–112, 113–124, 125), and a
        /// fourth turn wraps back to the first.
        /// </summary>
        [Fact]
        public void PagingTurnsToTheNextPageAndBackToTheFirst()
        {
            using (Cloud cloud = new Cloud())
            {
                for (int i = 101; i <= 125; i++)
                {
                    cloud.Server.Command(string.Format("make S{0} {0}", i));
                }
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                Assert.Equal("101,102,103,104,105,106,107,108,109,110,111,112", Screen.Grid(form, "tabPanelLeftContent"));
                System.Windows.Forms.Timer timer = Screen.Field<System.Windows.Forms.Timer>(form, "timerLeftComing");
                Assert.True(timer.Enabled);
                Assert.Equal(5000, timer.Interval);
                // Ten minutes keeps the real timer from turning pages during the test, so only
                // turn() does.
                form.Invoke(new Action(() => timer.Interval = 600000));
                // LeftTimer_Tick is private; invoking it on the form's thread performs exactly one
                // page turn each time turn() runs.
                MethodInfo tick = typeof(FrmMain).GetMethod("LeftTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                Action turn = () => form.Invoke(new Action(() => tick.Invoke(form, new object[] { timer, EventArgs.Empty })));
                turn();
                Assert.Equal("113,114,115,116,117,118,119,120,121,122,123,124", Screen.Grid(form, "tabPanelLeftContent"));
                turn();
                Assert.Equal("125", Screen.Grid(form, "tabPanelLeftContent"));
                turn();
                Assert.Equal("101,102,103,104,105,106,107,108,109,110,111,112", Screen.Grid(form, "tabPanelLeftContent"));
                // One page fewer while page 2 shows: F5 goes back to page 1, and the next page is not blank
                turn();
                // With S101 done, 24 numbers remain, which is two pages. The F5 reload returns to
                // page 1 (102–113), and the next turn shows 114–125, a full page rather than a
                // blank one.
                cloud.Server.Command("done S101");
                TextBox keyword = Screen.Field<TextBox>(form, "txtKeyword");
                Screen.Key(keyword, Screen.WM_KEYDOWN, (int)Keys.F5);
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent").StartsWith("102,"), "F5 reload");
                turn();
                Assert.Equal("114,115,116,117,118,119,120,121,122,123,124,125", Screen.Grid(form, "tabPanelLeftContent"));
                // All on one page: F5 stops the page turns
                for (int i = 102; i <= 114; i++)
                {
                    // After 102–114 are done, 11 numbers remain and fit on one page, so after F5
                    // the timer must be disabled.
                    cloud.Server.Command(string.Format("done S{0}", i));
                }
                Screen.Key(keyword, Screen.WM_KEYDOWN, (int)Keys.F5);
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "115,116,117,118,119,120,121,122,123,124,125", "F5 reload");
                Assert.False(Screen.Get(form, () => timer.Enabled));
                form.Invoke(new Action(form.Close));
            }
        }

        /// <summary>
        /// Each push shows only the lists it carries, as the wait labels name them; the grid for a
        /// list left out of a push is emptied rather than keeping its old numbers.
        /// </summary>
        [Fact]
        public void PushesClearTheSideThatTheyLeaveOut()
        {
            using (Cloud cloud = new Cloud())
            {
                cloud.Server.Command("make S1 101");
                cloud.Server.Command("ready S1");
                cloud.Server.Command("make S2 102");
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                Screen.OpenWebSocket();
                // Once S2 is ready, nothing is being made, so the left grid must empty while the
                // right grid shows both numbers.
                cloud.Server.Command("ready S2");
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "" && Screen.Grid(form, "tabPanelRightContent") == "101,102", "only getMealno");
                cloud.Server.Command("make S3 103");
                cloud.Server.Command("done S1");
                cloud.Server.Command("done S2");
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "103" && Screen.Grid(form, "tabPanelRightContent") == "", "only makeMealno");
                // With every order done, the left grid must end up empty as well.
                cloud.Server.Command("done S3");
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "", "null");
                // Paging off: a push does not turn pages
                SysINIData data = SysConfig.GetInstance().SysINIData;
                string openLeftGDTime = data.OpenLeftGDTime;
                try
                {
                    // "0" switches paging off; the 13 numbers made next are more than the 12 cells
                    // of one page.
                    data.OpenLeftGDTime = "0";
                    for (int i = 104; i <= 116; i++)
                    {
                        cloud.Server.Command(string.Format("make S{0} {0}", i));
                    }
                    PropertyInfo coming = typeof(FrmMain).GetProperty("lstMakeMealnoComing", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Waits on the private coming list rather than the grid, because the grid
                    // shows at most 12 and cannot tell when all 13 have arrived.
                    Screen.Until(() => Screen.Get(form, () => ((List<string>)coming.GetValue(form)).Count == 13), "13 numbers pushed");
                    Assert.Equal("104,105,106,107,108,109,110,111,112,113,114,115", Screen.Grid(form, "tabPanelLeftContent"));
                    // The timer field stays null, so with paging off no page-turn timer exists at
                    // all.
                    Assert.Null(Screen.Field<System.Windows.Forms.Timer>(form, "timerLeftComing"));
                }
                finally
                {
                    data.OpenLeftGDTime = openLeftGDTime;
                }
                form.Invoke(new Action(form.Close));
            }
        }

        /// <summary>
        /// After the cloud stops, the socket retries on its own; the log must reach the third
        /// attempt and, a second later, still show no fourth.
        /// </summary>
        [Fact]
        public void ReconnectsStopAfterThree()
        {
            int start;
            using (Cloud cloud = new Cloud())
            {
                // Signs in directly, without the screen, before opening the socket; "" is the
                // success result.
                Assert.Equal("", APICommonData.Login(cloud.Url, "store001", "123456"));
                Screen.OpenWebSocket();
                // Only the log text written after this point is searched, since the day's log file
                // also holds earlier runs and tests.
                start = Screen.Log("Socket").Length;
            }
            Screen.Until(() => Screen.Log("Socket").Substring(start).Contains("尝试第3次自动连接"), "third reconnect");
            Thread.Sleep(1000);
            Assert.DoesNotContain("尝试第4次", Screen.Log("Socket").Substring(start));
        }

        [Fact]
        public void SignInRefusedOrUnreachableShowsWhyAndNoScreen()
        {
            SysINIData data = SysConfig.GetInstance().SysINIData;
            string password = data.StorePassword;
            try
            {
                using (new Cloud())
                {
                    data.StorePassword = "wrong";
                    ManualResetEvent main = Screen.Run(() => Program.Main(new string[0]));
                    Assert.Equal("门店账号或密码错误", Screen.Answer(DialogResult.OK));
                    Assert.True(main.WaitOne(60000));
                }
                // The Cloud has been disposed, so nothing is listening at the URL it left in the
                // settings.
                ManualResetEvent unreachable = Screen.Run(() => Program.Main(new string[0]));
                Assert.StartsWith("登录失败:", Screen.Answer(DialogResult.OK));
                Assert.True(unreachable.WaitOne(60000));
                // Neither failed start may leave a form open.
                Assert.Empty(Application.OpenForms);
            }
            finally
            {
                data.StorePassword = password;
            }
        }

        /// <summary>
        /// The cloud's refusals are shown as message boxes for three cases: an order already done,
        /// an unknown order ID, and an empty one.
        /// </summary>
        [Fact]
        public void ScanShowsTheCloudsRefusals()
        {
            using (Cloud cloud = new Cloud())
            {
                cloud.Server.Command("make S1 101");
                cloud.Server.Command("done S1");
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                TextBox keyword = Screen.Field<TextBox>(form, "txtKeyword");
                Screen.Type(keyword, "S1");
                Assert.Equal("该订单已完成!", Screen.Answer(DialogResult.OK));
                Screen.Type(keyword, "X9");
                Assert.Equal("更新牌号信息失败:未找到该销售单号:X9", Screen.Answer(DialogResult.OK));
                // With an empty string, Type sends only "\r", which submits an empty keyword.
                Screen.Type(keyword, "");
                Assert.Equal("更新牌号信息失败:销售单号不能为空", Screen.Answer(DialogResult.OK));
                form.Invoke(new Action(form.Close));
            }
        }

        /// <summary>
        /// The screen starts while the cloud is up; after Dispose, F5 must show a non-empty message
        /// that is also written to the Business log.
        /// </summary>
        [Fact]
        public void UnreachableCloudShowsTheWaitingMessage()
        {
            ManualResetEvent main;
            FrmMain form;
            using (new Cloud())
            {
                form = Screen.Start(out main);
            }
            Screen.Key(Screen.Field<TextBox>(form, "txtKeyword"), Screen.WM_KEYDOWN, (int)Keys.F5);
            string message = Screen.Answer(DialogResult.OK);
            Assert.NotEmpty(message);
            Assert.Contains(message, Screen.Log("Business"));
            form.Invoke(new Action(form.Close));
        }

        /// <summary>
        /// Reading a missing file gives "". A second write to LeftRow replaces the value in place,
        /// and a new key in an existing section is added to that section, before the next one
        /// begins.
        /// </summary>
        [Fact]
        public void IniFileReadsAndWritesWithMissingFileSectionOrKey()
        {
            // A GUID file name in the temp folder keeps this file apart from the program's INI and
            // from other runs.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            INIFile ini = new INIFile(path);
            Assert.Equal("", ini.IniReadValue("MealCloud", "LeftRow"));
            ini.IniWriteValue("MealCloud", "LeftRow", "4");
            ini.IniWriteValue("Other", "Key", "x");
            ini.IniWriteValue("MealCloud", "LeftTitle", "准备中");
            ini.IniWriteValue("MealCloud", "LeftRow", "6");
            Assert.Equal(new[] { "[MealCloud]", "LeftRow=6", "LeftTitle=准备中", "[Other]", "Key=x" }, File.ReadAllLines(path));
            Assert.Equal("准备中", ini.IniReadValue("MealCloud", "LeftTitle"));
            // A key that exists only in another section reads as "".
            Assert.Equal("", ini.IniReadValue("Other", "LeftRow"));
            File.Delete(path);
        }

        [Fact]
        public void ParsersTakeEmptyAndBadInput()
        {
            Assert.Null(new JsonFile<MealMaster>().GetInstanceByStr(""));
            Assert.Equal(0, DataParse.GetInt("abc"));
            Assert.Equal(0, DataParse.GetInt(null));
            Assert.Equal(0m, DataParse.GetDecimal("x"));
            // The page count for 13 numbers at 12 per page: 13 / 12 ≈ 1.083, and the ceiling gives
            // 2.
            Assert.Equal(2, DataParse.GetInt(Math.Ceiling(DataParse.GetDecimal(13) / DataParse.GetDecimal(12))));
        }
    }
}
