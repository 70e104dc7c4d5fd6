using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.WebStock;
using Xunit;

namespace MealCloud.Tests
{
    /// <summary>One test for each job of the screen, through Program as the exe starts it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Checks the first state after sign-in: both grid titles, twelve cells in each grid, and
        /// focus in the keyword box where scanned order IDs are typed.
        /// </summary>
        [Fact]
        public void StartSignsInAndOpensTheScreen()
        {
            // The Cloud object itself is not kept; the test needs only the server it starts and
            // the API URL it sets, and Dispose stops the server after the form has closed.
            using (new Cloud())
            {
                ManualResetEvent main;
                // Start returns only once lstGetMealnoServed is non-null, so the grids asserted
                // below already hold the first load.
                FrmMain form = Screen.Start(out main);
                Assert.Equal("准备中Coming", Screen.Get(form, () => Screen.Field<Label>(form, "lblLeft").Text));
                Assert.Equal("请取餐Served", Screen.Get(form, () => Screen.Field<Label>(form, "lblRight").Text));
                // Twelve cells exist even though nothing was made here, so the cells are there but
                // empty.
                Assert.Equal(12, Screen.Get(form, () => Screen.Field<TableLayoutPanel>(form, "tabPanelLeftContent").Controls.Count));
                Assert.Equal(12, Screen.Get(form, () => Screen.Field<TableLayoutPanel>(form, "tabPanelRightContent").Controls.Count));
                Assert.Equal("txtKeyword", Screen.Get(form, () => form.ActiveControl.Name));
                form.Invoke(new Action(form.Close));
                // The event is set when Program.Main returns, so this proves closing the form ends
                // the program within a minute.
                Assert.True(main.WaitOne(60000));
            }
        }

