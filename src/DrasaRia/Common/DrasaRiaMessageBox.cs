/*
 * Builds, in code, a modal dialog that stays on top, used instead of the standard message box. The
 * private constructor places a centred label above a bottom strip of buttons. ShowMsg and
 * ShowConfirmMsg each create one, show it with ShowDialog and dispose it. The buttons close the
 * dialog through their DialogResult, so no click handlers are needed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.Common
{
    /// <summary>
    /// 消息提示框
    /// </summary>
    public class DrasaRiaMessageBox : Form
    {
        private DrasaRiaMessageBox(string strMsg, string strCaption, bool bConfirm)
        {
            this.Text = strCaption;
            this.ClientSize = new Size(400, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;
            Label lblMsg = new Label();
            lblMsg.Text = strMsg;
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.Font = new Font("宋体", 14F);
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            FlowLayoutPanel palButton = new FlowLayoutPanel();
            palButton.Dock = DockStyle.Bottom;
            palButton.Height = 40;
            // Right-to-left flow puts the first button added at the right edge, so 否 ends up to
            // the right of 是.
            palButton.FlowDirection = FlowDirection.RightToLeft;
            if (bConfirm)
            {
                // Esc triggers 否 and Enter triggers 是.
                this.CancelButton = AddButton(palButton, "否", DialogResult.No);
                this.AcceptButton = AddButton(palButton, "是", DialogResult.Yes);
            }
            else
            {
                this.AcceptButton = AddButton(palButton, "确定", DialogResult.OK);
            }
            // Docking runs from the last control added to the first, so the panel takes the bottom
            // 40 pixels and the label fills what remains.
            this.Controls.Add(lblMsg);
            this.Controls.Add(palButton);
        }

        private static Button AddButton(Control parent, string strText, DialogResult result)
        {
            Button btn = new Button();
            btn.Text = strText;
            btn.DialogResult = result;
            parent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowMsg(string strMsg, string strCaption)
        {
            using (DrasaRiaMessageBox box = new DrasaRiaMessageBox(strMsg, strCaption, false))
            {
                box.ShowDialog();
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowMsg(string strMsg, params int[] args)
        {
            // args is ignored, and the caption is always 提示.
            ShowMsg(strMsg, "提示");
        }

        /// <summary>
        /// 显示确认信息，返回是或否
        /// </summary>
        public static DialogResult ShowConfirmMsg(string strMsg, string strCaption)
        {
            using (DrasaRiaMessageBox box = new DrasaRiaMessageBox(strMsg, strCaption, true))
            {
                // Closing with the title-bar button gives Cancel, which is reported as No, so
                // callers only ever get Yes or No.
                return box.ShowDialog() == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
            }
        }
    }
}
