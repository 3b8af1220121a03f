namespace PlayInternetAudiobook
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblPlayNow = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPre = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tss1111 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tbProgress = new System.Windows.Forms.TrackBar();
            this.pbPlay = new System.Windows.Forms.ProgressBar();
            this.pbDown = new System.Windows.Forms.ProgressBar();
            this.tbVolume = new System.Windows.Forms.TrackBar();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblPositionNow = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblPositionAll = new System.Windows.Forms.Label();
            this.grpControl = new System.Windows.Forms.GroupBox();
            this.grpVolume = new System.Windows.Forms.GroupBox();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lblState = new System.Windows.Forms.Label();
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.cboStation = new System.Windows.Forms.ComboBox();
            this.cboSearch = new System.Windows.Forms.ComboBox();
            this.cmsSearchComboBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowList = new System.Windows.Forms.Button();
            this.grpFileList = new System.Windows.Forms.GroupBox();
            this.lvFileList = new System.Windows.Forms.ListView();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.cmsChooseAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAllTrue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllFalse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReversion = new System.Windows.Forms.ToolStripMenuItem();
            this.tss11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddDown = new System.Windows.Forms.ToolStripMenuItem();
            this.grpCanDown = new System.Windows.Forms.GroupBox();
            this.lvDownList = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colSpeed = new System.Windows.Forms.ColumnHeader();
            this.cmsDownList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChooseAllD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChooseZeroD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChooseBackD = new System.Windows.Forms.ToolStripMenuItem();
            this.tss11111 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveAllD = new System.Windows.Forms.ToolStripMenuItem();
            this.grpPlayList = new System.Windows.Forms.GroupBox();
            this.lvPlayList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cmsPlayList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChooseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChooseZero = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChooseBack = new System.Windows.Forms.ToolStripMenuItem();
            this.tss111 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShow = new System.Windows.Forms.Button();
            this.mainSs = new System.Windows.Forms.StatusStrip();
            this.tssLblTip = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpDownConfig = new System.Windows.Forms.GroupBox();
            this.chkShutDown = new System.Windows.Forms.CheckBox();
            this.chkPlayWmv = new System.Windows.Forms.CheckBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.wmp = new AxWMPLib.AxWindowsMediaPlayer();
            this.tssBtnAbout = new System.Windows.Forms.ToolStripSplitButton();
            this.cmsIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
            this.grpControl.SuspendLayout();
            this.grpVolume.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.grpProgress.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.cmsSearchComboBox.SuspendLayout();
            this.grpFileList.SuspendLayout();
            this.cmsChooseAll.SuspendLayout();
            this.grpCanDown.SuspendLayout();
            this.cmsDownList.SuspendLayout();
            this.grpPlayList.SuspendLayout();
            this.cmsPlayList.SuspendLayout();
            this.mainSs.SuspendLayout();
            this.grpDownConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlayNow
            // 
            this.lblPlayNow.AutoEllipsis = true;
            this.lblPlayNow.Location = new System.Drawing.Point(13, 17);
            this.lblPlayNow.Name = "lblPlayNow";
            this.lblPlayNow.Size = new System.Drawing.Size(280, 12);
            this.lblPlayNow.TabIndex = 9;
            this.lblPlayNow.Text = "当前播放：无";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(321, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // cmsIcon
            // 
            this.cmsIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShow,
            this.tss1,
            this.tsmiPlay,
            this.tsmiStop,
            this.tsmiPre,
            this.tsmiNext,
            this.tss1111,
            this.tsmiExit});
            this.cmsIcon.Name = "cmsIcon";
            this.cmsIcon.Size = new System.Drawing.Size(131, 148);
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(130, 22);
            this.tsmiShow.Text = "显示主界面";
            this.tsmiShow.Click += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(127, 6);
            // 
            // tsmiPlay
            // 
            this.tsmiPlay.Name = "tsmiPlay";
            this.tsmiPlay.Size = new System.Drawing.Size(130, 22);
            this.tsmiPlay.Text = "播放";
            this.tsmiPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // tsmiStop
            // 
            this.tsmiStop.Name = "tsmiStop";
            this.tsmiStop.Size = new System.Drawing.Size(130, 22);
            this.tsmiStop.Text = "停止";
            this.tsmiStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // tsmiPre
            // 
            this.tsmiPre.Name = "tsmiPre";
            this.tsmiPre.Size = new System.Drawing.Size(130, 22);
            this.tsmiPre.Text = "上个";
            this.tsmiPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // tsmiNext
            // 
            this.tsmiNext.Name = "tsmiNext";
            this.tsmiNext.Size = new System.Drawing.Size(130, 22);
            this.tsmiNext.Text = "下个";
            this.tsmiNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // tss1111
            // 
            this.tss1111.Name = "tss1111";
            this.tss1111.Size = new System.Drawing.Size(127, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(130, 22);
            this.tsmiExit.Text = "退出程序";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tbProgress
            // 
            this.tbProgress.AutoSize = false;
            this.tbProgress.Location = new System.Drawing.Point(2, 49);
            this.tbProgress.Maximum = 100;
            this.tbProgress.Name = "tbProgress";
            this.tbProgress.Size = new System.Drawing.Size(353, 25);
            this.tbProgress.TabIndex = 16;
            this.tbProgress.TabStop = false;
            this.tbProgress.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbProgress.Scroll += new System.EventHandler(this.tbProgress_Scroll);
            // 
            // pbPlay
            // 
            this.pbPlay.ForeColor = System.Drawing.Color.Blue;
            this.pbPlay.Location = new System.Drawing.Point(15, 36);
            this.pbPlay.Name = "pbPlay";
            this.pbPlay.Size = new System.Drawing.Size(330, 10);
            this.pbPlay.TabIndex = 17;
            // 
            // pbDown
            // 
            this.pbDown.ForeColor = System.Drawing.Color.Red;
            this.pbDown.Location = new System.Drawing.Point(15, 20);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(330, 10);
            this.pbDown.TabIndex = 18;
            // 
            // tbVolume
            // 
            this.tbVolume.AutoSize = false;
            this.tbVolume.Location = new System.Drawing.Point(11, 12);
            this.tbVolume.Maximum = 100;
            this.tbVolume.Name = "tbVolume";
            this.tbVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbVolume.Size = new System.Drawing.Size(25, 100);
            this.tbVolume.TabIndex = 19;
            this.tbVolume.TabStop = false;
            this.tbVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(15, 19);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(65, 23);
            this.btnPlay.TabIndex = 20;
            this.btnPlay.TabStop = false;
            this.btnPlay.Text = "播放";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(86, 19);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(65, 23);
            this.btnStop.TabIndex = 21;
            this.btnStop.TabStop = false;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPre
            // 
            this.btnPre.Location = new System.Drawing.Point(157, 19);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(65, 23);
            this.btnPre.TabIndex = 22;
            this.btnPre.TabStop = false;
            this.btnPre.Text = "上个";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(228, 19);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(65, 23);
            this.btnNext.TabIndex = 23;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "下个";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblPositionNow
            // 
            this.lblPositionNow.AutoSize = true;
            this.lblPositionNow.Location = new System.Drawing.Point(200, 33);
            this.lblPositionNow.Name = "lblPositionNow";
            this.lblPositionNow.Size = new System.Drawing.Size(35, 12);
            this.lblPositionNow.TabIndex = 27;
            this.lblPositionNow.Text = "00:00";
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Location = new System.Drawing.Point(241, 33);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(11, 12);
            this.lblLine.TabIndex = 28;
            this.lblLine.Text = "/";
            // 
            // lblPositionAll
            // 
            this.lblPositionAll.AutoSize = true;
            this.lblPositionAll.Location = new System.Drawing.Point(258, 33);
            this.lblPositionAll.Name = "lblPositionAll";
            this.lblPositionAll.Size = new System.Drawing.Size(35, 12);
            this.lblPositionAll.TabIndex = 29;
            this.lblPositionAll.Text = "99:99";
            // 
            // grpControl
            // 
            this.grpControl.Controls.Add(this.btnPlay);
            this.grpControl.Controls.Add(this.btnStop);
            this.grpControl.Controls.Add(this.btnPre);
            this.grpControl.Controls.Add(this.btnNext);
            this.grpControl.Location = new System.Drawing.Point(12, 73);
            this.grpControl.Name = "grpControl";
            this.grpControl.Size = new System.Drawing.Size(307, 55);
            this.grpControl.TabIndex = 30;
            this.grpControl.TabStop = false;
            this.grpControl.Text = "播放控制";
            // 
            // grpVolume
            // 
            this.grpVolume.Controls.Add(this.tbVolume);
            this.grpVolume.Location = new System.Drawing.Point(325, 12);
            this.grpVolume.Name = "grpVolume";
            this.grpVolume.Size = new System.Drawing.Size(45, 116);
            this.grpVolume.TabIndex = 31;
            this.grpVolume.TabStop = false;
            this.grpVolume.Text = "音量";
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lblState);
            this.grpInfo.Controls.Add(this.lblPlayNow);
            this.grpInfo.Controls.Add(this.lblPositionNow);
            this.grpInfo.Controls.Add(this.lblLine);
            this.grpInfo.Controls.Add(this.lblPositionAll);
            this.grpInfo.Location = new System.Drawing.Point(12, 12);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(307, 55);
            this.grpInfo.TabIndex = 32;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "播放信息";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(13, 33);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(77, 12);
            this.lblState.TabIndex = 31;
            this.lblState.Text = "播放状态：无";
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.pbDown);
            this.grpProgress.Controls.Add(this.pbPlay);
            this.grpProgress.Controls.Add(this.tbProgress);
            this.grpProgress.Location = new System.Drawing.Point(12, 134);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(358, 80);
            this.grpProgress.TabIndex = 33;
            this.grpProgress.TabStop = false;
            this.grpProgress.Text = "进度控制";
            // 
            // lstResult
            // 
            this.lstResult.ItemHeight = 12;
            this.lstResult.Location = new System.Drawing.Point(15, 49);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(340, 76);
            this.lstResult.TabIndex = 34;
            this.lstResult.TabStop = false;
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.cboStation);
            this.grpSearch.Controls.Add(this.cboSearch);
            this.grpSearch.Controls.Add(this.btnShowList);
            this.grpSearch.Controls.Add(this.btnSearch);
            this.grpSearch.Controls.Add(this.lstResult);
            this.grpSearch.Location = new System.Drawing.Point(411, 12);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(406, 138);
            this.grpSearch.TabIndex = 37;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "搜索查询";
            // 
            // cboStation
            // 
            this.cboStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStation.FormattingEnabled = true;
            this.cboStation.Location = new System.Drawing.Point(15, 19);
            this.cboStation.Name = "cboStation";
            this.cboStation.Size = new System.Drawing.Size(70, 20);
            this.cboStation.TabIndex = 43;
            this.cboStation.TabStop = false;
            this.cboStation.SelectedIndexChanged += new System.EventHandler(this.cboStation_SelectedIndexChanged);
            // 
            // cboSearch
            // 
            this.cboSearch.ContextMenuStrip = this.cmsSearchComboBox;
            this.cboSearch.FormattingEnabled = true;
            this.cboSearch.Location = new System.Drawing.Point(91, 19);
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.Size = new System.Drawing.Size(224, 20);
            this.cboSearch.TabIndex = 42;
            this.cboSearch.TabStop = false;
            // 
            // cmsSearchComboBox
            // 
            this.cmsSearchComboBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClear});
            this.cmsSearchComboBox.Name = "contextMenuStrip1";
            this.cmsSearchComboBox.Size = new System.Drawing.Size(167, 26);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Size = new System.Drawing.Size(166, 22);
            this.tsmiClear.Text = "清理历史搜索信息";
            this.tsmiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // btnShowList
            // 
            this.btnShowList.Location = new System.Drawing.Point(361, 49);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new System.Drawing.Size(35, 76);
            this.btnShowList.TabIndex = 41;
            this.btnShowList.TabStop = false;
            this.btnShowList.Text = "解析地址";
            this.btnShowList.UseVisualStyleBackColor = true;
            this.btnShowList.Click += new System.EventHandler(this.btnShowList_Click);
            // 
            // grpFileList
            // 
            this.grpFileList.Controls.Add(this.lvFileList);
            this.grpFileList.Location = new System.Drawing.Point(411, 156);
            this.grpFileList.Name = "grpFileList";
            this.grpFileList.Size = new System.Drawing.Size(406, 170);
            this.grpFileList.TabIndex = 38;
            this.grpFileList.TabStop = false;
            this.grpFileList.Text = "文件列表";
            // 
            // lvFileList
            // 
            this.lvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFile});
            this.lvFileList.ContextMenuStrip = this.cmsChooseAll;
            this.lvFileList.FullRowSelect = true;
            this.lvFileList.Location = new System.Drawing.Point(15, 20);
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.Size = new System.Drawing.Size(381, 138);
            this.lvFileList.TabIndex = 2;
            this.lvFileList.TabStop = false;
            this.lvFileList.UseCompatibleStateImageBehavior = false;
            this.lvFileList.View = System.Windows.Forms.View.Details;
            // 
            // colFile
            // 
            this.colFile.Text = "文件";
            this.colFile.Width = 350;
            // 
            // cmsChooseAll
            // 
            this.cmsChooseAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllTrue,
            this.tsmiAllFalse,
            this.tsmiReversion,
            this.tss11,
            this.tsmiAddPlay,
            this.tsmiAddDown});
            this.cmsChooseAll.Name = "cmsChooseAll";
            this.cmsChooseAll.Size = new System.Drawing.Size(179, 120);
            // 
            // tsmiAllTrue
            // 
            this.tsmiAllTrue.Name = "tsmiAllTrue";
            this.tsmiAllTrue.Size = new System.Drawing.Size(178, 22);
            this.tsmiAllTrue.Text = "全部选择";
            this.tsmiAllTrue.Click += new System.EventHandler(this.tsmiChoose_Click);
            // 
            // tsmiAllFalse
            // 
            this.tsmiAllFalse.Name = "tsmiAllFalse";
            this.tsmiAllFalse.Size = new System.Drawing.Size(178, 22);
            this.tsmiAllFalse.Text = "全部不选";
            this.tsmiAllFalse.Click += new System.EventHandler(this.tsmiChoose_Click);
            // 
            // tsmiReversion
            // 
            this.tsmiReversion.Name = "tsmiReversion";
            this.tsmiReversion.Size = new System.Drawing.Size(178, 22);
            this.tsmiReversion.Text = "反向选择";
            this.tsmiReversion.Click += new System.EventHandler(this.tsmiChoose_Click);
            // 
            // tss11
            // 
            this.tss11.Name = "tss11";
            this.tss11.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmiAddPlay
            // 
            this.tsmiAddPlay.Name = "tsmiAddPlay";
            this.tsmiAddPlay.Size = new System.Drawing.Size(178, 22);
            this.tsmiAddPlay.Text = "选中项加入播放列表";
            this.tsmiAddPlay.Click += new System.EventHandler(this.tsmiAddPlay_Click);
            // 
            // tsmiAddDown
            // 
            this.tsmiAddDown.Name = "tsmiAddDown";
            this.tsmiAddDown.Size = new System.Drawing.Size(178, 22);
            this.tsmiAddDown.Text = "选中项加入下载列表";
            this.tsmiAddDown.Click += new System.EventHandler(this.tsmiAddDown_Click);
            // 
            // grpCanDown
            // 
            this.grpCanDown.Controls.Add(this.lvDownList);
            this.grpCanDown.Location = new System.Drawing.Point(411, 332);
            this.grpCanDown.Name = "grpCanDown";
            this.grpCanDown.Size = new System.Drawing.Size(406, 170);
            this.grpCanDown.TabIndex = 39;
            this.grpCanDown.TabStop = false;
            this.grpCanDown.Text = "下载列表";
            // 
            // lvDownList
            // 
            this.lvDownList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colSize,
            this.colProgress,
            this.colSpeed});
            this.lvDownList.ContextMenuStrip = this.cmsDownList;
            this.lvDownList.FullRowSelect = true;
            this.lvDownList.Location = new System.Drawing.Point(15, 20);
            this.lvDownList.Name = "lvDownList";
            this.lvDownList.Size = new System.Drawing.Size(381, 138);
            this.lvDownList.TabIndex = 6;
            this.lvDownList.TabStop = false;
            this.lvDownList.UseCompatibleStateImageBehavior = false;
            this.lvDownList.View = System.Windows.Forms.View.Details;
            // 
            // colTitle
            // 
            this.colTitle.Text = "文件";
            this.colTitle.Width = 160;
            // 
            // colSize
            // 
            this.colSize.Text = "大小";
            this.colSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSize.Width = 75;
            // 
            // colProgress
            // 
            this.colProgress.Text = "进度";
            this.colProgress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colProgress.Width = 50;
            // 
            // colSpeed
            // 
            this.colSpeed.Text = "已下载";
            this.colSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSpeed.Width = 75;
            // 
            // cmsDownList
            // 
            this.cmsDownList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChooseAllD,
            this.tsmiChooseZeroD,
            this.tsmiChooseBackD,
            this.tss11111,
            this.tsmiRemoveD,
            this.tsmiRemoveAllD});
            this.cmsDownList.Name = "cmsPlayList";
            this.cmsDownList.Size = new System.Drawing.Size(131, 120);
            // 
            // tsmiChooseAllD
            // 
            this.tsmiChooseAllD.Name = "tsmiChooseAllD";
            this.tsmiChooseAllD.Size = new System.Drawing.Size(130, 22);
            this.tsmiChooseAllD.Text = "全部选择";
            this.tsmiChooseAllD.Click += new System.EventHandler(this.tsmiDownChoose_Click);
            // 
            // tsmiChooseZeroD
            // 
            this.tsmiChooseZeroD.Name = "tsmiChooseZeroD";
            this.tsmiChooseZeroD.Size = new System.Drawing.Size(130, 22);
            this.tsmiChooseZeroD.Text = "全部不选";
            this.tsmiChooseZeroD.Click += new System.EventHandler(this.tsmiDownChoose_Click);
            // 
            // tsmiChooseBackD
            // 
            this.tsmiChooseBackD.Name = "tsmiChooseBackD";
            this.tsmiChooseBackD.Size = new System.Drawing.Size(130, 22);
            this.tsmiChooseBackD.Text = "反向选择";
            this.tsmiChooseBackD.Click += new System.EventHandler(this.tsmiDownChoose_Click);
            // 
            // tss11111
            // 
            this.tss11111.Name = "tss11111";
            this.tss11111.Size = new System.Drawing.Size(127, 6);
            // 
            // tsmiRemoveD
            // 
            this.tsmiRemoveD.Name = "tsmiRemoveD";
            this.tsmiRemoveD.Size = new System.Drawing.Size(130, 22);
            this.tsmiRemoveD.Text = "移除选中项";
            this.tsmiRemoveD.Click += new System.EventHandler(this.tsmiRemoveD_Click);
            // 
            // tsmiRemoveAllD
            // 
            this.tsmiRemoveAllD.Name = "tsmiRemoveAllD";
            this.tsmiRemoveAllD.Size = new System.Drawing.Size(130, 22);
            this.tsmiRemoveAllD.Text = "移除所有";
            this.tsmiRemoveAllD.Click += new System.EventHandler(this.tsmiRemoveAllD_Click);
            // 
            // grpPlayList
            // 
            this.grpPlayList.Controls.Add(this.lvPlayList);
            this.grpPlayList.Location = new System.Drawing.Point(12, 220);
            this.grpPlayList.Name = "grpPlayList";
            this.grpPlayList.Size = new System.Drawing.Size(358, 336);
            this.grpPlayList.TabIndex = 40;
            this.grpPlayList.TabStop = false;
            this.grpPlayList.Text = "当前播放列表";
            // 
            // lvPlayList
            // 
            this.lvPlayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvPlayList.ContextMenuStrip = this.cmsPlayList;
            this.lvPlayList.FullRowSelect = true;
            this.lvPlayList.Location = new System.Drawing.Point(15, 20);
            this.lvPlayList.Name = "lvPlayList";
            this.lvPlayList.Size = new System.Drawing.Size(330, 300);
            this.lvPlayList.TabIndex = 7;
            this.lvPlayList.TabStop = false;
            this.lvPlayList.UseCompatibleStateImageBehavior = false;
            this.lvPlayList.View = System.Windows.Forms.View.Details;
            this.lvPlayList.DoubleClick += new System.EventHandler(this.lvPlayList_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "播放列表";
            this.columnHeader1.Width = 290;
            // 
            // cmsPlayList
            // 
            this.cmsPlayList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChooseAll,
            this.tsmiChooseZero,
            this.tsmiChooseBack,
            this.tss111,
            this.tsmiRemove,
            this.tsmiRemoveAll});
            this.cmsPlayList.Name = "cmsPlayList";
            this.cmsPlayList.Size = new System.Drawing.Size(131, 120);
            // 
            // tsmiChooseAll
            // 
            this.tsmiChooseAll.Name = "tsmiChooseAll";
            this.tsmiChooseAll.Size = new System.Drawing.Size(130, 22);
            this.tsmiChooseAll.Text = "全部选择";
            this.tsmiChooseAll.Click += new System.EventHandler(this.tsmiPlayChoose_Click);
            // 
            // tsmiChooseZero
            // 
            this.tsmiChooseZero.Name = "tsmiChooseZero";
            this.tsmiChooseZero.Size = new System.Drawing.Size(130, 22);
            this.tsmiChooseZero.Text = "全部不选";
            this.tsmiChooseZero.Click += new System.EventHandler(this.tsmiPlayChoose_Click);
            // 
            // tsmiChooseBack
            // 
            this.tsmiChooseBack.Name = "tsmiChooseBack";
            this.tsmiChooseBack.Size = new System.Drawing.Size(130, 22);
            this.tsmiChooseBack.Text = "反向选择";
            this.tsmiChooseBack.Click += new System.EventHandler(this.tsmiPlayChoose_Click);
            // 
            // tss111
            // 
            this.tss111.Name = "tss111";
            this.tss111.Size = new System.Drawing.Size(127, 6);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(130, 22);
            this.tsmiRemove.Text = "移除选中项";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // tsmiRemoveAll
            // 
            this.tsmiRemoveAll.Name = "tsmiRemoveAll";
            this.tsmiRemoveAll.Size = new System.Drawing.Size(130, 22);
            this.tsmiRemoveAll.Text = "移除所有";
            this.tsmiRemoveAll.Click += new System.EventHandler(this.tsmiRemoveAll_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(376, 12);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(17, 544);
            this.btnShow.TabIndex = 42;
            this.btnShow.TabStop = false;
            this.btnShow.Text = "隐  藏  搜  索  及  下  载  界  面";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // mainSs
            // 
            this.mainSs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblTip,
            this.tssBtnAbout});
            this.mainSs.Location = new System.Drawing.Point(0, 566);
            this.mainSs.Name = "mainSs";
            this.mainSs.Size = new System.Drawing.Size(829, 22);
            this.mainSs.SizingGrip = false;
            this.mainSs.TabIndex = 43;
            this.mainSs.Text = "mainSs";
            // 
            // tssLblTip
            // 
            this.tssLblTip.AutoSize = false;
            this.tssLblTip.Name = "tssLblTip";
            this.tssLblTip.Size = new System.Drawing.Size(600, 17);
            this.tssLblTip.Text = " *** 提示：双击播放列表中的项目开始播放 ***";
            this.tssLblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDownConfig
            // 
            this.grpDownConfig.Controls.Add(this.chkShutDown);
            this.grpDownConfig.Controls.Add(this.chkPlayWmv);
            this.grpDownConfig.Location = new System.Drawing.Point(411, 508);
            this.grpDownConfig.Name = "grpDownConfig";
            this.grpDownConfig.Size = new System.Drawing.Size(406, 48);
            this.grpDownConfig.TabIndex = 44;
            this.grpDownConfig.TabStop = false;
            this.grpDownConfig.Text = "下载设置";
            // 
            // chkShutDown
            // 
            this.chkShutDown.AutoSize = true;
            this.chkShutDown.Location = new System.Drawing.Point(237, 20);
            this.chkShutDown.Name = "chkShutDown";
            this.chkShutDown.Size = new System.Drawing.Size(132, 16);
            this.chkShutDown.TabIndex = 1;
            this.chkShutDown.TabStop = false;
            this.chkShutDown.Text = "下载完毕后自动关机";
            this.chkShutDown.UseVisualStyleBackColor = true;
            // 
            // chkPlayWmv
            // 
            this.chkPlayWmv.AutoSize = true;
            this.chkPlayWmv.Checked = true;
            this.chkPlayWmv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlayWmv.Location = new System.Drawing.Point(15, 20);
            this.chkPlayWmv.Name = "chkPlayWmv";
            this.chkPlayWmv.Size = new System.Drawing.Size(132, 16);
            this.chkPlayWmv.TabIndex = 0;
            this.chkPlayWmv.TabStop = false;
            this.chkPlayWmv.Text = "下载完毕播放提示音";
            this.chkPlayWmv.UseVisualStyleBackColor = true;
            // 
            // lblLoading
            // 
            this.lblLoading.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.Location = new System.Drawing.Point(814, 1);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(15, 15);
            this.lblLoading.TabIndex = 46;
            this.lblLoading.Text = "数据加载中...请稍候...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wmp
            // 
            this.wmp.Enabled = true;
            this.wmp.Location = new System.Drawing.Point(3, 3);
            this.wmp.Margin = new System.Windows.Forms.Padding(1);
            this.wmp.Name = "wmp";
            this.wmp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wmp.OcxState")));
            this.wmp.Size = new System.Drawing.Size(10, 10);
            this.wmp.TabIndex = 41;
            // 
            // tssBtnAbout
            // 
            this.tssBtnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssBtnAbout.Image = ((System.Drawing.Image)(resources.GetObject("tssBtnAbout.Image")));
            this.tssBtnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssBtnAbout.Name = "tssBtnAbout";
            this.tssBtnAbout.Size = new System.Drawing.Size(69, 20);
            this.tssBtnAbout.Text = "关于程序";
            this.tssBtnAbout.ToolTipText = "关于程序";
            this.tssBtnAbout.ButtonClick += new System.EventHandler(this.tssBtnAbout_ButtonClick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(829, 588);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.grpDownConfig);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.wmp);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpVolume);
            this.Controls.Add(this.grpPlayList);
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.grpControl);
            this.Controls.Add(this.mainSs);
            this.Controls.Add(this.grpCanDown);
            this.Controls.Add(this.grpFileList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "播放网络有声小说";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.cmsIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
            this.grpControl.ResumeLayout(false);
            this.grpVolume.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.grpProgress.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.cmsSearchComboBox.ResumeLayout(false);
            this.grpFileList.ResumeLayout(false);
            this.cmsChooseAll.ResumeLayout(false);
            this.grpCanDown.ResumeLayout(false);
            this.cmsDownList.ResumeLayout(false);
            this.grpPlayList.ResumeLayout(false);
            this.cmsPlayList.ResumeLayout(false);
            this.mainSs.ResumeLayout(false);
            this.mainSs.PerformLayout();
            this.grpDownConfig.ResumeLayout(false);
            this.grpDownConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPlayNow;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.TrackBar tbProgress;
        private System.Windows.Forms.ProgressBar pbPlay;
        private System.Windows.Forms.ProgressBar pbDown;
        private System.Windows.Forms.TrackBar tbVolume;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblPositionNow;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblPositionAll;
        private System.Windows.Forms.GroupBox grpControl;
        private System.Windows.Forms.GroupBox grpVolume;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.GroupBox grpProgress;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ListBox lstResult;
        private System.Windows.Forms.ContextMenuStrip cmsIcon;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlay;
        private System.Windows.Forms.ToolStripMenuItem tsmiStop;
        private System.Windows.Forms.ToolStripMenuItem tsmiPre;
        private System.Windows.Forms.ToolStripMenuItem tsmiNext;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiShow;
        private System.Windows.Forms.ToolStripSeparator tss1;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.GroupBox grpFileList;
        private System.Windows.Forms.GroupBox grpCanDown;
        private System.Windows.Forms.GroupBox grpPlayList;
        private System.Windows.Forms.Button btnShowList;
        private AxWMPLib.AxWindowsMediaPlayer wmp;
        private System.Windows.Forms.ListView lvDownList;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.ListView lvFileList;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.ContextMenuStrip cmsChooseAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllTrue;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllFalse;
        private System.Windows.Forms.ToolStripMenuItem tsmiReversion;
        private System.Windows.Forms.ListView lvPlayList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.ToolStripSeparator tss11;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddPlay;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddDown;
        private System.Windows.Forms.StatusStrip mainSs;
        private System.Windows.Forms.ToolStripStatusLabel tssLblTip;
        private System.Windows.Forms.ContextMenuStrip cmsPlayList;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseZero;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseBack;
        private System.Windows.Forms.ToolStripSeparator tss111;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemove;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveAll;
        private System.Windows.Forms.ToolStripSeparator tss1111;
        private System.Windows.Forms.ContextMenuStrip cmsDownList;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseAllD;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseZeroD;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseBackD;
        private System.Windows.Forms.ToolStripSeparator tss11111;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveD;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveAllD;
        private System.Windows.Forms.GroupBox grpDownConfig;
        private System.Windows.Forms.CheckBox chkShutDown;
        private System.Windows.Forms.CheckBox chkPlayWmv;
        private System.Windows.Forms.ColumnHeader colSpeed;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ComboBox cboSearch;
        private System.Windows.Forms.ComboBox cboStation;
        private System.Windows.Forms.ContextMenuStrip cmsSearchComboBox;
        private System.Windows.Forms.ToolStripMenuItem tsmiClear;
        private System.Windows.Forms.ToolStripSplitButton tssBtnAbout;
    }
}
