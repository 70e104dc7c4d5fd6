namespace MealCloud
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.palMain = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.palBottom = new System.Windows.Forms.Panel();
            this.lblBottom = new System.Windows.Forms.Label();
            this.palLeft = new System.Windows.Forms.Panel();
            this.lblLeft = new System.Windows.Forms.Label();
            this.palRight = new System.Windows.Forms.Panel();
            this.lblRight = new System.Windows.Forms.Label();
            this.palComing = new System.Windows.Forms.Panel();
            this.tlpLeftComing = new System.Windows.Forms.TableLayoutPanel();
            this.palServed = new System.Windows.Forms.Panel();
            this.tlpRightServed = new System.Windows.Forms.TableLayoutPanel();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.palMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.palBottom.SuspendLayout();
            this.palLeft.SuspendLayout();
            this.palRight.SuspendLayout();
            this.palComing.SuspendLayout();
            this.palServed.SuspendLayout();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.tlpMain);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Margin = new System.Windows.Forms.Padding(0);
            this.palMain.Name = "palMain";
            this.palMain.Size = new System.Drawing.Size(1024, 738);
            this.palMain.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.palBottom, 0, 2);
            this.tlpMain.Controls.Add(this.palLeft, 0, 0);
            this.tlpMain.Controls.Add(this.palRight, 1, 0);
            this.tlpMain.Controls.Add(this.palComing, 0, 1);
            this.tlpMain.Controls.Add(this.palServed, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.Size = new System.Drawing.Size(1024, 738);
            this.tlpMain.TabIndex = 0;
            // 
            // palBottom
            // 
            this.tlpMain.SetColumnSpan(this.palBottom, 2);
            this.palBottom.Controls.Add(this.lblBottom);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBottom.Location = new System.Drawing.Point(0, 658);
            this.palBottom.Margin = new System.Windows.Forms.Padding(0);
            this.palBottom.Name = "palBottom";
            this.palBottom.Size = new System.Drawing.Size(1024, 80);
            this.palBottom.TabIndex = 0;
            // 
            // lblBottom
            // 
            this.lblBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBottom.Font = new System.Drawing.Font("宋体", 22F);
            this.lblBottom.ForeColor = System.Drawing.Color.White;
            this.lblBottom.Location = new System.Drawing.Point(0, 0);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(1024, 80);
            this.lblBottom.TabIndex = 0;
            this.lblBottom.Text = "请留意您的订单号码取餐Please check your number...";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBottom.Click += new System.EventHandler(this.lblBottom_Click);
            // 
            // palLeft
            // 
            this.palLeft.Controls.Add(this.lblLeft);
            this.palLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palLeft.Location = new System.Drawing.Point(0, 0);
            this.palLeft.Margin = new System.Windows.Forms.Padding(0);
            this.palLeft.Name = "palLeft";
            this.palLeft.Size = new System.Drawing.Size(512, 60);
            this.palLeft.TabIndex = 1;
            // 
            // lblLeft
            // 
            this.lblLeft.BackColor = System.Drawing.Color.DimGray;
            this.lblLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLeft.Font = new System.Drawing.Font("宋体", 22F);
            this.lblLeft.ForeColor = System.Drawing.Color.White;
            this.lblLeft.Location = new System.Drawing.Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(512, 60);
            this.lblLeft.TabIndex = 0;
            this.lblLeft.Text = "准备中Coming";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palRight
            // 
            this.palRight.Controls.Add(this.lblRight);
            this.palRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palRight.Location = new System.Drawing.Point(512, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(0);
            this.palRight.Name = "palRight";
            this.palRight.Size = new System.Drawing.Size(512, 60);
            this.palRight.TabIndex = 2;
            // 
            // lblRight
            // 
            this.lblRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(255)))), ((int)(((byte)(82)))));
            this.lblRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRight.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRight.ForeColor = System.Drawing.Color.Black;
            this.lblRight.Location = new System.Drawing.Point(0, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(512, 60);
            this.lblRight.TabIndex = 0;
            this.lblRight.Text = "请取餐Served";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palComing
            // 
            this.palComing.Controls.Add(this.tlpLeftComing);
            this.palComing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palComing.Location = new System.Drawing.Point(0, 60);
            this.palComing.Margin = new System.Windows.Forms.Padding(0);
            this.palComing.Name = "palComing";
            this.palComing.Size = new System.Drawing.Size(512, 598);
            this.palComing.TabIndex = 3;
            // 
            // tlpLeftComing
            // 
            this.tlpLeftComing.ColumnCount = 1;
            this.tlpLeftComing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftComing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeftComing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeftComing.Location = new System.Drawing.Point(0, 0);
            this.tlpLeftComing.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeftComing.Name = "tlpLeftComing";
            this.tlpLeftComing.RowCount = 1;
            this.tlpLeftComing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftComing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 598F));
            this.tlpLeftComing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 598F));
            this.tlpLeftComing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 598F));
            this.tlpLeftComing.Size = new System.Drawing.Size(512, 598);
            this.tlpLeftComing.TabIndex = 0;
            // 
            // palServed
            // 
            this.palServed.Controls.Add(this.tlpRightServed);
            this.palServed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palServed.Location = new System.Drawing.Point(512, 60);
            this.palServed.Margin = new System.Windows.Forms.Padding(0);
            this.palServed.Name = "palServed";
            this.palServed.Size = new System.Drawing.Size(512, 598);
            this.palServed.TabIndex = 4;
            // 
            // tlpRightServed
            // 
            this.tlpRightServed.ColumnCount = 1;
            this.tlpRightServed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRightServed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRightServed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRightServed.Location = new System.Drawing.Point(0, 0);
            this.tlpRightServed.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRightServed.Name = "tlpRightServed";
            this.tlpRightServed.RowCount = 1;
            this.tlpRightServed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRightServed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 598F));
            this.tlpRightServed.Size = new System.Drawing.Size(512, 598);
            this.tlpRightServed.TabIndex = 0;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.Black;
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.ForeColor = System.Drawing.Color.Black;
            this.txtKeyword.Location = new System.Drawing.Point(12, 808);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(100, 14);
            this.txtKeyword.TabIndex = 1;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.palMain);
            this.Controls.Add(this.txtKeyword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.Text = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.palMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.palBottom.ResumeLayout(false);
            this.palLeft.ResumeLayout(false);
            this.palRight.ResumeLayout(false);
            this.palComing.ResumeLayout(false);
            this.palServed.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel palMain;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel palBottom;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.Panel palLeft;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Panel palRight;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Panel palComing;
        private System.Windows.Forms.TableLayoutPanel tlpLeftComing;
        private System.Windows.Forms.Panel palServed;
        private System.Windows.Forms.TableLayoutPanel tlpRightServed;
        private System.Windows.Forms.TableLayoutPanel tabPanelLeftContent;
        private System.Windows.Forms.TableLayoutPanel tabPanelRightContent;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Timer timerLeftComing;
        private System.Windows.Forms.Timer timerRightServed;
    }
}
