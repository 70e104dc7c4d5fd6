/*
 * A settings form for the screen's left and right display areas: each area has a row count, a
 * column count, a font size, a paging checkbox with its interval, and a title, plus one bottom
 * title. The constructor only builds the controls. When the form loads, each drop-down is filled
 * with a fixed list of choices and the current values are copied in from the shared
 * `SysConfig.GetInstance().SysINIData` object. Saving writes every value to the "MealCloud"
 * section of the INI file through `INIFile`. It then puts the same string back into `SysINIData`,
 * so other code reading that shared object sees the new settings without reloading the file.
 */
using DrasaRia.Common;
using DrasaRia.WebStock;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MealCloud
{
    /// <summary>
    /// The form has no system title bar, so the close button in the header panel and the save
    /// button in the footer are its only built-in ways to act.
    /// </summary>
    public class FrmSetting : Form
    {
        /// <summary>
        /// This is the designer container released in `Dispose`; it is null unless something
        /// creates and assigns it.
        /// </summary>
        private IContainer components;

        private Panel panel1;

        /// <summary>
        /// This is a three-row grid: a fixed 60 pixel header, a body that takes the remaining
        /// height, and a fixed 60 pixel footer.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;

        private Panel panel2;

        private Button btnClose;

        private Label label1;

        private Panel panel3;

        private Button btnUISave;

        private Panel panel4;

        private Label label5;

        private Label label6;

        private ComboBox comRightFontSize;

        private Label label7;

        private ComboBox comRightRow;

        private ComboBox comRightColNum;

        private Label label8;

        private Label label2;

        private Label label3;

        private ComboBox comLeftFontSize;

        private Label label4;

        private ComboBox comLeftRow;

        private ComboBox comLeftColNum;

        private Label label25;

        private TextBox txtLeftTitle;

        private Label label9;

        private TextBox txtRightTitle;

        private Label label10;

        private TextBox txtBottomTitle;

        private Label label12;

        private Label label11;

        private Label label14;

        private ComboBox comRightGDTime;

        private Label label13;

        private ComboBox comLeftGDTime;

        /// <summary>
        /// Each checkbox maps to an INI value of "1" when checked and "0" when not.
        /// </summary>
        private CheckBox chkOpenRightGDTime;

        private CheckBox chkOpenLeftGDTime;

        /// <summary>
        /// Only the controls are created here. The saved values are loaded later by the `Load`
        /// handler, so reading the controls before the form loads gives the designer defaults.
        /// </summary>
        public FrmSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This method binds every drop-down to a hard-coded list and then selects the stored
        /// settings. The lists must be bound before any `SelectedValue` is assigned, because a
        /// selection can only match an item that is already in the data source.
        /// </summary>
        private void InitData()
        {
            // In every list the key and the value are the same numeric string. The drop-down
            // therefore shows exactly the text that gets stored, for example "4" both displayed
            // and saved.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("2", "2"));
            list.Add(new DictionaryEntry("3", "3"));
            list.Add(new DictionaryEntry("4", "4"));
            list.Add(new DictionaryEntry("5", "5"));
            list.Add(new DictionaryEntry("6", "6"));
            list.Add(new DictionaryEntry("7", "7"));
            list.Add(new DictionaryEntry("8", "8"));
            list.Add(new DictionaryEntry("9", "9"));
            list.Add(new DictionaryEntry("10", "10"));
            list.Add(new DictionaryEntry("11", "11"));
            list.Add(new DictionaryEntry("12", "12"));
            this.comLeftRow.DataSource = list;
            // These two properties bind the displayed text and the selected value to the two
            // halves of each `DictionaryEntry`.
            this.comLeftRow.DisplayMember = "value";
            this.comLeftRow.ValueMember = "key";
            List<DictionaryEntry> list2 = new List<DictionaryEntry>();
            list2.Add(new DictionaryEntry("2", "2"));
            list2.Add(new DictionaryEntry("3", "3"));
            list2.Add(new DictionaryEntry("4", "4"));
            list2.Add(new DictionaryEntry("5", "5"));
            list2.Add(new DictionaryEntry("6", "6"));
            this.comLeftColNum.DataSource = list2;
            this.comLeftColNum.DisplayMember = "value";
            this.comLeftColNum.ValueMember = "key";
            // Left font sizes step by 1 from 16 to 26, then by 10 from 36 to 106, giving 19
            // choices in all.
            List<DictionaryEntry> list3 = new List<DictionaryEntry>();
            list3.Add(new DictionaryEntry("16", "16"));
            list3.Add(new DictionaryEntry("17", "17"));
            list3.Add(new DictionaryEntry("18", "18"));
            list3.Add(new DictionaryEntry("19", "19"));
            list3.Add(new DictionaryEntry("20", "20"));
            list3.Add(new DictionaryEntry("21", "21"));
            list3.Add(new DictionaryEntry("22", "22"));
            list3.Add(new DictionaryEntry("23", "23"));
            list3.Add(new DictionaryEntry("24", "24"));
            list3.Add(new DictionaryEntry("25", "25"));
            list3.Add(new DictionaryEntry("26", "26"));
            list3.Add(new DictionaryEntry("36", "36"));
            list3.Add(new DictionaryEntry("46", "46"));
            list3.Add(new DictionaryEntry("56", "56"));
            list3.Add(new DictionaryEntry("66", "66"));
            list3.Add(new DictionaryEntry("76", "76"));
            list3.Add(new DictionaryEntry("86", "86"));
            list3.Add(new DictionaryEntry("96", "96"));
            list3.Add(new DictionaryEntry("106", "106"));
            this.comLeftFontSize.DataSource = list3;
            this.comLeftFontSize.DisplayMember = "value";
            this.comLeftFontSize.ValueMember = "key";
            List<DictionaryEntry> list4 = new List<DictionaryEntry>();
            list4.Add(new DictionaryEntry("2", "2"));
            list4.Add(new DictionaryEntry("3", "3"));
            list4.Add(new DictionaryEntry("4", "4"));
            list4.Add(new DictionaryEntry("5", "5"));
            list4.Add(new DictionaryEntry("6", "6"));
            list4.Add(new DictionaryEntry("7", "7"));
            list4.Add(new DictionaryEntry("8", "8"));
            list4.Add(new DictionaryEntry("9", "9"));
            list4.Add(new DictionaryEntry("10", "10"));
            list4.Add(new DictionaryEntry("11", "11"));
            list4.Add(new DictionaryEntry("12", "12"));
            this.comRightRow.DataSource = list4;
            this.comRightRow.DisplayMember = "value";
            this.comRightRow.ValueMember = "key";
            List<DictionaryEntry> list5 = new List<DictionaryEntry>();
            list5.Add(new DictionaryEntry("2", "2"));
            list5.Add(new DictionaryEntry("3", "3"));
            list5.Add(new DictionaryEntry("4", "4"));
            list5.Add(new DictionaryEntry("5", "5"));
            list5.Add(new DictionaryEntry("6", "6"));
            this.comRightColNum.DataSource = list5;
            this.comRightColNum.DisplayMember = "value";
            this.comRightColNum.ValueMember = "key";
            // Right font sizes start higher: they step by 1 from 26 to 36, then by 10 from 46 to
            // 176, giving 25 choices.
            List<DictionaryEntry> list6 = new List<DictionaryEntry>();
            list6.Add(new DictionaryEntry("26", "26"));
            list6.Add(new DictionaryEntry("27", "27"));
            list6.Add(new DictionaryEntry("28", "28"));
            list6.Add(new DictionaryEntry("29", "29"));
            list6.Add(new DictionaryEntry("30", "30"));
            list6.Add(new DictionaryEntry("31", "31"));
            list6.Add(new DictionaryEntry("32", "32"));
            list6.Add(new DictionaryEntry("33", "33"));
            list6.Add(new DictionaryEntry("34", "34"));
            list6.Add(new DictionaryEntry("35", "35"));
            list6.Add(new DictionaryEntry("36", "36"));
            list6.Add(new DictionaryEntry("46", "46"));
            list6.Add(new DictionaryEntry("56", "56"));
            list6.Add(new DictionaryEntry("66", "66"));
            list6.Add(new DictionaryEntry("76", "76"));
            list6.Add(new DictionaryEntry("86", "86"));
            list6.Add(new DictionaryEntry("96", "96"));
            list6.Add(new DictionaryEntry("106", "106"));
            list6.Add(new DictionaryEntry("116", "116"));
            list6.Add(new DictionaryEntry("126", "126"));
            list6.Add(new DictionaryEntry("136", "136"));
            list6.Add(new DictionaryEntry("146", "146"));
            list6.Add(new DictionaryEntry("156", "156"));
            list6.Add(new DictionaryEntry("166", "166"));
            list6.Add(new DictionaryEntry("176", "176"));
            this.comRightFontSize.DataSource = list6;
            this.comRightFontSize.DisplayMember = "value";
            this.comRightFontSize.ValueMember = "key";
            // The left and right interval choices are identical but are built as two separate
            // lists. If both combo boxes shared one list instance, they would share one currency
            // manager in the form's binding context, and changing one selection would move the
            // other.
            List<DictionaryEntry> list7 = new List<DictionaryEntry>();
            list7.Add(new DictionaryEntry("3", "3"));
            list7.Add(new DictionaryEntry("5", "5"));
            list7.Add(new DictionaryEntry("6", "6"));
            list7.Add(new DictionaryEntry("8", "8"));
            list7.Add(new DictionaryEntry("9", "9"));
            list7.Add(new DictionaryEntry("10", "10"));
            list7.Add(new DictionaryEntry("15", "15"));
            list7.Add(new DictionaryEntry("20", "20"));
            this.comLeftGDTime.DataSource = list7;
            this.comLeftGDTime.DisplayMember = "value";
            this.comLeftGDTime.ValueMember = "key";
            List<DictionaryEntry> list8 = new List<DictionaryEntry>();
            list8.Add(new DictionaryEntry("3", "3"));
            list8.Add(new DictionaryEntry("5", "5"));
            list8.Add(new DictionaryEntry("6", "6"));
            list8.Add(new DictionaryEntry("8", "8"));
            list8.Add(new DictionaryEntry("9", "9"));
            list8.Add(new DictionaryEntry("10", "10"));
            list8.Add(new DictionaryEntry("15", "15"));
            list8.Add(new DictionaryEntry("20", "20"));
            this.comRightGDTime.DataSource = list8;
            this.comRightGDTime.DisplayMember = "value";
            this.comRightGDTime.ValueMember = "key";
            // Selection works by exact string match against the keys. A stored "4" selects the
            // fourth-row choice, but "04" or "13" matches no entry.
            this.comLeftRow.SelectedValue = SysConfig.GetInstance().SysINIData.LeftRow;
            this.comLeftColNum.SelectedValue = SysConfig.GetInstance().SysINIData.LeftColNum;
            this.comLeftFontSize.SelectedValue = SysConfig.GetInstance().SysINIData.LeftFontSize;
            // Only the exact string "1" checks the box. Any other stored value, including "true"
            // or an empty string, leaves it unchecked.
            this.chkOpenLeftGDTime.Checked = (SysConfig.GetInstance().SysINIData.OpenLeftGDTime == "1");
            this.comLeftGDTime.SelectedValue = SysConfig.GetInstance().SysINIData.LeftGDTime;
            this.comRightRow.SelectedValue = SysConfig.GetInstance().SysINIData.RightRow;
            this.comRightColNum.SelectedValue = SysConfig.GetInstance().SysINIData.RightColNum;
            this.comRightFontSize.SelectedValue = SysConfig.GetInstance().SysINIData.RightFontSize;
            this.chkOpenRightGDTime.Checked = (SysConfig.GetInstance().SysINIData.OpenRightGDTime == "1");
            this.comRightGDTime.SelectedValue = SysConfig.GetInstance().SysINIData.RightGDTime;
            // The stored titles replace the sample texts set in the designer, so the designer text
            // is visible only until the form loads.
            this.txtLeftTitle.Text = SysConfig.GetInstance().SysINIData.LeftTitle;
            this.txtRightTitle.Text = SysConfig.GetInstance().SysINIData.RightTitle;
            this.txtBottomTitle.Text = SysConfig.GetInstance().SysINIData.BottomTitle;
        }

        /// <summary>
        /// Closing discards any edits not yet saved, because the controls are written to the INI
        /// file and `SysINIData` only in `btnUISave_Click`.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each setting is handled as a pair of steps: write the value to the INI file under its
        /// `INIType` key, then copy the same string into `SysINIData`. The writes happen one key at
        /// a time, so if a call throws partway through, the keys already handled stay saved in both
        /// places and the rest keep their old values.
        /// </summary>
        private void btnUISave_Click(object sender, EventArgs e)
        {
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_LEFT_ROW, this.comLeftRow.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.LeftRow = this.comLeftRow.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_LEFT_COLNUM, this.comLeftColNum.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.LeftColNum = this.comLeftColNum.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_LEFT_FONTSIZE, this.comLeftFontSize.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.LeftFontSize = this.comLeftFontSize.SelectedValue.ToString();
            // The checkbox becomes "1" or "0", the same encoding `InitData` expects when it reads
            // the value back.
            string strOpenLeftGDTime = this.chkOpenLeftGDTime.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_OpenLeftGDTime, strOpenLeftGDTime);
            SysConfig.GetInstance().SysINIData.OpenLeftGDTime = strOpenLeftGDTime;
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_LeftGDTime, this.comLeftGDTime.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.LeftGDTime = this.comLeftGDTime.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_RIGHT_ROW, this.comRightRow.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.RightRow = this.comRightRow.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_RIGHT_COLNUM, this.comRightColNum.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.RightColNum = this.comRightColNum.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_RIGHT_FONTSIZE, this.comRightFontSize.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.RightFontSize = this.comRightFontSize.SelectedValue.ToString();
            string strOpenRightGDTime = this.chkOpenRightGDTime.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_OpenRightGDTime, strOpenRightGDTime);
            SysConfig.GetInstance().SysINIData.OpenRightGDTime = strOpenRightGDTime;
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_RightGDTime, this.comRightGDTime.SelectedValue.ToString());
            SysConfig.GetInstance().SysINIData.RightGDTime = this.comRightGDTime.SelectedValue.ToString();
            // Leading and trailing spaces are removed before storing, and the same trimmed text
            // goes to both the file and memory. A title of "  Ready  " is therefore saved as
            // "Ready".
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_LeftTitle, this.txtLeftTitle.Text.Trim());
            SysConfig.GetInstance().SysINIData.LeftTitle = this.txtLeftTitle.Text.Trim();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_RightTitle, this.txtRightTitle.Text.Trim());
            SysConfig.GetInstance().SysINIData.RightTitle = this.txtRightTitle.Text.Trim();
            INIFile.GetInstance().IniWriteValue("MealCloud", INIType.MealCloud_BottomTitle, this.txtBottomTitle.Text.Trim());
            SysConfig.GetInstance().SysINIData.BottomTitle = this.txtBottomTitle.Text.Trim();
            // The confirmation appears only after all twelve settings have been written, so it
            // does not show if any step throws first.
            DrasaRiaMessageBox.ShowMsg("保存成功.");
        }

        /// <summary>
        /// Loading is deferred to this event so that `InitializeComponent` has already created and
        /// laid out every control `InitData` uses.
        /// </summary>
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            this.InitData();
        }

        /// <summary>
        /// The form releases the designer container before the base form disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method builds the layout. The header panel sits in row 0 with the title and close
        /// button, the settings panel fills row 1, and the save button panel sits in row 2. Row
        /// positions come from the indexes given to `Controls.Add`, not from the order of the
        /// calls. Layout is suspended while properties are set and resumed at the end, so the form
        /// arranges itself once instead of after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUISave = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkOpenRightGDTime = new System.Windows.Forms.CheckBox();
            this.chkOpenLeftGDTime = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comRightGDTime = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comLeftGDTime = new System.Windows.Forms.ComboBox();
            this.txtBottomTitle = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRightTitle = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLeftTitle = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comRightFontSize = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comRightRow = new System.Windows.Forms.ComboBox();
            this.comRightColNum = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comLeftFontSize = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comLeftRow = new System.Windows.Forms.ComboBox();
            this.comLeftColNum = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 738);
            this.panel1.TabIndex = 0;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 738);
            this.tableLayoutPanel1.TabIndex = 0;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 60);
            this.panel2.TabIndex = 1;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = MealCloud.Properties.Resources.new_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(975, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 40);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 20f);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "参数设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Controls.Add(this.btnUISave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 678);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1024, 60);
            this.panel3.TabIndex = 3;
            this.btnUISave.BackgroundImage = MealCloud.Properties.Resources.login_button;
            this.btnUISave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUISave.FlatAppearance.BorderSize = 0;
            this.btnUISave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUISave.Font = new System.Drawing.Font("宋体", 16f);
            this.btnUISave.ForeColor = System.Drawing.Color.White;
            this.btnUISave.Location = new System.Drawing.Point(408, 9);
            this.btnUISave.Name = "btnUISave";
            this.btnUISave.Size = new System.Drawing.Size(200, 44);
            this.btnUISave.TabIndex = 2;
            this.btnUISave.Text = "保存";
            this.btnUISave.UseVisualStyleBackColor = true;
            this.btnUISave.Click += new System.EventHandler(this.btnUISave_Click);
            this.panel4.Controls.Add(this.chkOpenRightGDTime);
            this.panel4.Controls.Add(this.chkOpenLeftGDTime);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.comRightGDTime);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.comLeftGDTime);
            this.panel4.Controls.Add(this.txtBottomTitle);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.txtRightTitle);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.txtLeftTitle);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.comRightFontSize);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.comRightRow);
            this.panel4.Controls.Add(this.comRightColNum);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.comLeftFontSize);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.comLeftRow);
            this.panel4.Controls.Add(this.comLeftColNum);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 60);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1024, 618);
            this.panel4.TabIndex = 4;
            this.chkOpenRightGDTime.AutoSize = true;
            this.chkOpenRightGDTime.Font = new System.Drawing.Font("黑体", 14f);
            this.chkOpenRightGDTime.Location = new System.Drawing.Point(36, 256);
            this.chkOpenRightGDTime.Name = "chkOpenRightGDTime";
            this.chkOpenRightGDTime.Size = new System.Drawing.Size(208, 23);
            this.chkOpenRightGDTime.TabIndex = 407;
            this.chkOpenRightGDTime.Text = "开启取餐号分页浏览";
            this.chkOpenRightGDTime.UseVisualStyleBackColor = true;
            this.chkOpenLeftGDTime.AutoSize = true;
            this.chkOpenLeftGDTime.Font = new System.Drawing.Font("黑体", 14f);
            this.chkOpenLeftGDTime.Location = new System.Drawing.Point(36, 109);
            this.chkOpenLeftGDTime.Name = "chkOpenLeftGDTime";
            this.chkOpenLeftGDTime.Size = new System.Drawing.Size(208, 23);
            this.chkOpenLeftGDTime.TabIndex = 406;
            this.chkOpenLeftGDTime.Text = "开启取餐号分页浏览";
            this.chkOpenLeftGDTime.UseVisualStyleBackColor = true;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("黑体", 14f);
            this.label14.Location = new System.Drawing.Point(316, 260);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(99, 19);
            this.label14.TabIndex = 404;
            this.label14.Text = "滚动间隙:";
            this.comRightGDTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRightGDTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comRightGDTime.Font = new System.Drawing.Font("宋体", 14f);
            this.comRightGDTime.FormattingEnabled = true;
            this.comRightGDTime.Location = new System.Drawing.Point(419, 254);
            this.comRightGDTime.Name = "comRightGDTime";
            this.comRightGDTime.Size = new System.Drawing.Size(115, 27);
            this.comRightGDTime.TabIndex = 405;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 14f);
            this.label13.Location = new System.Drawing.Point(316, 109);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 19);
            this.label13.TabIndex = 402;
            this.label13.Text = "滚动间隙:";
            this.comLeftGDTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLeftGDTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comLeftGDTime.Font = new System.Drawing.Font("宋体", 14f);
            this.comLeftGDTime.FormattingEnabled = true;
            this.comLeftGDTime.Location = new System.Drawing.Point(419, 106);
            this.comLeftGDTime.Name = "comLeftGDTime";
            this.comLeftGDTime.Size = new System.Drawing.Size(115, 27);
            this.comLeftGDTime.TabIndex = 403;
            this.txtBottomTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBottomTitle.Font = new System.Drawing.Font("宋体", 16f);
            this.txtBottomTitle.Location = new System.Drawing.Point(218, 348);
            this.txtBottomTitle.Multiline = true;
            this.txtBottomTitle.Name = "txtBottomTitle";
            this.txtBottomTitle.Size = new System.Drawing.Size(538, 153);
            this.txtBottomTitle.TabIndex = 401;
            this.txtBottomTitle.Text = "请留意您的订单号码取餐Please check your number...";
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 14f);
            this.label12.Location = new System.Drawing.Point(32, 350);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(179, 19);
            this.label12.TabIndex = 400;
            this.label12.Text = "大屏底部标题文字:";
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 16f);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(0, 5, 22, 21);
            this.label11.Location = new System.Drawing.Point(12, 317);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(230, 22);
            this.label11.TabIndex = 399;
            this.label11.Text = "大屏底部标题文字设置";
            this.txtRightTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRightTitle.Font = new System.Drawing.Font("宋体", 16f);
            this.txtRightTitle.Location = new System.Drawing.Point(218, 187);
            this.txtRightTitle.Name = "txtRightTitle";
            this.txtRightTitle.Size = new System.Drawing.Size(274, 25);
            this.txtRightTitle.TabIndex = 398;
            this.txtRightTitle.Text = "请取餐Served";
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 14f);
            this.label10.Location = new System.Drawing.Point(32, 189);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(179, 19);
            this.label10.TabIndex = 397;
            this.label10.Text = "大屏右边标题文字:";
            this.txtLeftTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLeftTitle.Font = new System.Drawing.Font("宋体", 16f);
            this.txtLeftTitle.Location = new System.Drawing.Point(218, 43);
            this.txtLeftTitle.Name = "txtLeftTitle";
            this.txtLeftTitle.Size = new System.Drawing.Size(274, 25);
            this.txtLeftTitle.TabIndex = 396;
            this.txtLeftTitle.Text = "准备中Coming";
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 14f);
            this.label9.Location = new System.Drawing.Point(32, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 19);
            this.label9.TabIndex = 395;
            this.label9.Text = "大屏左边标题文字:";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 14f);
            this.label5.Location = new System.Drawing.Point(32, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 19);
            this.label5.TabIndex = 389;
            this.label5.Text = "取餐号行数:";
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 14f);
            this.label6.Location = new System.Drawing.Point(576, 222);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 19);
            this.label6.TabIndex = 390;
            this.label6.Text = "字体大小:";
            this.comRightFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRightFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comRightFontSize.Font = new System.Drawing.Font("宋体", 14f);
            this.comRightFontSize.FormattingEnabled = true;
            this.comRightFontSize.Location = new System.Drawing.Point(683, 218);
            this.comRightFontSize.Name = "comRightFontSize";
            this.comRightFontSize.Size = new System.Drawing.Size(115, 27);
            this.comRightFontSize.TabIndex = 394;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 14f);
            this.label7.Location = new System.Drawing.Point(296, 222);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 19);
            this.label7.TabIndex = 391;
            this.label7.Text = "取餐号列数:";
            this.comRightRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRightRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comRightRow.Font = new System.Drawing.Font("宋体", 14f);
            this.comRightRow.FormattingEnabled = true;
            this.comRightRow.Location = new System.Drawing.Point(154, 219);
            this.comRightRow.Name = "comRightRow";
            this.comRightRow.Size = new System.Drawing.Size(115, 27);
            this.comRightRow.TabIndex = 392;
            this.comRightColNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRightColNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comRightColNum.Font = new System.Drawing.Font("宋体", 14f);
            this.comRightColNum.FormattingEnabled = true;
            this.comRightColNum.Location = new System.Drawing.Point(419, 218);
            this.comRightColNum.Name = "comRightColNum";
            this.comRightColNum.Size = new System.Drawing.Size(115, 27);
            this.comRightColNum.TabIndex = 393;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 16f);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(0, 5, 22, 21);
            this.label8.Location = new System.Drawing.Point(12, 159);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(142, 22);
            this.label8.TabIndex = 388;
            this.label8.Text = "大屏右边设置";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 14f);
            this.label2.Location = new System.Drawing.Point(32, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 19);
            this.label2.TabIndex = 380;
            this.label2.Text = "取餐号行数:";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14f);
            this.label3.Location = new System.Drawing.Point(576, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 19);
            this.label3.TabIndex = 381;
            this.label3.Text = "字体大小:";
            this.comLeftFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLeftFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comLeftFontSize.Font = new System.Drawing.Font("宋体", 14f);
            this.comLeftFontSize.FormattingEnabled = true;
            this.comLeftFontSize.Location = new System.Drawing.Point(680, 73);
            this.comLeftFontSize.Name = "comLeftFontSize";
            this.comLeftFontSize.Size = new System.Drawing.Size(115, 27);
            this.comLeftFontSize.TabIndex = 387;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 14f);
            this.label4.Location = new System.Drawing.Point(296, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 19);
            this.label4.TabIndex = 383;
            this.label4.Text = "取餐号列数:";
            this.comLeftRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLeftRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comLeftRow.Font = new System.Drawing.Font("宋体", 14f);
            this.comLeftRow.FormattingEnabled = true;
            this.comLeftRow.Location = new System.Drawing.Point(154, 73);
            this.comLeftRow.Name = "comLeftRow";
            this.comLeftRow.Size = new System.Drawing.Size(115, 27);
            this.comLeftRow.TabIndex = 384;
            this.comLeftColNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLeftColNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comLeftColNum.Font = new System.Drawing.Font("宋体", 14f);
            this.comLeftColNum.FormattingEnabled = true;
            this.comLeftColNum.Location = new System.Drawing.Point(419, 72);
            this.comLeftColNum.Name = "comLeftColNum";
            this.comLeftColNum.Size = new System.Drawing.Size(115, 27);
            this.comLeftColNum.TabIndex = 385;
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("黑体", 16f);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(0, 5, 22, 21);
            this.label25.Location = new System.Drawing.Point(12, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(142, 22);
            this.label25.TabIndex = 379;
            this.label25.Text = "大屏左边设置";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSetting";
            this.Text = "FrmSetting";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