        /// <summary>
        /// Numbers made before start show on the first load, and one made afterwards shows only
        /// after F5.
        /// </summary>
        [Fact]
        public void NumbersLoadOnShownAndAgainOnF5()
        {
            using (Cloud cloud = new Cloud())
            {
                cloud.Server.Command("make S1 101");
                cloud.Server.Command("make S2 102");
                // As the asserts show, a made number lands in the left grid and one made ready
                // moves to the right grid.
                cloud.Server.Command("ready S2");
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                Assert.Equal("101", Screen.Grid(form, "tabPanelLeftContent"));
                Assert.Equal("102", Screen.Grid(form, "tabPanelRightContent"));
                // This number is made after the load, so the left grid still shows only 101 until
                // the reload.
                cloud.Server.Command("make S3 103");
                // F5 is posted as WM_KEYDOWN to the box's WndProc, so the form's own key handling
                // runs; Key returns before the message is handled, hence Until rather than an
                // immediate assert.
                Screen.Key(Screen.Field<TextBox>(form, "txtKeyword"), Screen.WM_KEYDOWN, (int)Keys.F5);
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "101,103", "F5 reload");
                form.Invoke(new Action(form.Close));
            }
        }

        [Fact]
        public void PushedNumbersRedrawTheScreen()
        {
            using (Cloud cloud = new Cloud())
            {
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                // The socket is opened and confirmed alive before the make commands, so the
                // cloud's pushes reach this screen without F5.
                Screen.OpenWebSocket();
                cloud.Server.Command("make S1 101");
                cloud.Server.Command("make S2 102");
                cloud.Server.Command("ready S2");
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "101" && Screen.Grid(form, "tabPanelRightContent") == "102", "push");
                form.Invoke(new Action(form.Close));
            }
        }

        /// <summary>
        /// Scanning the order ID of a ready number removes it from the right grid, and a second
        /// scan of the same ID is refused with a message box.
        /// </summary>
        [Fact]
        public void ScanningCollectsTheOrder()
        {
            using (Cloud cloud = new Cloud())
            {
                cloud.Server.Command("make S1 101");
                cloud.Server.Command("ready S1");
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                Assert.Equal("101", Screen.Grid(form, "tabPanelRightContent"));
                TextBox keyword = Screen.Field<TextBox>(form, "txtKeyword");
                // Type sends each character as WM_CHAR and then "\r", so the text is submitted as
                // if Enter ended it.
                Screen.Type(keyword, "S1");
                Screen.Until(() => Screen.Grid(form, "tabPanelRightContent") == "", "collected");
                Screen.Type(keyword, "S1");
                Assert.Equal("该订单已取餐!", Screen.Answer(DialogResult.OK));
                form.Invoke(new Action(form.Close));
            }
        }

        [Fact]
        public void SettingsSaveToTheIniFile()
        {
            // The current values are kept so finally can put them back, because this test saves
            // into the program's real INI file.
            INIFile ini = INIFile.GetInstance();
            SysINIData data = SysConfig.GetInstance().SysINIData;
            string leftRow = data.LeftRow, leftTitle = data.LeftTitle, bottomTitle = data.BottomTitle;
            try
            {
                // With the argument "setting", Main is expected to open FrmSetting rather than the
                // main screen.
                ManualResetEvent main = Screen.Run(() => Program.Main(new[] { "setting" }));
                FrmSetting form = Screen.Open<FrmSetting>();
                ComboBox comLeftRow = Screen.Field<ComboBox>(form, "comLeftRow");
                // Waits until the form has selected the INI's LeftRow, so the edits below come
                // after the form's own loading.
                Screen.Until(() => leftRow.Equals(Screen.Get(form, () => comLeftRow.SelectedValue)), "INI values selected");
                form.Invoke(new Action(() =>
                {
                    comLeftRow.SelectedValue = "6";
                    Screen.Field<TextBox>(form, "txtLeftTitle").Text = "制作中";
                    Screen.Field<TextBox>(form, "txtBottomTitle").Text = "请留意\r\n您的号码";
                }));
                Assert.Equal("大屏底部标题文字:", Screen.Get(form, () => Screen.Field<Label>(form, "label12").Text));
                Screen.Click(Screen.Field<Button>(form, "btnUISave"));
                Assert.Equal("保存成功.", Screen.Answer(DialogResult.OK));
                Assert.Equal("6", ini.IniReadValue("MealCloud", INIType.MealCloud_LEFT_ROW));
                Assert.Equal("制作中", ini.IniReadValue("MealCloud", INIType.MealCloud_LeftTitle));
                // RightGDTime was not edited, yet the saved file must hold 5 for it.
                Assert.Equal("5", ini.IniReadValue("MealCloud", INIType.MealCloud_RightGDTime));
                // The two-line bottom title has to come back from the INI with its CR LF intact.
                Assert.Equal("请留意\r\n您的号码", ini.IniReadValue("MealCloud", INIType.MealCloud_BottomTitle));
                // Saving also updates the shared SysINIData, not only the file.
                Assert.Equal("6", data.LeftRow);
                Screen.Click(Screen.Field<Button>(form, "btnClose"));
                Assert.True(main.WaitOne(60000));
            }
            finally
            {
                // Each assignment sets the in-memory field and yields the same value for the INI
                // write, restoring both in one step.
                ini.IniWriteValue("MealCloud", INIType.MealCloud_LEFT_ROW, data.LeftRow = leftRow);
                ini.IniWriteValue("MealCloud", INIType.MealCloud_LeftTitle, data.LeftTitle = leftTitle);
                ini.IniWriteValue("MealCloud", INIType.MealCloud_BottomTitle, data.BottomTitle = bottomTitle);
            }
        }

        /// <summary>
        /// Escape and a click on the bottom label both ask before exiting: No keeps the program
        /// running with focus back in the keyword box, while Yes ends Main.
        /// </summary>
        [Fact]
        public void ExitAsksFirst()
        {
            using (new Cloud())
            {
                ManualResetEvent main;
                FrmMain form = Screen.Start(out main);
                Screen.Key(Screen.Field<TextBox>(form, "txtKeyword"), Screen.WM_KEYDOWN, (int)Keys.Escape);
                Assert.Equal("确认退出系统吗？", Screen.Answer(DialogResult.No));
                // Main not returning within 500 ms is taken to mean the program is still running
                // after No.
                Assert.False(main.WaitOne(500));
                Assert.True(Screen.Get(form, () => Screen.Field<TextBox>(form, "txtKeyword").Focused));
                Screen.Click(Screen.Field<Label>(form, "lblBottom"));
                Assert.Equal("确认退出系统吗？", Screen.Answer(DialogResult.Yes));
                Assert.True(main.WaitOne(60000));
            }
        }

        /// <summary>
        /// These libc descriptor calls are used by the voice test below to capture stderr.
        /// </summary>
        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// Voice writes its mciSendString commands to descriptor 2, so the test points that
        /// descriptor at a temp file and reads the lines back.
        /// </summary>
        [Fact]
        public void VoiceSendsItsCommandsToWinmm()
        {
            string path = Path.GetTempFileName();
            // dup keeps a copy of the current stderr so it can be put back afterwards.
            int saved = dup(2);
            int file = open(path, 0x241, 0x1A4);
            // After dup2, anything written to descriptor 2 goes into the temp file.
            dup2(file, 2);
            try
            {
                WebStockInfo.Voice("/tmp/ding.wav");
            }
            finally
            {
                // Restoring stderr in finally keeps the test run's own stderr intact even if Voice
                // throws.
                dup2(saved, 2);
                close(file);
                close(saved);
            }
            // The three commands must appear in this order: close everything, open the file under
            // an alias, play that alias.
            Assert.Equal(new[] { "mciSendString: close all", "mciSendString: open /tmp/ding.wav alias song", "mciSendString: play song" }, File.ReadAllLines(path));
        }
    }
}
