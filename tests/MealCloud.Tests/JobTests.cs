using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MealCloud.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartSignsInAndOpensTheScreen()
        {
            using (Cloud cloud = new Cloud())
            {
                cloud.Server.Command("make S1 101");
                Thread main = Screen.Run(() => Program.Main(new string[0]));
                FrmMain form = Screen.Open<FrmMain>();
                Screen.Until(() => Screen.Grid(form, "tabPanelLeftContent") == "101", "numbers");
                Assert.Equal(12, Screen.Get(form, () => Screen.Field<TableLayoutPanel>(form, "tabPanelLeftContent").Controls.Count));
                Assert.Equal("准备中Coming", Screen.Get(form, () => Screen.Field<Label>(form, "lblLeft").Text));
                Control keyword = Screen.Field<TextBox>(form, "txtKeyword");
                Screen.Key(keyword, Screen.WM_KEYDOWN, (int)Keys.Escape);
                Assert.Equal("确认退出系统吗？", Screen.Answer(DialogResult.No));
                Screen.Key(keyword, Screen.WM_KEYDOWN, (int)Keys.Escape);
                Screen.Answer(DialogResult.Yes);
                Assert.True(main.Join(10000));
            }
        }
    }
}
