/*
 * Borderless form that, once shown, runs the given DoWork handler on a BackgroundWorker and races
 * it against a timer; whichever finishes first closes the form. After the form closes, Message is
 * empty on success, holds the innermost exception text if the work threw, or holds a timeout text
 * if the timer fired first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TLog;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 等待提示窗体，后台执行任务，结束后自动关闭
    /// </summary>
    public class FrmWaiting : Form
    {
        private readonly BackgroundWorker worker = new BackgroundWorker();

        private readonly Timer timerOut = new Timer();

        /// <summary>
        /// 任务出错或超时的信息，成功为空
        /// </summary>
        public string Message { get; private set; }

        /// <param name="work">后台执行的任务</param>
        /// <param name="iSeconds">超时秒数</param>
        /// <param name="strTip">提示文字</param>
        /// <param name="isShowCancel">是否显示取消</param>
        /// <param name="isTopMost">是否置顶</param>
        public FrmWaiting(DoWorkEventHandler work, int iSeconds, string strTip, bool isShowCancel, bool isTopMost)
        {
            Message = string.Empty;
            this.TopMost = isTopMost;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(400, 80);
            Label lblTip = new Label();
            lblTip.Text = strTip;
            lblTip.Dock = DockStyle.Fill;
            lblTip.Font = new Font("宋体", 14F);
            lblTip.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblTip);

            worker.DoWork += work;
            worker.RunWorkerCompleted += (sender, e) =>
            {
                // After the timeout has closed the form, Visible is false, so a late completion
                // neither overwrites the timeout Message nor closes the form again.
                if (!this.IsDisposed && this.Visible)
                {
                    if (e.Error != null)
                    {
                        Message = e.Error.GetBaseException().Message;
                        Log.SaveLogByError(string.Format("{0}出错:{1}", strTip, Message));
                    }
                    this.Close();
                }
            };
            // The interval is in milliseconds, so 30 seconds gives 30000; zero or negative seconds
            // make the Timer throw here.
            timerOut.Interval = iSeconds * 1000;
            timerOut.Tick += (sender, e) =>
            {
                // Stopped first so that it fires only once; nothing cancels the worker, which
                // keeps running in the background.
                timerOut.Stop();
                Message = string.Format("{0}超时({1}秒)!", strTip, iSeconds);
                this.Close();
            };
            // Both start on Shown rather than in the constructor, so the timeout counts from the
            // moment the form appears.
            this.Shown += (sender, e) =>
            {
                timerOut.Start();
                worker.RunWorkerAsync();
            };
            this.FormClosed += (sender, e) => timerOut.Dispose();
        }
    }
}
