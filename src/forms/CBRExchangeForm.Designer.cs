namespace CourierPluginBank.forms
{
    partial class CBRExchangeForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ExchangeDirEdit = new System.Windows.Forms.TextBox();
            this.ExchangeDirBtn = new System.Windows.Forms.Button();
            this.UpperBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.StartBtn = new System.Windows.Forms.Button();
            this.LogBox = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.PBar = new System.Windows.Forms.ProgressBar();
            this.StateLabel = new System.Windows.Forms.Label();
            this.UpperBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            this.CancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(1)))));
            this.CancelBtn.UseCompatibleTextRendering = true;
            // 
            // OKBtn
            // 
            this.OKBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(1)))));
            this.OKBtn.UseCompatibleTextRendering = true;
            // 
            // ExchangeDirEdit
            // 
            this.ExchangeDirEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExchangeDirEdit.Location = new System.Drawing.Point(12, 19);
            this.ExchangeDirEdit.Name = "ExchangeDirEdit";
            this.ExchangeDirEdit.ReadOnly = true;
            this.ExchangeDirEdit.Size = new System.Drawing.Size(563, 20);
            this.ExchangeDirEdit.TabIndex = 3;
            // 
            // ExchangeDirBtn
            // 
            this.ExchangeDirBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExchangeDirBtn.Location = new System.Drawing.Point(581, 17);
            this.ExchangeDirBtn.Name = "ExchangeDirBtn";
            this.ExchangeDirBtn.Size = new System.Drawing.Size(75, 23);
            this.ExchangeDirBtn.TabIndex = 5;
            this.ExchangeDirBtn.Text = "Выбрать";
            this.ExchangeDirBtn.UseVisualStyleBackColor = true;
            this.ExchangeDirBtn.Click += new System.EventHandler(this.ExchangeDirBtn_Click);
            // 
            // UpperBox
            // 
            this.UpperBox.Controls.Add(this.ExchangeDirBtn);
            this.UpperBox.Controls.Add(this.StartBtn);
            this.UpperBox.Controls.Add(this.ExchangeDirEdit);
            this.UpperBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.UpperBox.Location = new System.Drawing.Point(0, 0);
            this.UpperBox.Name = "UpperBox";
            this.UpperBox.Size = new System.Drawing.Size(760, 54);
            this.UpperBox.TabIndex = 6;
            this.UpperBox.TabStop = false;
            this.UpperBox.Text = "Каталог обмена";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LogBox);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 300);
            this.panel2.TabIndex = 7;
            // 
            // StartBtn
            // 
            this.StartBtn.Location = new System.Drawing.Point(662, 17);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new System.Drawing.Size(75, 23);
            this.StartBtn.TabIndex = 0;
            this.StartBtn.Text = "Запуск";
            this.StartBtn.UseVisualStyleBackColor = true;
            this.StartBtn.Click += new System.EventHandler(this.StartBtn_Click);
            // 
            // LogBox
            // 
            this.LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogBox.Location = new System.Drawing.Point(0, 0);
            this.LogBox.Multiline = true;
            this.LogBox.Name = "LogBox";
            this.LogBox.ReadOnly = true;
            this.LogBox.Size = new System.Drawing.Size(760, 242);
            this.LogBox.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.StateLabel);
            this.panel3.Controls.Add(this.PBar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 242);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 58);
            this.panel3.TabIndex = 2;
            // 
            // PBar
            // 
            this.PBar.Location = new System.Drawing.Point(12, 6);
            this.PBar.Name = "PBar";
            this.PBar.Size = new System.Drawing.Size(736, 23);
            this.PBar.TabIndex = 0;
            // 
            // StateLabel
            // 
            this.StateLabel.AutoSize = true;
            this.StateLabel.Location = new System.Drawing.Point(12, 32);
            this.StateLabel.Name = "StateLabel";
            this.StateLabel.Size = new System.Drawing.Size(59, 13);
            this.StateLabel.TabIndex = 1;
            this.StateLabel.Text = "Ожидание";
            // 
            // CBRExchangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.UpperBox);
            this.Name = "CBRExchangeForm";
            this.Text = "Обмен с ЦБ (подпись исходящих и проверка ЭП входящих)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CBRExchangeForm_FormClosing);
            this.Load += new System.EventHandler(this.CBRExchangeForm_Load);
            this.Controls.SetChildIndex(this.UpperBox, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.UpperBox.ResumeLayout(false);
            this.UpperBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox ExchangeDirEdit;
        private System.Windows.Forms.Button ExchangeDirBtn;
        private System.Windows.Forms.GroupBox UpperBox;
        private System.Windows.Forms.Button StartBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox LogBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label StateLabel;
        private System.Windows.Forms.ProgressBar PBar;
    }
}
