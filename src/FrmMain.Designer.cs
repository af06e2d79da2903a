namespace TalreBex
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.tcSetup = new System.Windows.Forms.TabControl();
            this.tabEvents = new System.Windows.Forms.TabPage();
            this.lblSec = new System.Windows.Forms.Label();
            this.lbl2t = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblNextTimeEvent = new System.Windows.Forms.Label();
            this.dtpNextTimeEvent = new System.Windows.Forms.DateTimePicker();
            this.cbRepeatEvery = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cb0 = new System.Windows.Forms.CheckBox();
            this.cb6 = new System.Windows.Forms.CheckBox();
            this.cb5 = new System.Windows.Forms.CheckBox();
            this.cb4 = new System.Windows.Forms.CheckBox();
            this.cb3 = new System.Windows.Forms.CheckBox();
            this.cb2 = new System.Windows.Forms.CheckBox();
            this.cb1 = new System.Windows.Forms.CheckBox();
            this.cbNotPlayInNightMode = new System.Windows.Forms.CheckBox();
            this.tabMode = new System.Windows.Forms.TabPage();
            this.cbHideAtStart = new System.Windows.Forms.CheckBox();
            this.cbNightMode = new System.Windows.Forms.CheckBox();
            this.pnlNightMode = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.lblApplyInterval = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlUserVolume = new System.Windows.Forms.Panel();
            this.btnSysVolTest = new System.Windows.Forms.Button();
            this.cbSystemVolume = new System.Windows.Forms.CheckBox();
            this.lblNightMode = new System.Windows.Forms.Label();
            this.lblDayMode = new System.Windows.Forms.Label();
            this.btnNightVolTest = new System.Windows.Forms.Button();
            this.tbNightVolLevel = new System.Windows.Forms.TrackBar();
            this.btnDayVolTest = new System.Windows.Forms.Button();
            this.tbDayVolLevel = new System.Windows.Forms.TrackBar();
            this.tabSounds = new System.Windows.Forms.TabPage();
            this.cbLedsOn = new System.Windows.Forms.CheckBox();
            this.tvDirChoice = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList();
            this.label11 = new System.Windows.Forms.Label();
            this.bntDirChoice = new System.Windows.Forms.Button();
            this.txtbVoiceDir = new System.Windows.Forms.TextBox();
            this.btnNVoiceTest = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVoiceSetNotExist = new System.Windows.Forms.Label();
            this.lblNumVoiceSets = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblNVoice = new System.Windows.Forms.Label();
            this.cbRandomRandom = new System.Windows.Forms.CheckBox();
            this.nudNVoice = new System.Windows.Forms.NumericUpDown();
            this.cbRandom = new System.Windows.Forms.CheckBox();
            this.cbHMR = new System.Windows.Forms.CheckBox();
            this.cbTitleSound = new System.Windows.Forms.CheckBox();
            this.cbSpeekTime = new System.Windows.Forms.CheckBox();
            this.tabHardBtn = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlLedsSetup = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.nudLedsDuration = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btnLedsTest = new System.Windows.Forms.Button();
            this.nudLeds = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.cbWriteToLog = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbTrayIconShow = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudNumHardBtn = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.nudSoundOnBefore = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cbSoundOn = new System.Windows.Forms.CheckBox();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.llMail = new System.Windows.Forms.LinkLabel();
            this.llSite = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.lblVers = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.mmMain = new System.Windows.Forms.MainMenu();
            this.miMenu = new System.Windows.Forms.MenuItem();
            this.miMinimize = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.miCloseApp = new System.Windows.Forms.MenuItem();
            this.tEvery = new System.Windows.Forms.Timer();
            this.mmChoiceDir = new System.Windows.Forms.MainMenu();
            this.miOK = new System.Windows.Forms.MenuItem();
            this.miCancel = new System.Windows.Forms.MenuItem();
            this.tcSetup.SuspendLayout();
            this.tabEvents.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabMode.SuspendLayout();
            this.pnlNightMode.SuspendLayout();
            this.pnlUserVolume.SuspendLayout();
            this.tabSounds.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabHardBtn.SuspendLayout();
            this.pnlLedsSetup.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSetup
            // 
            this.tcSetup.Controls.Add(this.tabEvents);
            this.tcSetup.Controls.Add(this.tabMode);
            this.tcSetup.Controls.Add(this.tabSounds);
            this.tcSetup.Controls.Add(this.tabHardBtn);
            this.tcSetup.Controls.Add(this.tabAbout);
            this.tcSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSetup.Location = new System.Drawing.Point(0, 0);
            this.tcSetup.Name = "tcSetup";
            this.tcSetup.SelectedIndex = 0;
            this.tcSetup.Size = new System.Drawing.Size(240, 268);
            this.tcSetup.TabIndex = 0;
            // 
            // tabEvents
            // 
            this.tabEvents.Controls.Add(this.lblSec);
            this.tabEvents.Controls.Add(this.lbl2t);
            this.tabEvents.Controls.Add(this.lblMin);
            this.tabEvents.Controls.Add(this.lblHour);
            this.tabEvents.Controls.Add(this.lblNextTimeEvent);
            this.tabEvents.Controls.Add(this.dtpNextTimeEvent);
            this.tabEvents.Controls.Add(this.cbRepeatEvery);
            this.tabEvents.Controls.Add(this.panel2);
            this.tabEvents.Location = new System.Drawing.Point(0, 0);
            this.tabEvents.Name = "tabEvents";
            this.tabEvents.Size = new System.Drawing.Size(240, 245);
            this.tabEvents.Text = "События";
            // 
            // lblSec
            // 
            this.lblSec.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblSec.ForeColor = System.Drawing.Color.Gray;
            this.lblSec.Location = new System.Drawing.Point(184, 166);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(45, 30);
            this.lblSec.Text = "00";
            this.lblSec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSec.Visible = false;
            // 
            // lbl2t
            // 
            this.lbl2t.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.lbl2t.ForeColor = System.Drawing.Color.Gray;
            this.lbl2t.Location = new System.Drawing.Point(109, 173);
            this.lbl2t.Name = "lbl2t";
            this.lbl2t.Size = new System.Drawing.Size(9, 63);
            this.lbl2t.Text = ":";
            this.lbl2t.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMin
            // 
            this.lblMin.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.lblMin.ForeColor = System.Drawing.Color.Gray;
            this.lblMin.Location = new System.Drawing.Point(115, 176);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(79, 73);
            this.lblMin.Text = "00";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHour
            // 
            this.lblHour.BackColor = System.Drawing.Color.Transparent;
            this.lblHour.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.lblHour.ForeColor = System.Drawing.Color.Gray;
            this.lblHour.Location = new System.Drawing.Point(33, 176);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(80, 72);
            this.lblHour.Text = "00";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNextTimeEvent
            // 
            this.lblNextTimeEvent.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblNextTimeEvent.Location = new System.Drawing.Point(4, 117);
            this.lblNextTimeEvent.Name = "lblNextTimeEvent";
            this.lblNextTimeEvent.Size = new System.Drawing.Size(182, 16);
            this.lblNextTimeEvent.Text = "Следующее срабатывание";
            // 
            // dtpNextTimeEvent
            // 
            this.dtpNextTimeEvent.CustomFormat = "dd MMMM yyyy HH:mm";
            this.dtpNextTimeEvent.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNextTimeEvent.Location = new System.Drawing.Point(7, 136);
            this.dtpNextTimeEvent.Name = "dtpNextTimeEvent";
            this.dtpNextTimeEvent.Size = new System.Drawing.Size(226, 22);
            this.dtpNextTimeEvent.TabIndex = 27;
            this.dtpNextTimeEvent.Value = new System.DateTime(2010, 10, 12, 0, 0, 0, 0);
            // 
            // cbRepeatEvery
            // 
            this.cbRepeatEvery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cbRepeatEvery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cbRepeatEvery.Location = new System.Drawing.Point(15, 8);
            this.cbRepeatEvery.Name = "cbRepeatEvery";
            this.cbRepeatEvery.Size = new System.Drawing.Size(134, 22);
            this.cbRepeatEvery.TabIndex = 25;
            this.cbRepeatEvery.Text = "Повтор каждые";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.nudInterval);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.cb0);
            this.panel2.Controls.Add(this.cb6);
            this.panel2.Controls.Add(this.cb5);
            this.panel2.Controls.Add(this.cb4);
            this.panel2.Controls.Add(this.cb3);
            this.panel2.Controls.Add(this.cb2);
            this.panel2.Controls.Add(this.cb1);
            this.panel2.Controls.Add(this.cbNotPlayInNightMode);
            this.panel2.Location = new System.Drawing.Point(7, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 78);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(68, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 20);
            this.label2.Text = "мин";
            // 
            // nudInterval
            // 
            this.nudInterval.BackColor = System.Drawing.SystemColors.Control;
            this.nudInterval.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudInterval.Location = new System.Drawing.Point(6, 17);
            this.nudInterval.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(59, 22);
            this.nudInterval.TabIndex = 25;
            this.nudInterval.TabStop = false;
            this.nudInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(206, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 12);
            this.label20.Text = "Вс";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(186, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.Text = "Сб";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.label18.Location = new System.Drawing.Point(168, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.Text = "Пт";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.label17.Location = new System.Drawing.Point(150, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.Text = "Чв";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.label16.Location = new System.Drawing.Point(132, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.Text = "Ср";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.label15.Location = new System.Drawing.Point(114, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 12);
            this.label15.Text = "Вт";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.label21.Location = new System.Drawing.Point(95, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(18, 12);
            this.label21.Text = "Пн";
            // 
            // cb0
            // 
            this.cb0.Checked = true;
            this.cb0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb0.Location = new System.Drawing.Point(201, 23);
            this.cb0.Name = "cb0";
            this.cb0.Size = new System.Drawing.Size(20, 20);
            this.cb0.TabIndex = 39;
            this.cb0.Tag = "0";
            // 
            // cb6
            // 
            this.cb6.Checked = true;
            this.cb6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb6.Location = new System.Drawing.Point(183, 23);
            this.cb6.Name = "cb6";
            this.cb6.Size = new System.Drawing.Size(20, 20);
            this.cb6.TabIndex = 38;
            this.cb6.Tag = "6";
            // 
            // cb5
            // 
            this.cb5.Checked = true;
            this.cb5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb5.Location = new System.Drawing.Point(165, 23);
            this.cb5.Name = "cb5";
            this.cb5.Size = new System.Drawing.Size(20, 20);
            this.cb5.TabIndex = 37;
            this.cb5.Tag = "5";
            // 
            // cb4
            // 
            this.cb4.Checked = true;
            this.cb4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb4.Location = new System.Drawing.Point(147, 23);
            this.cb4.Name = "cb4";
            this.cb4.Size = new System.Drawing.Size(20, 20);
            this.cb4.TabIndex = 36;
            this.cb4.Tag = "4";
            // 
            // cb3
            // 
            this.cb3.Checked = true;
            this.cb3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb3.Location = new System.Drawing.Point(129, 23);
            this.cb3.Name = "cb3";
            this.cb3.Size = new System.Drawing.Size(20, 20);
            this.cb3.TabIndex = 35;
            this.cb3.Tag = "3";
            // 
            // cb2
            // 
            this.cb2.Checked = true;
            this.cb2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb2.Location = new System.Drawing.Point(111, 23);
            this.cb2.Name = "cb2";
            this.cb2.Size = new System.Drawing.Size(20, 20);
            this.cb2.TabIndex = 34;
            this.cb2.Tag = "2";
            // 
            // cb1
            // 
            this.cb1.Checked = true;
            this.cb1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb1.Location = new System.Drawing.Point(94, 23);
            this.cb1.Name = "cb1";
            this.cb1.Size = new System.Drawing.Size(20, 20);
            this.cb1.TabIndex = 33;
            this.cb1.Tag = "1";
            // 
            // cbNotPlayInNightMode
            // 
            this.cbNotPlayInNightMode.Checked = true;
            this.cbNotPlayInNightMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNotPlayInNightMode.Location = new System.Drawing.Point(7, 49);
            this.cbNotPlayInNightMode.Name = "cbNotPlayInNightMode";
            this.cbNotPlayInNightMode.Size = new System.Drawing.Size(196, 22);
            this.cbNotPlayInNightMode.TabIndex = 30;
            this.cbNotPlayInNightMode.Text = "Отключать в ночном режиме";
            // 
            // tabMode
            // 
            this.tabMode.Controls.Add(this.cbHideAtStart);
            this.tabMode.Controls.Add(this.cbNightMode);
            this.tabMode.Controls.Add(this.pnlNightMode);
            this.tabMode.Controls.Add(this.label1);
            this.tabMode.Controls.Add(this.pnlUserVolume);
            this.tabMode.Location = new System.Drawing.Point(0, 0);
            this.tabMode.Name = "tabMode";
            this.tabMode.Size = new System.Drawing.Size(232, 242);
            this.tabMode.Text = "Режимы";
            // 
            // cbHideAtStart
            // 
            this.cbHideAtStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cbHideAtStart.Location = new System.Drawing.Point(7, 222);
            this.cbHideAtStart.Name = "cbHideAtStart";
            this.cbHideAtStart.Size = new System.Drawing.Size(193, 20);
            this.cbHideAtStart.TabIndex = 30;
            this.cbHideAtStart.Text = "Сворачивать при запуске";
            // 
            // cbNightMode
            // 
            this.cbNightMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cbNightMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cbNightMode.Location = new System.Drawing.Point(17, 3);
            this.cbNightMode.Name = "cbNightMode";
            this.cbNightMode.Size = new System.Drawing.Size(124, 20);
            this.cbNightMode.TabIndex = 17;
            this.cbNightMode.Text = "Ночной режим";
            this.cbNightMode.CheckStateChanged += new System.EventHandler(this.cbNightMode_CheckStateChanged);
            // 
            // pnlNightMode
            // 
            this.pnlNightMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlNightMode.Controls.Add(this.label25);
            this.pnlNightMode.Controls.Add(this.label24);
            this.pnlNightMode.Controls.Add(this.dtpToTime);
            this.pnlNightMode.Controls.Add(this.dtpFromTime);
            this.pnlNightMode.Controls.Add(this.label8);
            this.pnlNightMode.Controls.Add(this.lblApplyInterval);
            this.pnlNightMode.Enabled = false;
            this.pnlNightMode.Location = new System.Drawing.Point(7, 14);
            this.pnlNightMode.Name = "pnlNightMode";
            this.pnlNightMode.Size = new System.Drawing.Size(226, 78);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label25.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(110, 38);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(23, 20);
            this.label25.Text = "ДО";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(6, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(13, 20);
            this.label24.Text = "C";
            // 
            // dtpToTime
            // 
            this.dtpToTime.CustomFormat = "HH:mm";
            this.dtpToTime.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.Location = new System.Drawing.Point(138, 28);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(82, 25);
            this.dtpToTime.TabIndex = 11;
            this.dtpToTime.Value = new System.DateTime(2010, 12, 2, 0, 0, 0, 0);
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.CustomFormat = "HH:mm";
            this.dtpFromTime.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromTime.Location = new System.Drawing.Point(22, 28);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(82, 25);
            this.dtpFromTime.TabIndex = 10;
            this.dtpFromTime.Value = new System.DateTime(2010, 12, 2, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.label8.Location = new System.Drawing.Point(8, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(211, 20);
            this.label8.Text = "(Все нули - круглосуточно)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblApplyInterval
            // 
            this.lblApplyInterval.Location = new System.Drawing.Point(12, 9);
            this.lblApplyInterval.Name = "lblApplyInterval";
            this.lblApplyInterval.Size = new System.Drawing.Size(197, 20);
            this.lblApplyInterval.Text = "Применять в интервале времени:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(15, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.Text = "Режим громкости:";
            // 
            // pnlUserVolume
            // 
            this.pnlUserVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlUserVolume.Controls.Add(this.btnSysVolTest);
            this.pnlUserVolume.Controls.Add(this.cbSystemVolume);
            this.pnlUserVolume.Controls.Add(this.lblNightMode);
            this.pnlUserVolume.Controls.Add(this.lblDayMode);
            this.pnlUserVolume.Controls.Add(this.btnNightVolTest);
            this.pnlUserVolume.Controls.Add(this.tbNightVolLevel);
            this.pnlUserVolume.Controls.Add(this.btnDayVolTest);
            this.pnlUserVolume.Controls.Add(this.tbDayVolLevel);
            this.pnlUserVolume.Location = new System.Drawing.Point(7, 107);
            this.pnlUserVolume.Name = "pnlUserVolume";
            this.pnlUserVolume.Size = new System.Drawing.Size(226, 111);
            // 
            // btnSysVolTest
            // 
            this.btnSysVolTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.btnSysVolTest.Location = new System.Drawing.Point(157, 6);
            this.btnSysVolTest.Name = "btnSysVolTest";
            this.btnSysVolTest.Size = new System.Drawing.Size(63, 30);
            this.btnSysVolTest.TabIndex = 15;
            this.btnSysVolTest.Text = "Т Е С Т";
            this.btnSysVolTest.Click += new System.EventHandler(this.btnVolumeTest_Click);
            // 
            // cbSystemVolume
            // 
            this.cbSystemVolume.Checked = true;
            this.cbSystemVolume.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSystemVolume.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbSystemVolume.Location = new System.Drawing.Point(9, 8);
            this.cbSystemVolume.Name = "cbSystemVolume";
            this.cbSystemVolume.Size = new System.Drawing.Size(108, 24);
            this.cbSystemVolume.TabIndex = 14;
            this.cbSystemVolume.Text = "Системный";
            this.cbSystemVolume.CheckStateChanged += new System.EventHandler(this.cbSystemVolume_CheckStateChanged);
            // 
            // lblNightMode
            // 
            this.lblNightMode.Enabled = false;
            this.lblNightMode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNightMode.Location = new System.Drawing.Point(10, 69);
            this.lblNightMode.Name = "lblNightMode";
            this.lblNightMode.Size = new System.Drawing.Size(100, 14);
            this.lblNightMode.Text = "Ночной режим";
            // 
            // lblDayMode
            // 
            this.lblDayMode.Enabled = false;
            this.lblDayMode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDayMode.Location = new System.Drawing.Point(10, 32);
            this.lblDayMode.Name = "lblDayMode";
            this.lblDayMode.Size = new System.Drawing.Size(100, 14);
            this.lblDayMode.Text = "Дневной режим";
            // 
            // btnNightVolTest
            // 
            this.btnNightVolTest.Enabled = false;
            this.btnNightVolTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.btnNightVolTest.Location = new System.Drawing.Point(157, 74);
            this.btnNightVolTest.Name = "btnNightVolTest";
            this.btnNightVolTest.Size = new System.Drawing.Size(62, 30);
            this.btnNightVolTest.TabIndex = 5;
            this.btnNightVolTest.Text = "Т Е С Т";
            this.btnNightVolTest.Click += new System.EventHandler(this.btnVolumeTest_Click);
            // 
            // tbNightVolLevel
            // 
            this.tbNightVolLevel.Enabled = false;
            this.tbNightVolLevel.LargeChange = 1;
            this.tbNightVolLevel.Location = new System.Drawing.Point(3, 79);
            this.tbNightVolLevel.Maximum = 5;
            this.tbNightVolLevel.Name = "tbNightVolLevel";
            this.tbNightVolLevel.Size = new System.Drawing.Size(134, 35);
            this.tbNightVolLevel.TabIndex = 4;
            this.tbNightVolLevel.TabStop = false;
            this.tbNightVolLevel.Value = 1;
            // 
            // btnDayVolTest
            // 
            this.btnDayVolTest.Enabled = false;
            this.btnDayVolTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.btnDayVolTest.Location = new System.Drawing.Point(157, 40);
            this.btnDayVolTest.Name = "btnDayVolTest";
            this.btnDayVolTest.Size = new System.Drawing.Size(62, 30);
            this.btnDayVolTest.TabIndex = 3;
            this.btnDayVolTest.Text = "Т Е С Т";
            this.btnDayVolTest.Click += new System.EventHandler(this.btnVolumeTest_Click);
            // 
            // tbDayVolLevel
            // 
            this.tbDayVolLevel.Enabled = false;
            this.tbDayVolLevel.LargeChange = 1;
            this.tbDayVolLevel.Location = new System.Drawing.Point(3, 43);
            this.tbDayVolLevel.Maximum = 5;
            this.tbDayVolLevel.Name = "tbDayVolLevel";
            this.tbDayVolLevel.Size = new System.Drawing.Size(134, 35);
            this.tbDayVolLevel.TabIndex = 2;
            this.tbDayVolLevel.TabStop = false;
            this.tbDayVolLevel.Value = 2;
            // 
            // tabSounds
            // 
            this.tabSounds.Controls.Add(this.cbLedsOn);
            this.tabSounds.Controls.Add(this.tvDirChoice);
            this.tabSounds.Controls.Add(this.label11);
            this.tabSounds.Controls.Add(this.bntDirChoice);
            this.tabSounds.Controls.Add(this.txtbVoiceDir);
            this.tabSounds.Controls.Add(this.btnNVoiceTest);
            this.tabSounds.Controls.Add(this.label9);
            this.tabSounds.Controls.Add(this.panel1);
            this.tabSounds.Controls.Add(this.cbHMR);
            this.tabSounds.Controls.Add(this.cbTitleSound);
            this.tabSounds.Controls.Add(this.cbSpeekTime);
            this.tabSounds.Location = new System.Drawing.Point(0, 0);
            this.tabSounds.Name = "tabSounds";
            this.tabSounds.Size = new System.Drawing.Size(232, 242);
            this.tabSounds.Text = "Звуки";
            // 
            // cbLedsOn
            // 
            this.cbLedsOn.Checked = true;
            this.cbLedsOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLedsOn.Location = new System.Drawing.Point(4, 0);
            this.cbLedsOn.Name = "cbLedsOn";
            this.cbLedsOn.Size = new System.Drawing.Size(226, 20);
            this.cbLedsOn.TabIndex = 26;
            this.cbLedsOn.Text = "Индикация (настройки в Управл)";
            // 
            // tvDirChoice
            // 
            this.tvDirChoice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tvDirChoice.ImageIndex = 0;
            this.tvDirChoice.ImageList = this.imageList;
            this.tvDirChoice.Location = new System.Drawing.Point(66, 233);
            this.tvDirChoice.Name = "tvDirChoice";
            this.tvDirChoice.SelectedImageIndex = 1;
            this.tvDirChoice.Size = new System.Drawing.Size(21, 18);
            this.tvDirChoice.TabIndex = 23;
            this.tvDirChoice.Visible = false;
            this.tvDirChoice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDirChoice_AfterSelect);
            this.tvDirChoice.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvDirChoice_AfterExpand);
            this.imageList.Images.Clear();
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(7, 197);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(157, 13);
            this.label11.Text = "Папка с голосами";
            // 
            // bntDirChoice
            // 
            this.bntDirChoice.Location = new System.Drawing.Point(143, 216);
            this.bntDirChoice.Name = "bntDirChoice";
            this.bntDirChoice.Size = new System.Drawing.Size(20, 19);
            this.bntDirChoice.TabIndex = 19;
            this.bntDirChoice.Text = "...";
            this.bntDirChoice.Click += new System.EventHandler(this.bntDirChoice_Click);
            // 
            // txtbVoiceDir
            // 
            this.txtbVoiceDir.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtbVoiceDir.Location = new System.Drawing.Point(7, 214);
            this.txtbVoiceDir.Name = "txtbVoiceDir";
            this.txtbVoiceDir.ReadOnly = true;
            this.txtbVoiceDir.Size = new System.Drawing.Size(133, 21);
            this.txtbVoiceDir.TabIndex = 18;
            // 
            // btnNVoiceTest
            // 
            this.btnNVoiceTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.btnNVoiceTest.Location = new System.Drawing.Point(169, 206);
            this.btnNVoiceTest.Name = "btnNVoiceTest";
            this.btnNVoiceTest.Size = new System.Drawing.Size(63, 29);
            this.btnNVoiceTest.TabIndex = 15;
            this.btnNVoiceTest.Text = "Т Е С Т";
            this.btnNVoiceTest.Click += new System.EventHandler(this.btnVolumeTest_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(17, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 14);
            this.label9.Text = "Выбор голоса";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.lblVoiceSetNotExist);
            this.panel1.Controls.Add(this.lblNumVoiceSets);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.lblNVoice);
            this.panel1.Controls.Add(this.cbRandomRandom);
            this.panel1.Controls.Add(this.nudNVoice);
            this.panel1.Controls.Add(this.cbRandom);
            this.panel1.Location = new System.Drawing.Point(7, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 105);
            // 
            // lblVoiceSetNotExist
            // 
            this.lblVoiceSetNotExist.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblVoiceSetNotExist.ForeColor = System.Drawing.Color.Red;
            this.lblVoiceSetNotExist.Location = new System.Drawing.Point(70, 35);
            this.lblVoiceSetNotExist.Name = "lblVoiceSetNotExist";
            this.lblVoiceSetNotExist.Size = new System.Drawing.Size(135, 20);
            this.lblVoiceSetNotExist.Text = "!!! Отсутствует !!!";
            this.lblVoiceSetNotExist.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblVoiceSetNotExist.Visible = false;
            // 
            // lblNumVoiceSets
            // 
            this.lblNumVoiceSets.Location = new System.Drawing.Point(182, 8);
            this.lblNumVoiceSets.Name = "lblNumVoiceSets";
            this.lblNumVoiceSets.Size = new System.Drawing.Size(29, 20);
            this.lblNumVoiceSets.Text = "1";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(172, 20);
            this.label14.Text = "Найдено голосовых наборов: ";
            // 
            // lblNVoice
            // 
            this.lblNVoice.Location = new System.Drawing.Point(70, 35);
            this.lblNVoice.Name = "lblNVoice";
            this.lblNVoice.Size = new System.Drawing.Size(153, 20);
            this.lblNVoice.Text = "№ голосового набора";
            // 
            // cbRandomRandom
            // 
            this.cbRandomRandom.Enabled = false;
            this.cbRandomRandom.Location = new System.Drawing.Point(17, 80);
            this.cbRandomRandom.Name = "cbRandomRandom";
            this.cbRandomRandom.Size = new System.Drawing.Size(197, 20);
            this.cbRandomRandom.TabIndex = 2;
            this.cbRandomRandom.Text = "И в пределах одной фразы";
            // 
            // nudNVoice
            // 
            this.nudNVoice.BackColor = System.Drawing.SystemColors.Control;
            this.nudNVoice.ForeColor = System.Drawing.Color.Black;
            this.nudNVoice.Location = new System.Drawing.Point(10, 28);
            this.nudNVoice.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudNVoice.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNVoice.Name = "nudNVoice";
            this.nudNVoice.Size = new System.Drawing.Size(52, 22);
            this.nudNVoice.TabIndex = 1;
            this.nudNVoice.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNVoice.ValueChanged += new System.EventHandler(this.nudNVoice_ValueChanged);
            // 
            // cbRandom
            // 
            this.cbRandom.Location = new System.Drawing.Point(5, 60);
            this.cbRandom.Name = "cbRandom";
            this.cbRandom.Size = new System.Drawing.Size(100, 20);
            this.cbRandom.TabIndex = 0;
            this.cbRandom.Text = "Случайно";
            this.cbRandom.CheckStateChanged += new System.EventHandler(this.cbRandomVoice_CheckStateChanged);
            // 
            // cbHMR
            // 
            this.cbHMR.Checked = true;
            this.cbHMR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHMR.Location = new System.Drawing.Point(4, 57);
            this.cbHMR.Name = "cbHMR";
            this.cbHMR.Size = new System.Drawing.Size(227, 20);
            this.cbHMR.TabIndex = 8;
            this.cbHMR.Text = "Произносить \"часы/минуты/ровно\"";
            // 
            // cbTitleSound
            // 
            this.cbTitleSound.Checked = true;
            this.cbTitleSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTitleSound.Location = new System.Drawing.Point(4, 19);
            this.cbTitleSound.Name = "cbTitleSound";
            this.cbTitleSound.Size = new System.Drawing.Size(217, 20);
            this.cbTitleSound.TabIndex = 7;
            this.cbTitleSound.Text = "Проигрывать заголовочный звук";
            // 
            // cbSpeekTime
            // 
            this.cbSpeekTime.Checked = true;
            this.cbSpeekTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSpeekTime.Location = new System.Drawing.Point(4, 38);
            this.cbSpeekTime.Name = "cbSpeekTime";
            this.cbSpeekTime.Size = new System.Drawing.Size(147, 20);
            this.cbSpeekTime.TabIndex = 30;
            this.cbSpeekTime.Text = "Произносить время";
            this.cbSpeekTime.CheckStateChanged += new System.EventHandler(this.cbSpeekTime_CheckStateChanged);
            // 
            // tabHardBtn
            // 
            this.tabHardBtn.Controls.Add(this.label4);
            this.tabHardBtn.Controls.Add(this.pnlLedsSetup);
            this.tabHardBtn.Controls.Add(this.label23);
            this.tabHardBtn.Controls.Add(this.cbWriteToLog);
            this.tabHardBtn.Controls.Add(this.label7);
            this.tabHardBtn.Controls.Add(this.cbTrayIconShow);
            this.tabHardBtn.Controls.Add(this.label3);
            this.tabHardBtn.Controls.Add(this.nudNumHardBtn);
            this.tabHardBtn.Controls.Add(this.panel3);
            this.tabHardBtn.Location = new System.Drawing.Point(0, 0);
            this.tabHardBtn.Name = "tabHardBtn";
            this.tabHardBtn.Size = new System.Drawing.Size(240, 245);
            this.tabHardBtn.Text = "Управл.";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(11, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 14);
            this.label4.Text = "Выбор  индикатора";
            // 
            // pnlLedsSetup
            // 
            this.pnlLedsSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLedsSetup.Controls.Add(this.label27);
            this.pnlLedsSetup.Controls.Add(this.label26);
            this.pnlLedsSetup.Controls.Add(this.nudLedsDuration);
            this.pnlLedsSetup.Controls.Add(this.label5);
            this.pnlLedsSetup.Controls.Add(this.btnLedsTest);
            this.pnlLedsSetup.Controls.Add(this.nudLeds);
            this.pnlLedsSetup.Location = new System.Drawing.Point(2, 101);
            this.pnlLedsSetup.Name = "pnlLedsSetup";
            this.pnlLedsSetup.Size = new System.Drawing.Size(236, 68);
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label27.Location = new System.Drawing.Point(64, 51);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 14);
            this.label27.Text = "(1000 мс = 1 сек)";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label26.Location = new System.Drawing.Point(64, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(105, 12);
            this.label26.Text = "Длительность (мс)";
            // 
            // nudLedsDuration
            // 
            this.nudLedsDuration.BackColor = System.Drawing.SystemColors.Control;
            this.nudLedsDuration.ForeColor = System.Drawing.Color.Black;
            this.nudLedsDuration.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLedsDuration.Location = new System.Drawing.Point(78, 25);
            this.nudLedsDuration.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudLedsDuration.Name = "nudLedsDuration";
            this.nudLedsDuration.Size = new System.Drawing.Size(67, 22);
            this.nudLedsDuration.TabIndex = 51;
            this.nudLedsDuration.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(9, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 11);
            this.label5.Text = "№";
            // 
            // btnLedsTest
            // 
            this.btnLedsTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.btnLedsTest.Location = new System.Drawing.Point(166, 20);
            this.btnLedsTest.Name = "btnLedsTest";
            this.btnLedsTest.Size = new System.Drawing.Size(62, 29);
            this.btnLedsTest.TabIndex = 49;
            this.btnLedsTest.Text = "Т Е С Т";
            this.btnLedsTest.Click += new System.EventHandler(this.btnVolumeTest_Click);
            // 
            // nudLeds
            // 
            this.nudLeds.BackColor = System.Drawing.SystemColors.Control;
            this.nudLeds.ForeColor = System.Drawing.Color.Black;
            this.nudLeds.Location = new System.Drawing.Point(10, 25);
            this.nudLeds.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudLeds.Name = "nudLeds";
            this.nudLeds.Size = new System.Drawing.Size(53, 22);
            this.nudLeds.TabIndex = 48;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(7, 178);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(214, 14);
            this.label23.Text = "Если не работает в спящем режиме";
            // 
            // cbWriteToLog
            // 
            this.cbWriteToLog.Location = new System.Drawing.Point(3, 66);
            this.cbWriteToLog.Name = "cbWriteToLog";
            this.cbWriteToLog.Size = new System.Drawing.Size(228, 20);
            this.cbWriteToLog.TabIndex = 37;
            this.cbWriteToLog.Text = "Записывать отладочный лог-файл";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(227, 14);
            this.label7.Text = "Апп. кнопка для вызова настроек";
            // 
            // cbTrayIconShow
            // 
            this.cbTrayIconShow.Checked = true;
            this.cbTrayIconShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTrayIconShow.Location = new System.Drawing.Point(4, 49);
            this.cbTrayIconShow.Name = "cbTrayIconShow";
            this.cbTrayIconShow.Size = new System.Drawing.Size(215, 20);
            this.cbTrayIconShow.TabIndex = 4;
            this.cbTrayIconShow.Text = "Иконка приложения в трее";
            this.cbTrayIconShow.CheckStateChanged += new System.EventHandler(this.cbTrayIconShow_CheckStateChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(71, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 20);
            this.label3.Text = "(1-6; 0-не использовать)";
            // 
            // nudNumHardBtn
            // 
            this.nudNumHardBtn.BackColor = System.Drawing.SystemColors.Control;
            this.nudNumHardBtn.Location = new System.Drawing.Point(7, 22);
            this.nudNumHardBtn.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudNumHardBtn.Name = "nudNumHardBtn";
            this.nudNumHardBtn.Size = new System.Drawing.Size(58, 22);
            this.nudNumHardBtn.TabIndex = 0;
            this.nudNumHardBtn.ValueChanged += new System.EventHandler(this.nudNumHardBtn_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.Controls.Add(this.nudSoundOnBefore);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.cbSoundOn);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 185);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 60);
            // 
            // nudSoundOnBefore
            // 
            this.nudSoundOnBefore.BackColor = System.Drawing.SystemColors.Control;
            this.nudSoundOnBefore.Location = new System.Drawing.Point(108, 32);
            this.nudSoundOnBefore.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSoundOnBefore.Name = "nudSoundOnBefore";
            this.nudSoundOnBefore.Size = new System.Drawing.Size(43, 22);
            this.nudSoundOnBefore.TabIndex = 38;
            this.nudSoundOnBefore.TabStop = false;
            this.nudSoundOnBefore.Visible = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(152, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.label13.Text = "сек. до события";
            this.label13.Visible = false;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(2, 39);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(103, 17);
            this.label22.Text = "Выход из спячки за";
            this.label22.Visible = false;
            // 
            // cbSoundOn
            // 
            this.cbSoundOn.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbSoundOn.Location = new System.Drawing.Point(7, 13);
            this.cbSoundOn.Name = "cbSoundOn";
            this.cbSoundOn.Size = new System.Drawing.Size(226, 17);
            this.cbSoundOn.TabIndex = 37;
            this.cbSoundOn.Text = "Включать звук принудительно";
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.llMail);
            this.tabAbout.Controls.Add(this.llSite);
            this.tabAbout.Controls.Add(this.label12);
            this.tabAbout.Controls.Add(this.lblVers);
            this.tabAbout.Controls.Add(this.label10);
            this.tabAbout.Location = new System.Drawing.Point(0, 0);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Size = new System.Drawing.Size(232, 242);
            this.tabAbout.Text = "O...";
            this.tabAbout.DoubleClick += new System.EventHandler(this.tabAbout_DoubleClick);
            // 
            // llMail
            // 
            this.llMail.Location = new System.Drawing.Point(7, 165);
            this.llMail.Name = "llMail";
            this.llMail.Size = new System.Drawing.Size(222, 20);
            this.llMail.TabIndex = 5;
            this.llMail.Text = "mailto: author@mail.example";
            this.llMail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.llMail.Click += new System.EventHandler(this.llSite_Click);
            // 
            // llSite
            // 
            this.llSite.Location = new System.Drawing.Point(3, 145);
            this.llSite.Name = "llSite";
            this.llSite.Size = new System.Drawing.Size(222, 20);
            this.llSite.TabIndex = 4;
            this.llSite.Text = "http://site.example";
            this.llSite.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.llSite.Click += new System.EventHandler(this.llSite_Click);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(3, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(226, 20);
            this.label12.Text = "(c) А. Автор, 2008-2010";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVers
            // 
            this.lblVers.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVers.Location = new System.Drawing.Point(7, 81);
            this.lblVers.Name = "lblVers";
            this.lblVers.Size = new System.Drawing.Size(226, 20);
            this.lblVers.Text = "v 3.2.5 (10.12.06)";
            this.lblVers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.label10.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label10.Location = new System.Drawing.Point(3, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(230, 26);
            this.label10.Text = "Syvilix VoiceTime";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mmMain
            // 
            this.mmMain.MenuItems.Add(this.miMenu);
            // 
            // miMenu
            // 
            this.miMenu.MenuItems.Add(this.miMinimize);
            this.miMenu.MenuItems.Add(this.miHelp);
            this.miMenu.MenuItems.Add(this.menuItem3);
            this.miMenu.MenuItems.Add(this.miCloseApp);
            this.miMenu.Text = "Меню";
            // 
            // miMinimize
            // 
            this.miMinimize.Text = "Свернуть";
            this.miMinimize.Click += new System.EventHandler(this.miMinimize_Click);
            // 
            // miHelp
            // 
            this.miHelp.Text = "Помощь";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // miCloseApp
            // 
            this.miCloseApp.Text = "Выход";
            this.miCloseApp.Click += new System.EventHandler(this.btnCloseApp_Click);
            // 
            // tEvery
            // 
            this.tEvery.Interval = 1000;
            this.tEvery.Tick += new System.EventHandler(this.tEvery_Tick);
            // 
            // mmChoiceDir
            // 
            this.mmChoiceDir.MenuItems.Add(this.miOK);
            this.mmChoiceDir.MenuItems.Add(this.miCancel);
            // 
            // miOK
            // 
            this.miOK.Text = "OK";
            this.miOK.Click += new System.EventHandler(this.miOK_Click);
            // 
            // miCancel
            // 
            this.miCancel.Text = "Отмена";
            this.miCancel.Click += new System.EventHandler(this.miOK_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tcSetup);
            this.KeyPreview = true;
            this.Menu = this.mmMain;
            this.Name = "FrmMain";
            this.Text = "Syvilix VoiceTime";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Closed += new System.EventHandler(this.FrmMain_Closed);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.tcSetup.ResumeLayout(false);
            this.tabEvents.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabMode.ResumeLayout(false);
            this.pnlNightMode.ResumeLayout(false);
            this.pnlUserVolume.ResumeLayout(false);
            this.tabSounds.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabHardBtn.ResumeLayout(false);
            this.pnlLedsSetup.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tcSetup;
        private System.Windows.Forms.TabPage tabMode;
        private System.Windows.Forms.Panel pnlUserVolume;
        private System.Windows.Forms.Button btnDayVolTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MainMenu mmMain;
        private System.Windows.Forms.MenuItem miMenu;
        private System.Windows.Forms.TrackBar tbDayVolLevel;
        private System.Windows.Forms.TrackBar tbNightVolLevel;
        private System.Windows.Forms.Label lblNightMode;
        private System.Windows.Forms.Label lblDayMode;
        private System.Windows.Forms.Button btnNightVolTest;
        private System.Windows.Forms.TabPage tabSounds;
        private System.Windows.Forms.CheckBox cbHMR;
        private System.Windows.Forms.CheckBox cbTitleSound;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbRandom;
        private System.Windows.Forms.NumericUpDown nudNVoice;
        private System.Windows.Forms.CheckBox cbRandomRandom;
        private System.Windows.Forms.Label lblNVoice;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblVers;
        private System.Windows.Forms.Button btnNVoiceTest;
        private System.Windows.Forms.Label lblNumVoiceSets;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblVoiceSetNotExist;
        private System.Windows.Forms.Button bntDirChoice;
        private System.Windows.Forms.TextBox txtbVoiceDir;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Timer tEvery;
        private System.Windows.Forms.MainMenu mmChoiceDir;
        private System.Windows.Forms.MenuItem miOK;
        private System.Windows.Forms.MenuItem miCancel;
        private System.Windows.Forms.TabPage tabEvents;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox cb0;
        private System.Windows.Forms.CheckBox cb6;
        private System.Windows.Forms.CheckBox cb5;
        private System.Windows.Forms.CheckBox cb4;
        private System.Windows.Forms.CheckBox cb3;
        private System.Windows.Forms.CheckBox cb2;
        private System.Windows.Forms.CheckBox cb1;
        private System.Windows.Forms.CheckBox cbNotPlayInNightMode;
        private System.Windows.Forms.Button btnSysVolTest;
        private System.Windows.Forms.CheckBox cbSystemVolume;
        private System.Windows.Forms.CheckBox cbNightMode;
        private System.Windows.Forms.Panel pnlNightMode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblApplyInterval;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbRepeatEvery;
        private System.Windows.Forms.DateTimePicker dtpNextTimeEvent;
        private System.Windows.Forms.Label lblNextTimeEvent;
        private System.Windows.Forms.CheckBox cbHideAtStart;
        private System.Windows.Forms.Label lbl2t;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.TabPage tabHardBtn;
        private System.Windows.Forms.NumericUpDown nudNumHardBtn;
        private System.Windows.Forms.CheckBox cbLedsOn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel llMail;
        private System.Windows.Forms.LinkLabel llSite;
        private System.Windows.Forms.CheckBox cbTrayIconShow;
        private System.Windows.Forms.TreeView tvDirChoice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown nudSoundOnBefore;
        private System.Windows.Forms.CheckBox cbSoundOn;
        private System.Windows.Forms.CheckBox cbWriteToLog;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.MenuItem miMinimize;
        private System.Windows.Forms.MenuItem miHelp;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem miCloseApp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlLedsSetup;
        private System.Windows.Forms.Button btnLedsTest;
        private System.Windows.Forms.NumericUpDown nudLeds;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown nudLedsDuration;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox cbSpeekTime;
        private System.Windows.Forms.Label label13;
    }
}
