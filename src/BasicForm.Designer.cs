namespace Configurator_E8_1m
{
    partial class BasicForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicForm));
            this.SendTimer = new System.Windows.Forms.Timer(this.components);
            this.BasicMenuStrip = new System.Windows.Forms.MenuStrip();
            this.ComToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Baud8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FindDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InputLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.InLabel = new System.Windows.Forms.Label();
            this.ErrorLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.NumDevComboBox = new System.Windows.Forms.ComboBox();
            this.ConfigurationPanel = new System.Windows.Forms.Panel();
            this.ReadButton = new System.Windows.Forms.Button();
            this.LimAnOutLabel = new System.Windows.Forms.Label();
            this.LimAnOutComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ResNomLabel = new System.Windows.Forms.Label();
            this.AnUpPercLabel = new System.Windows.Forms.Label();
            this.AnDownPercLabel = new System.Windows.Forms.Label();
            this.PointComboBox = new System.Windows.Forms.ComboBox();
            this.NomTextBox = new System.Windows.Forms.TextBox();
            this.AnUpLabel = new System.Windows.Forms.Label();
            this.AnDownLabel = new System.Windows.Forms.Label();
            this.AnUpTextBox = new System.Windows.Forms.TextBox();
            this.AnDownTextBox = new System.Windows.Forms.TextBox();
            this.NoConfCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveProgressBar = new System.Windows.Forms.ProgressBar();
            this.NumDevNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BrightLabel = new System.Windows.Forms.Label();
            this.BrightTrackBar = new System.Windows.Forms.TrackBar();
            this.SaveButton = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.AnOutLabel = new System.Windows.Forms.Label();
            this.NumRangeLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TypeInLabel = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.NumRangeComboBox = new System.Windows.Forms.ComboBox();
            this.PointLabel = new System.Windows.Forms.Label();
            this.NomLabel = new System.Windows.Forms.Label();
            this.BaudComboBox = new System.Windows.Forms.ComboBox();
            this.AnOutComboBox = new System.Windows.Forms.ComboBox();
            this.TypeInComboBox = new System.Windows.Forms.ComboBox();
            this.SetNomComboBox = new System.Windows.Forms.ComboBox();
            this.ComLabel = new System.Windows.Forms.Label();
            this.BaudLabel = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SostToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StateToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SearchNumStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CounterNumToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.EdinicyCheckBox = new System.Windows.Forms.CheckBox();
            this.ErrorLabel2 = new System.Windows.Forms.Label();
            this.SerNumLabel = new System.Windows.Forms.Label();
            this.SimTextBox = new System.Windows.Forms.TextBox();
            this.SimLabel = new System.Windows.Forms.Label();
            this.BasicMenuStrip.SuspendLayout();
            this.ConfigurationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDevNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrightTrackBar)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SendTimer
            // 
            this.SendTimer.Interval = 110;
            this.SendTimer.Tick += new System.EventHandler(this.SendTimer_Tick);
            // 
            // BasicMenuStrip
            // 
            this.BasicMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComToolStripMenuItem,
            this.BaudToolStripMenuItem,
            this.StartToolStripMenuItem,
            this.StopToolStripMenuItem,
            this.DebugToolStripMenuItem,
            this.HelpToolStripMenuItem,
            this.FindDevToolStripMenuItem});
            this.BasicMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.BasicMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.BasicMenuStrip.Name = "BasicMenuStrip";
            this.BasicMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.BasicMenuStrip.Size = new System.Drawing.Size(632, 24);
            this.BasicMenuStrip.TabIndex = 0;
            this.BasicMenuStrip.Text = "menuStrip1";
            // 
            // ComToolStripMenuItem
            // 
            this.ComToolStripMenuItem.Checked = true;
            this.ComToolStripMenuItem.CheckOnClick = true;
            this.ComToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ComToolStripMenuItem.Name = "ComToolStripMenuItem";
            this.ComToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.ComToolStripMenuItem.Text = "COM порт";
            // 
            // BaudToolStripMenuItem
            // 
            this.BaudToolStripMenuItem.AutoSize = false;
            this.BaudToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Baud0ToolStripMenuItem,
            this.Baud1ToolStripMenuItem,
            this.Baud2ToolStripMenuItem,
            this.Baud3ToolStripMenuItem,
            this.Baud4ToolStripMenuItem,
            this.Baud5ToolStripMenuItem,
            this.Baud6ToolStripMenuItem,
            this.Baud7ToolStripMenuItem,
            this.Baud8ToolStripMenuItem});
            this.BaudToolStripMenuItem.Name = "BaudToolStripMenuItem";
            this.BaudToolStripMenuItem.Size = new System.Drawing.Size(122, 20);
            this.BaudToolStripMenuItem.Text = "Скорость обмена";
            // 
            // Baud0ToolStripMenuItem
            // 
            this.Baud0ToolStripMenuItem.AutoSize = false;
            this.Baud0ToolStripMenuItem.CheckOnClick = true;
            this.Baud0ToolStripMenuItem.Name = "Baud0ToolStripMenuItem";
            this.Baud0ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.Baud0ToolStripMenuItem.Tag = "0";
            this.Baud0ToolStripMenuItem.Text = "1200";
            this.Baud0ToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Baud0ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud1ToolStripMenuItem
            // 
            this.Baud1ToolStripMenuItem.AutoSize = false;
            this.Baud1ToolStripMenuItem.CheckOnClick = true;
            this.Baud1ToolStripMenuItem.Name = "Baud1ToolStripMenuItem";
            this.Baud1ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.Baud1ToolStripMenuItem.Tag = "1";
            this.Baud1ToolStripMenuItem.Text = "2400";
            this.Baud1ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud2ToolStripMenuItem
            // 
            this.Baud2ToolStripMenuItem.AutoSize = false;
            this.Baud2ToolStripMenuItem.CheckOnClick = true;
            this.Baud2ToolStripMenuItem.Name = "Baud2ToolStripMenuItem";
            this.Baud2ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.Baud2ToolStripMenuItem.Tag = "2";
            this.Baud2ToolStripMenuItem.Text = "4800";
            this.Baud2ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud3ToolStripMenuItem
            // 
            this.Baud3ToolStripMenuItem.AutoSize = false;
            this.Baud3ToolStripMenuItem.Checked = true;
            this.Baud3ToolStripMenuItem.CheckOnClick = true;
            this.Baud3ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Baud3ToolStripMenuItem.Name = "Baud3ToolStripMenuItem";
            this.Baud3ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.Baud3ToolStripMenuItem.Tag = "3";
            this.Baud3ToolStripMenuItem.Text = "9600";
            this.Baud3ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud4ToolStripMenuItem
            // 
            this.Baud4ToolStripMenuItem.AutoSize = false;
            this.Baud4ToolStripMenuItem.CheckOnClick = true;
            this.Baud4ToolStripMenuItem.Name = "Baud4ToolStripMenuItem";
            this.Baud4ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.Baud4ToolStripMenuItem.Tag = "4";
            this.Baud4ToolStripMenuItem.Text = "19200";
            this.Baud4ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud5ToolStripMenuItem
            // 
            this.Baud5ToolStripMenuItem.AutoSize = false;
            this.Baud5ToolStripMenuItem.CheckOnClick = true;
            this.Baud5ToolStripMenuItem.Name = "Baud5ToolStripMenuItem";
            this.Baud5ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.Baud5ToolStripMenuItem.Tag = "5";
            this.Baud5ToolStripMenuItem.Text = "28800";
            this.Baud5ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud6ToolStripMenuItem
            // 
            this.Baud6ToolStripMenuItem.Name = "Baud6ToolStripMenuItem";
            this.Baud6ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.Baud6ToolStripMenuItem.Tag = "6";
            this.Baud6ToolStripMenuItem.Text = "38400";
            this.Baud6ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud7ToolStripMenuItem
            // 
            this.Baud7ToolStripMenuItem.Name = "Baud7ToolStripMenuItem";
            this.Baud7ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.Baud7ToolStripMenuItem.Tag = "7";
            this.Baud7ToolStripMenuItem.Text = "57600";
            this.Baud7ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // Baud8ToolStripMenuItem
            // 
            this.Baud8ToolStripMenuItem.Name = "Baud8ToolStripMenuItem";
            this.Baud8ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.Baud8ToolStripMenuItem.Tag = "8";
            this.Baud8ToolStripMenuItem.Text = "115200";
            this.Baud8ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // StartToolStripMenuItem
            // 
            this.StartToolStripMenuItem.Name = "StartToolStripMenuItem";
            this.StartToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.StartToolStripMenuItem.Text = "Старт";
            this.StartToolStripMenuItem.Click += new System.EventHandler(this.StartToolStripMenuItem_Click);
            // 
            // StopToolStripMenuItem
            // 
            this.StopToolStripMenuItem.Name = "StopToolStripMenuItem";
            this.StopToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.StopToolStripMenuItem.Text = "Стоп";
            this.StopToolStripMenuItem.Click += new System.EventHandler(this.StopToolStripMenuItem_Click);
            // 
            // DebugToolStripMenuItem
            // 
            this.DebugToolStripMenuItem.Name = "DebugToolStripMenuItem";
            this.DebugToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.DebugToolStripMenuItem.Text = "Отладка";
            this.DebugToolStripMenuItem.Click += new System.EventHandler(this.DebugToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.HelpToolStripMenuItem.Text = "Помощь";
            this.HelpToolStripMenuItem.Visible = false;
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.AboutToolStripMenuItem.Text = "О программе";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // FindDevToolStripMenuItem
            // 
            this.FindDevToolStripMenuItem.Name = "FindDevToolStripMenuItem";
            this.FindDevToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FindDevToolStripMenuItem.Text = "Поиск";
            this.FindDevToolStripMenuItem.Click += new System.EventHandler(this.FindDevToolStripMenuItem_Click);
            // 
            // InputLabel
            // 
            this.InputLabel.BackColor = System.Drawing.SystemColors.Control;
            this.InputLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InputLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InputLabel.ForeColor = System.Drawing.Color.Black;
            this.InputLabel.Location = new System.Drawing.Point(259, 95);
            this.InputLabel.Name = "InputLabel";
            this.InputLabel.Size = new System.Drawing.Size(111, 27);
            this.InputLabel.TabIndex = 3;
            this.InputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VersionLabel
            // 
            this.VersionLabel.BackColor = System.Drawing.SystemColors.Control;
            this.VersionLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VersionLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.VersionLabel.Location = new System.Drawing.Point(482, 55);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(138, 27);
            this.VersionLabel.TabIndex = 3;
            this.VersionLabel.Text = "          ";
            // 
            // InLabel
            // 
            this.InLabel.AutoSize = true;
            this.InLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InLabel.Location = new System.Drawing.Point(23, 96);
            this.InLabel.Name = "InLabel";
            this.InLabel.Size = new System.Drawing.Size(226, 25);
            this.InLabel.TabIndex = 4;
            this.InLabel.Text = "Измеренное значение";
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.AutoSize = true;
            this.ErrorLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.ErrorLabel.Location = new System.Drawing.Point(177, 130);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new System.Drawing.Size(28, 17);
            this.ErrorLabel.TabIndex = 4;
            this.ErrorLabel.Text = "     ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(514, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 19);
            this.label6.TabIndex = 4;
            this.label6.Text = "Версия";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(397, 35);
            this.progressBar1.Maximum = 3;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(76, 10);
            this.progressBar1.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(223, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 19);
            this.label9.TabIndex = 4;
            this.label9.Text = "№ в сети";
            // 
            // NumDevComboBox
            // 
            this.NumDevComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NumDevComboBox.ForeColor = System.Drawing.Color.Black;
            this.NumDevComboBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.NumDevComboBox.Location = new System.Drawing.Point(320, 32);
            this.NumDevComboBox.Name = "NumDevComboBox";
            this.NumDevComboBox.Size = new System.Drawing.Size(50, 27);
            this.NumDevComboBox.TabIndex = 6;
            this.NumDevComboBox.Text = "255";
            this.NumDevComboBox.TextChanged += new System.EventHandler(this.NumDevComboBox_TextChanged);
            // 
            // ConfigurationPanel
            // 
            this.ConfigurationPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ConfigurationPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ConfigurationPanel.Controls.Add(this.ReadButton);
            this.ConfigurationPanel.Controls.Add(this.LimAnOutLabel);
            this.ConfigurationPanel.Controls.Add(this.LimAnOutComboBox);
            this.ConfigurationPanel.Controls.Add(this.label1);
            this.ConfigurationPanel.Controls.Add(this.ResNomLabel);
            this.ConfigurationPanel.Controls.Add(this.AnUpPercLabel);
            this.ConfigurationPanel.Controls.Add(this.AnDownPercLabel);
            this.ConfigurationPanel.Controls.Add(this.PointComboBox);
            this.ConfigurationPanel.Controls.Add(this.NomTextBox);
            this.ConfigurationPanel.Controls.Add(this.AnUpLabel);
            this.ConfigurationPanel.Controls.Add(this.AnDownLabel);
            this.ConfigurationPanel.Controls.Add(this.AnUpTextBox);
            this.ConfigurationPanel.Controls.Add(this.AnDownTextBox);
            this.ConfigurationPanel.Controls.Add(this.NoConfCheckBox);
            this.ConfigurationPanel.Controls.Add(this.SaveProgressBar);
            this.ConfigurationPanel.Controls.Add(this.NumDevNumericUpDown);
            this.ConfigurationPanel.Controls.Add(this.BrightLabel);
            this.ConfigurationPanel.Controls.Add(this.BrightTrackBar);
            this.ConfigurationPanel.Controls.Add(this.SaveButton);
            this.ConfigurationPanel.Controls.Add(this.label13);
            this.ConfigurationPanel.Controls.Add(this.AnOutLabel);
            this.ConfigurationPanel.Controls.Add(this.NumRangeLabel);
            this.ConfigurationPanel.Controls.Add(this.label12);
            this.ConfigurationPanel.Controls.Add(this.TypeInLabel);
            this.ConfigurationPanel.Controls.Add(this.label17);
            this.ConfigurationPanel.Controls.Add(this.NumRangeComboBox);
            this.ConfigurationPanel.Controls.Add(this.PointLabel);
            this.ConfigurationPanel.Controls.Add(this.NomLabel);
            this.ConfigurationPanel.Controls.Add(this.BaudComboBox);
            this.ConfigurationPanel.Controls.Add(this.AnOutComboBox);
            this.ConfigurationPanel.Controls.Add(this.TypeInComboBox);
            this.ConfigurationPanel.Location = new System.Drawing.Point(0, 166);
            this.ConfigurationPanel.Name = "ConfigurationPanel";
            this.ConfigurationPanel.Size = new System.Drawing.Size(632, 321);
            this.ConfigurationPanel.TabIndex = 7;
            // 
            // ReadButton
            // 
            this.ReadButton.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ReadButton.Location = new System.Drawing.Point(399, 278);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(110, 36);
            this.ReadButton.TabIndex = 29;
            this.ReadButton.Text = "Прочитать";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.StartToolStripMenuItem_Click);
            // 
            // LimAnOutLabel
            // 
            this.LimAnOutLabel.AutoSize = true;
            this.LimAnOutLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LimAnOutLabel.Location = new System.Drawing.Point(307, 209);
            this.LimAnOutLabel.Name = "LimAnOutLabel";
            this.LimAnOutLabel.Size = new System.Drawing.Size(183, 19);
            this.LimAnOutLabel.TabIndex = 28;
            this.LimAnOutLabel.Text = "Огранич. Ан.вых. 0.8%";
            // 
            // LimAnOutComboBox
            // 
            this.LimAnOutComboBox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LimAnOutComboBox.ForeColor = System.Drawing.Color.Black;
            this.LimAnOutComboBox.FormattingEnabled = true;
            this.LimAnOutComboBox.Location = new System.Drawing.Point(490, 207);
            this.LimAnOutComboBox.Name = "LimAnOutComboBox";
            this.LimAnOutComboBox.Size = new System.Drawing.Size(120, 24);
            this.LimAnOutComboBox.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(262, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 29);
            this.label1.TabIndex = 26;
            this.label1.Text = "]";
            // 
            // ResNomLabel
            // 
            this.ResNomLabel.AutoSize = true;
            this.ResNomLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ResNomLabel.Location = new System.Drawing.Point(282, 60);
            this.ResNomLabel.Name = "ResNomLabel";
            this.ResNomLabel.Size = new System.Drawing.Size(49, 19);
            this.ResNomLabel.TabIndex = 25;
            this.ResNomLabel.Text = "        ";
            // 
            // AnUpPercLabel
            // 
            this.AnUpPercLabel.AutoSize = true;
            this.AnUpPercLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnUpPercLabel.Location = new System.Drawing.Point(593, 177);
            this.AnUpPercLabel.Name = "AnUpPercLabel";
            this.AnUpPercLabel.Size = new System.Drawing.Size(25, 19);
            this.AnUpPercLabel.TabIndex = 24;
            this.AnUpPercLabel.Text = "%";
            // 
            // AnDownPercLabel
            // 
            this.AnDownPercLabel.AutoSize = true;
            this.AnDownPercLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnDownPercLabel.Location = new System.Drawing.Point(593, 143);
            this.AnDownPercLabel.Name = "AnDownPercLabel";
            this.AnDownPercLabel.Size = new System.Drawing.Size(25, 19);
            this.AnDownPercLabel.TabIndex = 23;
            this.AnDownPercLabel.Text = "%";
            // 
            // PointComboBox
            // 
            this.PointComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "0",
            "1",
            "2",
            "3"});
            this.PointComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PointComboBox.ForeColor = System.Drawing.Color.Black;
            this.PointComboBox.Items.AddRange(new object[] {
            "       0",
            "       1",
            "       2",
            "       3"});
            this.PointComboBox.Location = new System.Drawing.Point(171, 74);
            this.PointComboBox.Name = "PointComboBox";
            this.PointComboBox.Size = new System.Drawing.Size(90, 27);
            this.PointComboBox.TabIndex = 22;
            this.PointComboBox.SelectedIndexChanged += new System.EventHandler(this.PointComboBox_SelectedIndexChanged);
            this.PointComboBox.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            // 
            // NomTextBox
            // 
            this.NomTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NomTextBox.ForeColor = System.Drawing.Color.Black;
            this.NomTextBox.Location = new System.Drawing.Point(171, 41);
            this.NomTextBox.MaxLength = 6;
            this.NomTextBox.Name = "NomTextBox";
            this.NomTextBox.Size = new System.Drawing.Size(90, 27);
            this.NomTextBox.TabIndex = 21;
            this.NomTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NomTextBox.TextChanged += new System.EventHandler(this.NomTextBox_TextChanged);
            // 
            // AnUpLabel
            // 
            this.AnUpLabel.AutoSize = true;
            this.AnUpLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnUpLabel.Location = new System.Drawing.Point(307, 177);
            this.AnUpLabel.Name = "AnUpLabel";
            this.AnUpLabel.Size = new System.Drawing.Size(140, 19);
            this.AnUpLabel.TabIndex = 20;
            this.AnUpLabel.Text = "Верх аналог. вых.";
            // 
            // AnDownLabel
            // 
            this.AnDownLabel.AutoSize = true;
            this.AnDownLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnDownLabel.Location = new System.Drawing.Point(307, 143);
            this.AnDownLabel.Name = "AnDownLabel";
            this.AnDownLabel.Size = new System.Drawing.Size(133, 19);
            this.AnDownLabel.TabIndex = 19;
            this.AnDownLabel.Text = "Низ аналог. вых.";
            // 
            // AnUpTextBox
            // 
            this.AnUpTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnUpTextBox.ForeColor = System.Drawing.Color.Black;
            this.AnUpTextBox.Location = new System.Drawing.Point(490, 174);
            this.AnUpTextBox.MaxLength = 6;
            this.AnUpTextBox.Name = "AnUpTextBox";
            this.AnUpTextBox.Size = new System.Drawing.Size(100, 27);
            this.AnUpTextBox.TabIndex = 18;
            this.AnUpTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AnUpTextBox.TextChanged += new System.EventHandler(this.ChangeTextBox);
            this.AnUpTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AnUpTextBox_KeyPress);
            this.AnUpTextBox.Leave += new System.EventHandler(this.AnUpTextBox_Leave);
            // 
            // AnDownTextBox
            // 
            this.AnDownTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnDownTextBox.ForeColor = System.Drawing.Color.Black;
            this.AnDownTextBox.Location = new System.Drawing.Point(490, 140);
            this.AnDownTextBox.MaxLength = 6;
            this.AnDownTextBox.Name = "AnDownTextBox";
            this.AnDownTextBox.Size = new System.Drawing.Size(100, 27);
            this.AnDownTextBox.TabIndex = 17;
            this.AnDownTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AnDownTextBox.TextChanged += new System.EventHandler(this.ChangeTextBox);
            this.AnDownTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AnDownTextBox_KeyPress);
            this.AnDownTextBox.Leave += new System.EventHandler(this.AnDownTextBox_Leave);
            // 
            // NoConfCheckBox
            // 
            this.NoConfCheckBox.AutoSize = true;
            this.NoConfCheckBox.Location = new System.Drawing.Point(9, 239);
            this.NoConfCheckBox.Name = "NoConfCheckBox";
            this.NoConfCheckBox.Size = new System.Drawing.Size(175, 17);
            this.NoConfCheckBox.TabIndex = 16;
            this.NoConfCheckBox.Text = "Не спрашивать кофигурацию";
            this.NoConfCheckBox.UseVisualStyleBackColor = true;
            this.NoConfCheckBox.Visible = false;
            // 
            // SaveProgressBar
            // 
            this.SaveProgressBar.Location = new System.Drawing.Point(516, 267);
            this.SaveProgressBar.Maximum = 13;
            this.SaveProgressBar.Name = "SaveProgressBar";
            this.SaveProgressBar.Size = new System.Drawing.Size(108, 10);
            this.SaveProgressBar.TabIndex = 15;
            // 
            // NumDevNumericUpDown
            // 
            this.NumDevNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NumDevNumericUpDown.Location = new System.Drawing.Point(171, 140);
            this.NumDevNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumDevNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumDevNumericUpDown.Name = "NumDevNumericUpDown";
            this.NumDevNumericUpDown.Size = new System.Drawing.Size(90, 26);
            this.NumDevNumericUpDown.TabIndex = 14;
            this.NumDevNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumDevNumericUpDown.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // BrightLabel
            // 
            this.BrightLabel.AutoSize = true;
            this.BrightLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BrightLabel.Location = new System.Drawing.Point(521, 37);
            this.BrightLabel.Name = "BrightLabel";
            this.BrightLabel.Size = new System.Drawing.Size(97, 19);
            this.BrightLabel.TabIndex = 13;
            this.BrightLabel.Text = "Яркость: 31";
            // 
            // BrightTrackBar
            // 
            this.BrightTrackBar.Location = new System.Drawing.Point(458, 59);
            this.BrightTrackBar.Maximum = 31;
            this.BrightTrackBar.MaximumSize = new System.Drawing.Size(160, 20);
            this.BrightTrackBar.Minimum = 1;
            this.BrightTrackBar.Name = "BrightTrackBar";
            this.BrightTrackBar.Size = new System.Drawing.Size(160, 45);
            this.BrightTrackBar.TabIndex = 12;
            this.BrightTrackBar.Value = 31;
            this.BrightTrackBar.Scroll += new System.EventHandler(this.BrightTrackBar_Scroll);
            // 
            // SaveButton
            // 
            this.SaveButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SaveButton.Location = new System.Drawing.Point(515, 278);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(110, 36);
            this.SaveButton.TabIndex = 11;
            this.SaveButton.Text = "Записать";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(253, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 19);
            this.label13.TabIndex = 10;
            this.label13.Text = "Конфигурация";
            // 
            // AnOutLabel
            // 
            this.AnOutLabel.AutoSize = true;
            this.AnOutLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnOutLabel.Location = new System.Drawing.Point(307, 110);
            this.AnOutLabel.Name = "AnOutLabel";
            this.AnOutLabel.Size = new System.Drawing.Size(155, 19);
            this.AnOutLabel.TabIndex = 8;
            this.AnOutLabel.Text = "Тип аналог. выхода";
            // 
            // NumRangeLabel
            // 
            this.NumRangeLabel.AutoSize = true;
            this.NumRangeLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NumRangeLabel.Location = new System.Drawing.Point(7, 209);
            this.NumRangeLabel.Name = "NumRangeLabel";
            this.NumRangeLabel.Size = new System.Drawing.Size(135, 19);
            this.NumRangeLabel.TabIndex = 8;
            this.NumRangeLabel.Text = "Входой диапазон";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(7, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 19);
            this.label12.TabIndex = 8;
            this.label12.Text = "Скорость обмена";
            // 
            // TypeInLabel
            // 
            this.TypeInLabel.AutoSize = true;
            this.TypeInLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TypeInLabel.Location = new System.Drawing.Point(7, 177);
            this.TypeInLabel.Name = "TypeInLabel";
            this.TypeInLabel.Size = new System.Drawing.Size(147, 19);
            this.TypeInLabel.TabIndex = 8;
            this.TypeInLabel.Text = "Тип входн.сигнала";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.Location = new System.Drawing.Point(7, 142);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 19);
            this.label17.TabIndex = 8;
            this.label17.Text = "№ в сети";
            // 
            // NumRangeComboBox
            // 
            this.NumRangeComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NumRangeComboBox.ForeColor = System.Drawing.Color.Black;
            this.NumRangeComboBox.FormattingEnabled = true;
            this.NumRangeComboBox.Location = new System.Drawing.Point(171, 207);
            this.NumRangeComboBox.Name = "NumRangeComboBox";
            this.NumRangeComboBox.Size = new System.Drawing.Size(90, 27);
            this.NumRangeComboBox.TabIndex = 7;
            this.NumRangeComboBox.TextChanged += new System.EventHandler(this.NumRangeComboBox_TextChanged);
            // 
            // PointLabel
            // 
            this.PointLabel.AutoSize = true;
            this.PointLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PointLabel.Location = new System.Drawing.Point(7, 80);
            this.PointLabel.Name = "PointLabel";
            this.PointLabel.Size = new System.Drawing.Size(156, 19);
            this.PointLabel.TabIndex = 8;
            this.PointLabel.Text = "Положение запятой";
            // 
            // NomLabel
            // 
            this.NomLabel.AutoSize = true;
            this.NomLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NomLabel.Location = new System.Drawing.Point(7, 42);
            this.NomLabel.Name = "NomLabel";
            this.NomLabel.Size = new System.Drawing.Size(153, 19);
            this.NomLabel.TabIndex = 8;
            this.NomLabel.Text = "Номинал перв.цепи";
            // 
            // BaudComboBox
            // 
            this.BaudComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BaudComboBox.ForeColor = System.Drawing.Color.Black;
            this.BaudComboBox.FormattingEnabled = true;
            this.BaudComboBox.Items.AddRange(new object[] {
            "   1200",
            "   2400",
            "   4800",
            "   9600",
            "  19200",
            "  28800",
            "  38400",
            "  57600\t",
            "115200"});
            this.BaudComboBox.Location = new System.Drawing.Point(171, 107);
            this.BaudComboBox.Name = "BaudComboBox";
            this.BaudComboBox.Size = new System.Drawing.Size(90, 27);
            this.BaudComboBox.TabIndex = 7;
            this.BaudComboBox.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            // 
            // AnOutComboBox
            // 
            this.AnOutComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AnOutComboBox.ForeColor = System.Drawing.Color.Black;
            this.AnOutComboBox.FormatString = "N1";
            this.AnOutComboBox.FormattingEnabled = true;
            this.AnOutComboBox.Location = new System.Drawing.Point(490, 107);
            this.AnOutComboBox.Name = "AnOutComboBox";
            this.AnOutComboBox.Size = new System.Drawing.Size(120, 27);
            this.AnOutComboBox.TabIndex = 7;
            this.AnOutComboBox.TextChanged += new System.EventHandler(this.AnOutComboBox_TextChanged);
            // 
            // TypeInComboBox
            // 
            this.TypeInComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TypeInComboBox.ForeColor = System.Drawing.Color.Black;
            this.TypeInComboBox.Items.AddRange(new object[] {
            "однопол.",
            "двухпол."});
            this.TypeInComboBox.Location = new System.Drawing.Point(171, 174);
            this.TypeInComboBox.Name = "TypeInComboBox";
            this.TypeInComboBox.Size = new System.Drawing.Size(90, 27);
            this.TypeInComboBox.TabIndex = 7;
            this.TypeInComboBox.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            // 
            // SetNomComboBox
            // 
            this.SetNomComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SetNomComboBox.ForeColor = System.Drawing.Color.Black;
            this.SetNomComboBox.FormattingEnabled = true;
            this.SetNomComboBox.Location = new System.Drawing.Point(530, 130);
            this.SetNomComboBox.Name = "SetNomComboBox";
            this.SetNomComboBox.Size = new System.Drawing.Size(90, 27);
            this.SetNomComboBox.TabIndex = 32;
            this.SetNomComboBox.SelectedIndexChanged += new System.EventHandler(this.SetNomComboBox_SelectedIndexChanged);
            this.SetNomComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetNomComboBox_KeyPress);
            // 
            // ComLabel
            // 
            this.ComLabel.AutoSize = true;
            this.ComLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ComLabel.Location = new System.Drawing.Point(12, 35);
            this.ComLabel.Name = "ComLabel";
            this.ComLabel.Size = new System.Drawing.Size(166, 19);
            this.ComLabel.TabIndex = 4;
            this.ComLabel.Text = "COM порт: не задано";
            // 
            // BaudLabel
            // 
            this.BaudLabel.AutoSize = true;
            this.BaudLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BaudLabel.Location = new System.Drawing.Point(12, 63);
            this.BaudLabel.Name = "BaudLabel";
            this.BaudLabel.Size = new System.Drawing.Size(160, 19);
            this.BaudLabel.TabIndex = 4;
            this.BaudLabel.Text = "Скорость: не задано";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SostToolStripStatusLabel,
            this.StateToolStripStatusLabel,
            this.SearchNumStripStatusLabel,
            this.CounterNumToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(632, 22);
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // SostToolStripStatusLabel
            // 
            this.SostToolStripStatusLabel.Name = "SostToolStripStatusLabel";
            this.SostToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // StateToolStripStatusLabel
            // 
            this.StateToolStripStatusLabel.Name = "StateToolStripStatusLabel";
            this.StateToolStripStatusLabel.Size = new System.Drawing.Size(91, 17);
            this.StateToolStripStatusLabel.Text = "                            ";
            // 
            // SearchNumStripStatusLabel
            // 
            this.SearchNumStripStatusLabel.Name = "SearchNumStripStatusLabel";
            this.SearchNumStripStatusLabel.Size = new System.Drawing.Size(85, 17);
            this.SearchNumStripStatusLabel.Text = "                          ";
            // 
            // CounterNumToolStripStatusLabel
            // 
            this.CounterNumToolStripStatusLabel.Name = "CounterNumToolStripStatusLabel";
            this.CounterNumToolStripStatusLabel.Size = new System.Drawing.Size(79, 17);
            this.CounterNumToolStripStatusLabel.Text = "                        ";
            // 
            // EdinicyCheckBox
            // 
            this.EdinicyCheckBox.AutoSize = true;
            this.EdinicyCheckBox.Location = new System.Drawing.Point(12, 138);
            this.EdinicyCheckBox.Name = "EdinicyCheckBox";
            this.EdinicyCheckBox.Size = new System.Drawing.Size(155, 17);
            this.EdinicyCheckBox.TabIndex = 16;
            this.EdinicyCheckBox.Text = "Отобр. в единицах RS485";
            this.EdinicyCheckBox.UseVisualStyleBackColor = true;
            // 
            // ErrorLabel2
            // 
            this.ErrorLabel2.AutoSize = true;
            this.ErrorLabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ErrorLabel2.ForeColor = System.Drawing.Color.Red;
            this.ErrorLabel2.Location = new System.Drawing.Point(177, 146);
            this.ErrorLabel2.Name = "ErrorLabel2";
            this.ErrorLabel2.Size = new System.Drawing.Size(28, 17);
            this.ErrorLabel2.TabIndex = 17;
            this.ErrorLabel2.Text = "     ";
            // 
            // SerNumLabel
            // 
            this.SerNumLabel.BackColor = System.Drawing.SystemColors.Control;
            this.SerNumLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SerNumLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SerNumLabel.Location = new System.Drawing.Point(482, 88);
            this.SerNumLabel.Name = "SerNumLabel";
            this.SerNumLabel.Size = new System.Drawing.Size(138, 27);
            this.SerNumLabel.TabIndex = 18;
            this.SerNumLabel.Text = "          ";
            // 
            // SimTextBox
            // 
            this.SimTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SimTextBox.ForeColor = System.Drawing.Color.Black;
            this.SimTextBox.Location = new System.Drawing.Point(429, 130);
            this.SimTextBox.MaxLength = 6;
            this.SimTextBox.Name = "SimTextBox";
            this.SimTextBox.Size = new System.Drawing.Size(90, 27);
            this.SimTextBox.TabIndex = 34;
            this.SimTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SimTextBox.TextChanged += new System.EventHandler(this.SimTextBox_TextChanged);
            this.SimTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SimTextBox_KeyPress);
            // 
            // SimLabel
            // 
            this.SimLabel.AutoSize = true;
            this.SimLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SimLabel.Location = new System.Drawing.Point(387, 134);
            this.SimLabel.Name = "SimLabel";
            this.SimLabel.Size = new System.Drawing.Size(36, 19);
            this.SimLabel.TabIndex = 33;
            this.SimLabel.Text = "Sim";
            // 
            // BasicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 512);
            this.Controls.Add(this.SimTextBox);
            this.Controls.Add(this.SimLabel);
            this.Controls.Add(this.SetNomComboBox);
            this.Controls.Add(this.SerNumLabel);
            this.Controls.Add(this.ErrorLabel2);
            this.Controls.Add(this.EdinicyCheckBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ConfigurationPanel);
            this.Controls.Add(this.NumDevComboBox);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.BaudLabel);
            this.Controls.Add(this.ComLabel);
            this.Controls.Add(this.ErrorLabel);
            this.Controls.Add(this.InLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.InputLabel);
            this.Controls.Add(this.BasicMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.BasicMenuStrip;
            this.MaximizeBox = false;
            this.Name = "BasicForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Конфигуратор E8 корпус M8 v.2.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BasicForm_FormClosing);
            this.Load += new System.EventHandler(this.BasicForm_Load);
            this.BasicMenuStrip.ResumeLayout(false);
            this.BasicMenuStrip.PerformLayout();
            this.ConfigurationPanel.ResumeLayout(false);
            this.ConfigurationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDevNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrightTrackBar)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer SendTimer;
        private System.Windows.Forms.MenuStrip BasicMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem StartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.Label InputLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label InLabel;
        private System.Windows.Forms.Label ErrorLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel ConfigurationPanel;
        private System.Windows.Forms.Label AnOutLabel;
        private System.Windows.Forms.Label NumRangeLabel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label TypeInLabel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox NumRangeComboBox;
        private System.Windows.Forms.Label PointLabel;
        private System.Windows.Forms.Label NomLabel;
        private System.Windows.Forms.ComboBox BaudComboBox;
        private System.Windows.Forms.ComboBox AnOutComboBox;
        private System.Windows.Forms.ComboBox TypeInComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label ComLabel;
        private System.Windows.Forms.Label BaudLabel;
        private System.Windows.Forms.ToolStripMenuItem BaudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud5ToolStripMenuItem;
        private System.Windows.Forms.Label BrightLabel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel SostToolStripStatusLabel;
        private System.Windows.Forms.NumericUpDown NumDevNumericUpDown;
        private System.Windows.Forms.ComboBox NumDevComboBox;
        private System.Windows.Forms.ProgressBar SaveProgressBar;
        private System.Windows.Forms.CheckBox NoConfCheckBox;
        private System.Windows.Forms.ToolStripMenuItem ComToolStripMenuItem;
        private System.Windows.Forms.CheckBox EdinicyCheckBox;
        private System.Windows.Forms.ToolStripMenuItem StopToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel StateToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel SearchNumStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel CounterNumToolStripStatusLabel;
        private System.Windows.Forms.Label ErrorLabel2;
        private System.Windows.Forms.Label AnUpLabel;
        private System.Windows.Forms.Label AnDownLabel;
        private System.Windows.Forms.TextBox AnUpTextBox;
        private System.Windows.Forms.TextBox AnDownTextBox;
        private System.Windows.Forms.TextBox NomTextBox;
        private System.Windows.Forms.ComboBox PointComboBox;
        private System.Windows.Forms.TrackBar BrightTrackBar;
        private System.Windows.Forms.Label AnUpPercLabel;
        private System.Windows.Forms.Label AnDownPercLabel;
        private System.Windows.Forms.Label ResNomLabel;
        private System.Windows.Forms.ToolStripMenuItem Baud6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Baud8ToolStripMenuItem;
        private System.Windows.Forms.Label SerNumLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SetNomComboBox;
        private System.Windows.Forms.ToolStripMenuItem FindDevToolStripMenuItem;
        private System.Windows.Forms.Label LimAnOutLabel;
        private System.Windows.Forms.ComboBox LimAnOutComboBox;
        private System.Windows.Forms.TextBox SimTextBox;
        private System.Windows.Forms.Label SimLabel;
        private System.Windows.Forms.Button ReadButton;
    }
}
