namespace PWSet
{
    partial class PWSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PWSet));
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.groupBoxInFolder = new System.Windows.Forms.GroupBox();
            this.buttonInFolder = new System.Windows.Forms.Button();
            this.textBoxInFolder = new System.Windows.Forms.TextBox();
            this.groupBoxOutFolder = new System.Windows.Forms.GroupBox();
            this.buttonOutFolder = new System.Windows.Forms.Button();
            this.textBoxOutFolder = new System.Windows.Forms.TextBox();
            this.groupBoxPass = new System.Windows.Forms.GroupBox();
            this.labelPassverifyResult = new System.Windows.Forms.Label();
            this.labelPassResult = new System.Windows.Forms.Label();
            this.checkBoxPassVisible = new System.Windows.Forms.CheckBox();
            this.labelPassverifyCheck = new System.Windows.Forms.Label();
            this.labelPassCheck = new System.Windows.Forms.Label();
            this.groupBoxSymbol = new System.Windows.Forms.GroupBox();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.textBoxPassverify = new System.Windows.Forms.TextBox();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.labelPass2 = new System.Windows.Forms.Label();
            this.labelPass = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxMsg = new System.Windows.Forms.TextBox();
            this.buttonEncrtpt = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label_progress = new System.Windows.Forms.Label();
            this.progress_PWSet = new System.Windows.Forms.ProgressBar();
            this.groupBoxInFolder.SuspendLayout();
            this.groupBoxOutFolder.SuspendLayout();
            this.groupBoxPass.SuspendLayout();
            this.groupBoxSymbol.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.Location = new System.Drawing.Point(19, 13);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(372, 16);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "「磁気媒体届書」のパスワード設定と圧縮を行います。";
            // 
            // labelDesc
            // 
            this.labelDesc.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDesc.Location = new System.Drawing.Point(23, 39);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(546, 32);
            this.labelDesc.TabIndex = 2;
            this.labelDesc.Text = "対象フォルダおよび出力フォルダを指定し、任意のパスワードを入力後「実行」ボタンを押下してください。";
            // 
            // groupBoxInFolder
            // 
            this.groupBoxInFolder.Controls.Add(this.buttonInFolder);
            this.groupBoxInFolder.Controls.Add(this.textBoxInFolder);
            this.groupBoxInFolder.Location = new System.Drawing.Point(27, 81);
            this.groupBoxInFolder.Name = "groupBoxInFolder";
            this.groupBoxInFolder.Size = new System.Drawing.Size(542, 48);
            this.groupBoxInFolder.TabIndex = 3;
            this.groupBoxInFolder.TabStop = false;
            this.groupBoxInFolder.Text = "対象フォルダ";
            // 
            // buttonInFolder
            // 
            this.buttonInFolder.Location = new System.Drawing.Point(453, 19);
            this.buttonInFolder.Name = "buttonInFolder";
            this.buttonInFolder.Size = new System.Drawing.Size(75, 20);
            this.buttonInFolder.TabIndex = 5;
            this.buttonInFolder.Text = "参照";
            this.buttonInFolder.UseVisualStyleBackColor = true;
            this.buttonInFolder.Click += new System.EventHandler(this.buttonInFolder_Click);
            // 
            // textBoxInFolder
            // 
            this.textBoxInFolder.AllowDrop = true;
            this.textBoxInFolder.Location = new System.Drawing.Point(17, 20);
            this.textBoxInFolder.Name = "textBoxInFolder";
            this.textBoxInFolder.Size = new System.Drawing.Size(415, 19);
            this.textBoxInFolder.TabIndex = 4;
            this.textBoxInFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxInFolder_DragDrop);
            this.textBoxInFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxInFolder_DragEnter);
            // 
            // groupBoxOutFolder
            // 
            this.groupBoxOutFolder.Controls.Add(this.buttonOutFolder);
            this.groupBoxOutFolder.Controls.Add(this.textBoxOutFolder);
            this.groupBoxOutFolder.Location = new System.Drawing.Point(27, 134);
            this.groupBoxOutFolder.Name = "groupBoxOutFolder";
            this.groupBoxOutFolder.Size = new System.Drawing.Size(542, 45);
            this.groupBoxOutFolder.TabIndex = 6;
            this.groupBoxOutFolder.TabStop = false;
            this.groupBoxOutFolder.Text = "出力フォルダ";
            // 
            // buttonOutFolder
            // 
            this.buttonOutFolder.Location = new System.Drawing.Point(453, 14);
            this.buttonOutFolder.Name = "buttonOutFolder";
            this.buttonOutFolder.Size = new System.Drawing.Size(75, 23);
            this.buttonOutFolder.TabIndex = 8;
            this.buttonOutFolder.Text = "参照";
            this.buttonOutFolder.UseVisualStyleBackColor = true;
            this.buttonOutFolder.Click += new System.EventHandler(this.buttonOutFolder_Click);
            // 
            // textBoxOutFolder
            // 
            this.textBoxOutFolder.AllowDrop = true;
            this.textBoxOutFolder.Location = new System.Drawing.Point(17, 18);
            this.textBoxOutFolder.Name = "textBoxOutFolder";
            this.textBoxOutFolder.Size = new System.Drawing.Size(415, 19);
            this.textBoxOutFolder.TabIndex = 7;
            this.textBoxOutFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxOutFolder_DragDrop);
            this.textBoxOutFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxOutFolder_DragEnter);
            // 
            // groupBoxPass
            // 
            this.groupBoxPass.Controls.Add(this.labelPassverifyResult);
            this.groupBoxPass.Controls.Add(this.labelPassResult);
            this.groupBoxPass.Controls.Add(this.checkBoxPassVisible);
            this.groupBoxPass.Controls.Add(this.labelPassverifyCheck);
            this.groupBoxPass.Controls.Add(this.labelPassCheck);
            this.groupBoxPass.Controls.Add(this.groupBoxSymbol);
            this.groupBoxPass.Controls.Add(this.textBoxPassverify);
            this.groupBoxPass.Controls.Add(this.textBoxPass);
            this.groupBoxPass.Controls.Add(this.labelPass2);
            this.groupBoxPass.Controls.Add(this.labelPass);
            this.groupBoxPass.Location = new System.Drawing.Point(29, 185);
            this.groupBoxPass.Name = "groupBoxPass";
            this.groupBoxPass.Size = new System.Drawing.Size(539, 161);
            this.groupBoxPass.TabIndex = 9;
            this.groupBoxPass.TabStop = false;
            this.groupBoxPass.Text = "パスワード入力（半角英字（大文字、小文字）、半角数字、半角記号の4種を必須入力）";
            // 
            // labelPassverifyResult
            // 
            this.labelPassverifyResult.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPassverifyResult.ForeColor = System.Drawing.Color.Red;
            this.labelPassverifyResult.Location = new System.Drawing.Point(414, 55);
            this.labelPassverifyResult.Name = "labelPassverifyResult";
            this.labelPassverifyResult.Size = new System.Drawing.Size(112, 36);
            this.labelPassverifyResult.TabIndex = 22;
            this.labelPassverifyResult.Text = "NG";
            this.labelPassverifyResult.Visible = false;
            // 
            // labelPassResult
            // 
            this.labelPassResult.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPassResult.ForeColor = System.Drawing.Color.Red;
            this.labelPassResult.Location = new System.Drawing.Point(414, 27);
            this.labelPassResult.Name = "labelPassResult";
            this.labelPassResult.Size = new System.Drawing.Size(112, 19);
            this.labelPassResult.TabIndex = 21;
            this.labelPassResult.Text = "NG";
            this.labelPassResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPassResult.Visible = false;
            // 
            // checkBoxPassVisible
            // 
            this.checkBoxPassVisible.AutoSize = true;
            this.checkBoxPassVisible.Location = new System.Drawing.Point(135, 75);
            this.checkBoxPassVisible.Name = "checkBoxPassVisible";
            this.checkBoxPassVisible.Size = new System.Drawing.Size(95, 16);
            this.checkBoxPassVisible.TabIndex = 20;
            this.checkBoxPassVisible.Text = "パスワード表示";
            this.checkBoxPassVisible.UseVisualStyleBackColor = true;
            this.checkBoxPassVisible.CheckedChanged += new System.EventHandler(this.checkBoxPassVisible_CheckedChanged);
            // 
            // labelPassverifyCheck
            // 
            this.labelPassverifyCheck.BackColor = System.Drawing.Color.Red;
            this.labelPassverifyCheck.Location = new System.Drawing.Point(398, 50);
            this.labelPassverifyCheck.Name = "labelPassverifyCheck";
            this.labelPassverifyCheck.Size = new System.Drawing.Size(10, 18);
            this.labelPassverifyCheck.TabIndex = 18;
            // 
            // labelPassCheck
            // 
            this.labelPassCheck.BackColor = System.Drawing.Color.Red;
            this.labelPassCheck.Location = new System.Drawing.Point(398, 24);
            this.labelPassCheck.Name = "labelPassCheck";
            this.labelPassCheck.Size = new System.Drawing.Size(10, 18);
            this.labelPassCheck.TabIndex = 17;
            // 
            // groupBoxSymbol
            // 
            this.groupBoxSymbol.Controls.Add(this.labelSymbol);
            this.groupBoxSymbol.Location = new System.Drawing.Point(11, 96);
            this.groupBoxSymbol.Name = "groupBoxSymbol";
            this.groupBoxSymbol.Size = new System.Drawing.Size(302, 56);
            this.groupBoxSymbol.TabIndex = 16;
            this.groupBoxSymbol.TabStop = false;
            this.groupBoxSymbol.Text = "使用可能な記号一覧(20文字)";
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Location = new System.Drawing.Point(18, 26);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(259, 12);
            this.labelSymbol.TabIndex = 17;
            this.labelSymbol.Text = ",  ^  '  \"  *  #  =  /  &&  !  ?  -  [  ]  (  )  @  $  %  +";
            // 
            // textBoxPassverify
            // 
            this.textBoxPassverify.Location = new System.Drawing.Point(135, 50);
            this.textBoxPassverify.Name = "textBoxPassverify";
            this.textBoxPassverify.PasswordChar = '*';
            this.textBoxPassverify.Size = new System.Drawing.Size(273, 19);
            this.textBoxPassverify.TabIndex = 13;
            this.textBoxPassverify.TextChanged += new System.EventHandler(this.textBoxPassverify_TextChanged);
            this.textBoxPassverify.Leave += new System.EventHandler(this.textBoxPassverify_Leave);
            // 
            // textBoxPass
            // 
            this.textBoxPass.Location = new System.Drawing.Point(135, 24);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.PasswordChar = '*';
            this.textBoxPass.Size = new System.Drawing.Size(273, 19);
            this.textBoxPass.TabIndex = 11;
            this.textBoxPass.TextChanged += new System.EventHandler(this.textBoxPass_TextChanged);
            this.textBoxPass.Leave += new System.EventHandler(this.textBoxPass_Leave);
            // 
            // labelPass2
            // 
            this.labelPass2.AutoSize = true;
            this.labelPass2.Location = new System.Drawing.Point(9, 55);
            this.labelPass2.Name = "labelPass2";
            this.labelPass2.Size = new System.Drawing.Size(102, 12);
            this.labelPass2.TabIndex = 12;
            this.labelPass2.Text = "パスワード(確認用)：";
            // 
            // labelPass
            // 
            this.labelPass.AutoSize = true;
            this.labelPass.Location = new System.Drawing.Point(9, 27);
            this.labelPass.Name = "labelPass";
            this.labelPass.Size = new System.Drawing.Size(126, 12);
            this.labelPass.TabIndex = 10;
            this.labelPass.Text = "パスワード(12～32文字)：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxMsg);
            this.groupBox1.Location = new System.Drawing.Point(30, 353);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(537, 127);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "メッセージ";
            // 
            // textBoxMsg
            // 
            this.textBoxMsg.Location = new System.Drawing.Point(14, 20);
            this.textBoxMsg.Multiline = true;
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.ReadOnly = true;
            this.textBoxMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMsg.Size = new System.Drawing.Size(508, 88);
            this.textBoxMsg.TabIndex = 19;
            this.textBoxMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxMsg_MouseDown);
            // 
            // buttonEncrtpt
            // 
            this.buttonEncrtpt.Location = new System.Drawing.Point(492, 485);
            this.buttonEncrtpt.Name = "buttonEncrtpt";
            this.buttonEncrtpt.Size = new System.Drawing.Size(75, 27);
            this.buttonEncrtpt.TabIndex = 20;
            this.buttonEncrtpt.Text = "実行";
            this.buttonEncrtpt.UseVisualStyleBackColor = true;
            this.buttonEncrtpt.Click += new System.EventHandler(this.buttonEncrtpt_Click);
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_progress.Location = new System.Drawing.Point(37, 492);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(64, 16);
            this.label_progress.TabIndex = 24;
            this.label_progress.Text = "処理中：";
            this.label_progress.Visible = false;
            // 
            // progress_PWSet
            // 
            this.progress_PWSet.Location = new System.Drawing.Point(109, 492);
            this.progress_PWSet.Name = "progress_PWSet";
            this.progress_PWSet.Size = new System.Drawing.Size(235, 17);
            this.progress_PWSet.TabIndex = 23;
            this.progress_PWSet.Visible = false;
            // 
            // PWSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 517);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.progress_PWSet);
            this.Controls.Add(this.buttonEncrtpt);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxPass);
            this.Controls.Add(this.groupBoxOutFolder);
            this.Controls.Add(this.groupBoxInFolder);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.labelTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PWSet";
            this.Text = "媒体データパスワード設定プログラム(Ver.1.00)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PWSet_FormClosing);
            this.groupBoxInFolder.ResumeLayout(false);
            this.groupBoxInFolder.PerformLayout();
            this.groupBoxOutFolder.ResumeLayout(false);
            this.groupBoxOutFolder.PerformLayout();
            this.groupBoxPass.ResumeLayout(false);
            this.groupBoxPass.PerformLayout();
            this.groupBoxSymbol.ResumeLayout(false);
            this.groupBoxSymbol.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.GroupBox groupBoxInFolder;
        private System.Windows.Forms.Button buttonInFolder;
        private System.Windows.Forms.TextBox textBoxInFolder;
        private System.Windows.Forms.GroupBox groupBoxOutFolder;
        private System.Windows.Forms.Button buttonOutFolder;
        private System.Windows.Forms.TextBox textBoxOutFolder;
        private System.Windows.Forms.GroupBox groupBoxPass;
        private System.Windows.Forms.TextBox textBoxPassverify;
        private System.Windows.Forms.TextBox textBoxPass;
        private System.Windows.Forms.Label labelPass2;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.GroupBox groupBoxSymbol;
        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxMsg;
        private System.Windows.Forms.Button buttonEncrtpt;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label labelPassCheck;
        private System.Windows.Forms.Label labelPassverifyCheck;
        private System.Windows.Forms.CheckBox checkBoxPassVisible;
        private System.Windows.Forms.Label labelPassverifyResult;
        private System.Windows.Forms.Label labelPassResult;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.ProgressBar progress_PWSet;
    }
}
