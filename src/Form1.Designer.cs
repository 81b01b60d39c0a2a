namespace XiuxianSaveLock
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_lockSave = new System.Windows.Forms.Button();
            this.btn_setSave = new System.Windows.Forms.Button();
            this.btn_openSave = new System.Windows.Forms.Button();
            this.btn_backupSave = new System.Windows.Forms.Button();
            this.pn_tools = new System.Windows.Forms.Panel();
            this.btn_py = new System.Windows.Forms.Button();
            this.btn_setting = new System.Windows.Forms.Button();
            this.cb_zhushouTop = new System.Windows.Forms.CheckBox();
            this.cb_gameTop = new System.Windows.Forms.CheckBox();
            this.btn_clicking = new System.Windows.Forms.Button();
            this.btn_startGame = new System.Windows.Forms.Button();
            this.tb_gamePath = new System.Windows.Forms.TextBox();
            this.btn_setGame = new System.Windows.Forms.Button();
            this.tb_savePath = new System.Windows.Forms.TextBox();
            this.lb_game = new System.Windows.Forms.Label();
            this.pn_save = new System.Windows.Forms.Panel();
            this.lb_save = new System.Windows.Forms.Label();
            this.pn_game = new System.Windows.Forms.Panel();
            this.pn_tools.SuspendLayout();
            this.pn_save.SuspendLayout();
            this.pn_game.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_lockSave
            // 
            this.btn_lockSave.AutoSize = true;
            this.btn_lockSave.BackColor = System.Drawing.Color.Red;
            this.btn_lockSave.FlatAppearance.BorderSize = 0;
            this.btn_lockSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_lockSave.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_lockSave.ForeColor = System.Drawing.Color.White;
            this.btn_lockSave.Location = new System.Drawing.Point(768, 18);
            this.btn_lockSave.Name = "btn_lockSave";
            this.btn_lockSave.Size = new System.Drawing.Size(130, 50);
            this.btn_lockSave.TabIndex = 0;
            this.btn_lockSave.TabStop = false;
            this.btn_lockSave.Text = "存档未锁";
            this.btn_lockSave.UseVisualStyleBackColor = false;
            this.btn_lockSave.Click += new System.EventHandler(this.btn_lockSave_Click);
            // 
            // btn_setSave
            // 
            this.btn_setSave.AutoSize = true;
            this.btn_setSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_setSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_setSave.FlatAppearance.BorderSize = 0;
            this.btn_setSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setSave.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.btn_setSave.Location = new System.Drawing.Point(1039, 0);
            this.btn_setSave.Name = "btn_setSave";
            this.btn_setSave.Size = new System.Drawing.Size(136, 40);
            this.btn_setSave.TabIndex = 11;
            this.btn_setSave.TabStop = false;
            this.btn_setSave.Text = "选择存档";
            this.btn_setSave.UseVisualStyleBackColor = false;
            this.btn_setSave.Click += new System.EventHandler(this.btn_setSave_Click);
            // 
            // btn_openSave
            // 
            this.btn_openSave.AutoSize = true;
            this.btn_openSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_openSave.FlatAppearance.BorderSize = 0;
            this.btn_openSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_openSave.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_openSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_openSave.Location = new System.Drawing.Point(632, 18);
            this.btn_openSave.Name = "btn_openSave";
            this.btn_openSave.Size = new System.Drawing.Size(130, 50);
            this.btn_openSave.TabIndex = 14;
            this.btn_openSave.TabStop = false;
            this.btn_openSave.Text = "打开存档";
            this.btn_openSave.UseVisualStyleBackColor = false;
            this.btn_openSave.Click += new System.EventHandler(this.btn_openSave_Click);
            // 
            // btn_backupSave
            // 
            this.btn_backupSave.AutoSize = true;
            this.btn_backupSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_backupSave.FlatAppearance.BorderSize = 0;
            this.btn_backupSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_backupSave.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_backupSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_backupSave.Location = new System.Drawing.Point(904, 18);
            this.btn_backupSave.Name = "btn_backupSave";
            this.btn_backupSave.Size = new System.Drawing.Size(130, 50);
            this.btn_backupSave.TabIndex = 17;
            this.btn_backupSave.TabStop = false;
            this.btn_backupSave.Text = "备份存档";
            this.btn_backupSave.UseVisualStyleBackColor = false;
            this.btn_backupSave.Click += new System.EventHandler(this.btn_backupSave_Click);
            // 
            // pn_tools
            // 
            this.pn_tools.Controls.Add(this.btn_py);
            this.pn_tools.Controls.Add(this.btn_setting);
            this.pn_tools.Controls.Add(this.cb_zhushouTop);
            this.pn_tools.Controls.Add(this.cb_gameTop);
            this.pn_tools.Controls.Add(this.btn_clicking);
            this.pn_tools.Controls.Add(this.btn_openSave);
            this.pn_tools.Controls.Add(this.btn_startGame);
            this.pn_tools.Controls.Add(this.btn_lockSave);
            this.pn_tools.Controls.Add(this.btn_backupSave);
            this.pn_tools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_tools.Location = new System.Drawing.Point(0, 80);
            this.pn_tools.Name = "pn_tools";
            this.pn_tools.Size = new System.Drawing.Size(1175, 71);
            this.pn_tools.TabIndex = 14;
            // 
            // btn_py
            // 
            this.btn_py.AutoSize = true;
            this.btn_py.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_py.FlatAppearance.BorderSize = 0;
            this.btn_py.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_py.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_py.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_py.Location = new System.Drawing.Point(1039, 18);
            this.btn_py.Name = "btn_py";
            this.btn_py.Size = new System.Drawing.Size(64, 50);
            this.btn_py.TabIndex = 26;
            this.btn_py.TabStop = false;
            this.btn_py.Text = "PY";
            this.btn_py.UseVisualStyleBackColor = false;
            this.btn_py.Click += new System.EventHandler(this.btn_py_Click);
            // 
            // btn_setting
            // 
            this.btn_setting.AutoSize = true;
            this.btn_setting.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_setting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_setting.BackgroundImage")));
            this.btn_setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_setting.FlatAppearance.BorderSize = 0;
            this.btn_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setting.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_setting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setting.Location = new System.Drawing.Point(1108, 18);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(64, 50);
            this.btn_setting.TabIndex = 25;
            this.btn_setting.TabStop = false;
            this.btn_setting.UseVisualStyleBackColor = false;
            this.btn_setting.Visible = false;
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // cb_zhushouTop
            // 
            this.cb_zhushouTop.AutoSize = true;
            this.cb_zhushouTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_zhushouTop.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cb_zhushouTop.Location = new System.Drawing.Point(6, 39);
            this.cb_zhushouTop.Name = "cb_zhushouTop";
            this.cb_zhushouTop.Size = new System.Drawing.Size(113, 32);
            this.cb_zhushouTop.TabIndex = 24;
            this.cb_zhushouTop.TabStop = false;
            this.cb_zhushouTop.Text = "助手置顶";
            this.cb_zhushouTop.UseVisualStyleBackColor = true;
            this.cb_zhushouTop.CheckStateChanged += new System.EventHandler(this.cb_zhushouTop_CheckStateChanged);
            // 
            // cb_gameTop
            // 
            this.cb_gameTop.AutoSize = true;
            this.cb_gameTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_gameTop.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cb_gameTop.Location = new System.Drawing.Point(6, 6);
            this.cb_gameTop.Name = "cb_gameTop";
            this.cb_gameTop.Size = new System.Drawing.Size(113, 32);
            this.cb_gameTop.TabIndex = 23;
            this.cb_gameTop.TabStop = false;
            this.cb_gameTop.Text = "游戏置顶";
            this.cb_gameTop.UseVisualStyleBackColor = true;
            this.cb_gameTop.Visible = false;
            this.cb_gameTop.CheckStateChanged += new System.EventHandler(this.cb_gameTop_CheckStateChanged);
            // 
            // btn_clicking
            // 
            this.btn_clicking.AutoSize = true;
            this.btn_clicking.BackColor = System.Drawing.Color.Red;
            this.btn_clicking.FlatAppearance.BorderSize = 0;
            this.btn_clicking.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_clicking.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_clicking.ForeColor = System.Drawing.Color.White;
            this.btn_clicking.Location = new System.Drawing.Point(360, 18);
            this.btn_clicking.Name = "btn_clicking";
            this.btn_clicking.Size = new System.Drawing.Size(130, 50);
            this.btn_clicking.TabIndex = 22;
            this.btn_clicking.TabStop = false;
            this.btn_clicking.Text = "连点：否";
            this.btn_clicking.UseVisualStyleBackColor = false;
            this.btn_clicking.Click += new System.EventHandler(this.btn_clicking_Click);
            // 
            // btn_startGame
            // 
            this.btn_startGame.AutoSize = true;
            this.btn_startGame.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_startGame.FlatAppearance.BorderSize = 0;
            this.btn_startGame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_startGame.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btn_startGame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_startGame.Location = new System.Drawing.Point(496, 18);
            this.btn_startGame.Name = "btn_startGame";
            this.btn_startGame.Size = new System.Drawing.Size(130, 50);
            this.btn_startGame.TabIndex = 15;
            this.btn_startGame.TabStop = false;
            this.btn_startGame.Text = "启动游戏";
            this.btn_startGame.UseVisualStyleBackColor = false;
            this.btn_startGame.Click += new System.EventHandler(this.btn_startGame_Click);
            // 
            // tb_gamePath
            // 
            this.tb_gamePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_gamePath.Dock = System.Windows.Forms.DockStyle.Left;
            this.tb_gamePath.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_gamePath.Location = new System.Drawing.Point(140, 0);
            this.tb_gamePath.Name = "tb_gamePath";
            this.tb_gamePath.ReadOnly = true;
            this.tb_gamePath.Size = new System.Drawing.Size(913, 32);
            this.tb_gamePath.TabIndex = 25;
            this.tb_gamePath.TabStop = false;
            // 
            // btn_setGame
            // 
            this.btn_setGame.AutoSize = true;
            this.btn_setGame.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_setGame.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_setGame.FlatAppearance.BorderSize = 0;
            this.btn_setGame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setGame.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.btn_setGame.Location = new System.Drawing.Point(1039, 0);
            this.btn_setGame.Name = "btn_setGame";
            this.btn_setGame.Size = new System.Drawing.Size(136, 40);
            this.btn_setGame.TabIndex = 24;
            this.btn_setGame.TabStop = false;
            this.btn_setGame.Text = "选择游戏";
            this.btn_setGame.UseVisualStyleBackColor = false;
            this.btn_setGame.Click += new System.EventHandler(this.btn_setGame_Click);
            // 
            // tb_savePath
            // 
            this.tb_savePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_savePath.Dock = System.Windows.Forms.DockStyle.Left;
            this.tb_savePath.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_savePath.Location = new System.Drawing.Point(140, 0);
            this.tb_savePath.Name = "tb_savePath";
            this.tb_savePath.ReadOnly = true;
            this.tb_savePath.Size = new System.Drawing.Size(913, 32);
            this.tb_savePath.TabIndex = 12;
            this.tb_savePath.TabStop = false;
            // 
            // lb_game
            // 
            this.lb_game.AutoSize = true;
            this.lb_game.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_game.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_game.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lb_game.Location = new System.Drawing.Point(0, 0);
            this.lb_game.Name = "lb_game";
            this.lb_game.Size = new System.Drawing.Size(140, 32);
            this.lb_game.TabIndex = 1;
            this.lb_game.Text = "游戏路径：";
            // 
            // pn_save
            // 
            this.pn_save.Controls.Add(this.btn_setSave);
            this.pn_save.Controls.Add(this.tb_savePath);
            this.pn_save.Controls.Add(this.lb_save);
            this.pn_save.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_save.Location = new System.Drawing.Point(0, 40);
            this.pn_save.Name = "pn_save";
            this.pn_save.Size = new System.Drawing.Size(1175, 40);
            this.pn_save.TabIndex = 26;
            // 
            // lb_save
            // 
            this.lb_save.AutoSize = true;
            this.lb_save.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_save.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lb_save.Location = new System.Drawing.Point(0, 0);
            this.lb_save.Name = "lb_save";
            this.lb_save.Size = new System.Drawing.Size(140, 32);
            this.lb_save.TabIndex = 13;
            this.lb_save.Text = "存档路径：";
            // 
            // pn_game
            // 
            this.pn_game.Controls.Add(this.btn_setGame);
            this.pn_game.Controls.Add(this.tb_gamePath);
            this.pn_game.Controls.Add(this.lb_game);
            this.pn_game.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_game.Location = new System.Drawing.Point(0, 0);
            this.pn_game.Name = "pn_game";
            this.pn_game.Size = new System.Drawing.Size(1175, 40);
            this.pn_game.TabIndex = 27;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1175, 151);
            this.Controls.Add(this.pn_tools);
            this.Controls.Add(this.pn_save);
            this.Controls.Add(this.pn_game);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "修仙助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.pn_tools.ResumeLayout(false);
            this.pn_tools.PerformLayout();
            this.pn_save.ResumeLayout(false);
            this.pn_save.PerformLayout();
            this.pn_game.ResumeLayout(false);
            this.pn_game.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btn_lockSave;
        private System.Windows.Forms.Button btn_setSave;
        private System.Windows.Forms.Button btn_openSave;
        private System.Windows.Forms.Button btn_backupSave;
        private System.Windows.Forms.Panel pn_tools;
        private System.Windows.Forms.Button btn_startGame;
        private System.Windows.Forms.Button btn_clicking;
        private System.Windows.Forms.Button btn_setGame;
        private System.Windows.Forms.TextBox tb_gamePath;
        private System.Windows.Forms.TextBox tb_savePath;
        private System.Windows.Forms.Label lb_game;
        private System.Windows.Forms.Panel pn_save;
        private System.Windows.Forms.Panel pn_game;
        private System.Windows.Forms.Label lb_save;
        private System.Windows.Forms.CheckBox cb_gameTop;
        private System.Windows.Forms.CheckBox cb_zhushouTop;
        private System.Windows.Forms.Button btn_setting;
        private System.Windows.Forms.Button btn_py;
    }
}
