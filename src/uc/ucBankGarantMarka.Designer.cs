namespace CourierPluginBank.uc
{
  partial class ucBankGarantMarka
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBankGarantMarka));
      this.courierGroupBox5 = new Courier.NET.VisualComponents.CourierGroupBox();
      this.MarkZayavNum = new Courier.NET.VisualComponents.CourierTextBox();
      this.label14 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.MarkZayavDate = new Courier.NET.VisualComponents.CourierDatePicker();
      this.courierGroupBox4 = new Courier.NET.VisualComponents.CourierGroupBox();
      this.courierTextBox1 = new Courier.NET.VisualComponents.CourierTextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.ObyazNameEdit = new Courier.NET.VisualComponents.CourierTextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.ObyazDate = new Courier.NET.VisualComponents.CourierDatePicker();
      this.courierPanel1 = new Courier.NET.VisualComponents.CourierPanel();
      this.courierGroupBox5.SuspendLayout();
      this.courierGroupBox4.SuspendLayout();
      this.courierPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // courierGroupBox5
      // 
      this.courierGroupBox5.Controls.Add(this.MarkZayavNum);
      this.courierGroupBox5.Controls.Add(this.label14);
      this.courierGroupBox5.Controls.Add(this.label15);
      this.courierGroupBox5.Controls.Add(this.MarkZayavDate);
      this.courierGroupBox5.Description = null;
      this.courierGroupBox5.ExternalXMLField = "ЗаявМарки";
      this.courierGroupBox5.Location = new System.Drawing.Point(319, 40);
      this.courierGroupBox5.Name = "courierGroupBox5";
      this.courierGroupBox5.Size = new System.Drawing.Size(272, 71);
      this.courierGroupBox5.TabIndex = 12;
      this.courierGroupBox5.TabStop = false;
      this.courierGroupBox5.Text = "Заявление о выдаче акцизных марок";
      this.courierGroupBox5.ToolTipText = "Заявление о выдаче акцизных марок (заполняется при кодах вида обязательства 080100 или 080200)";
      // 
      // MarkZayavNum
      // 
      this.MarkZayavNum.BackColor = System.Drawing.Color.White;
      this.MarkZayavNum.CheckPattern = null;
      this.MarkZayavNum.DefaultProperty = null;
      this.MarkZayavNum.Description = "Регистрационный номер документа";
      this.MarkZayavNum.DontCheckEmpty = false;
      this.MarkZayavNum.ExternalXMLField = "НомЗаявМарк";
      this.MarkZayavNum.ExternalXMLWriteEmpty = false;
      this.MarkZayavNum.ForeColor = System.Drawing.Color.Black;
      this.MarkZayavNum.form = null;
      this.MarkZayavNum.IsDocHeader = false;
      this.MarkZayavNum.IsExternalXMLAttr = true;
      this.MarkZayavNum.Location = new System.Drawing.Point(53, 45);
      this.MarkZayavNum.MaxLength = 50;
      this.MarkZayavNum.Name = "MarkZayavNum";
      this.MarkZayavNum.Required = true;
      this.MarkZayavNum.Size = new System.Drawing.Size(201, 20);
      this.MarkZayavNum.TabIndex = 1;
      this.MarkZayavNum.ToolTipText = "Номер документа (текстовый, до 50 символов).";
      this.MarkZayavNum.TrimTextValue = true;
      this.MarkZayavNum.XmlTagName = "НомЗаявМарк";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(14, 21);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(33, 13);
      this.label14.TabIndex = 6;
      this.label14.Text = "Дата";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(6, 48);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(41, 13);
      this.label15.TabIndex = 7;
      this.label15.Text = "Номер";
      // 
      // MarkZayavDate
      // 
      this.MarkZayavDate.BackColor = System.Drawing.Color.White;
      this.MarkZayavDate.CheckPattern = null;
      this.MarkZayavDate.CustomFormat = "";
      this.MarkZayavDate.Description = "Дата регистрации документа таможенным органом";
      this.MarkZayavDate.DontCheckEmpty = false;
      this.MarkZayavDate.ExternalXMLDateFormat = "yyyy-MM-dd";
      this.MarkZayavDate.ExternalXMLField = "ДатаЗаявМарк";
      this.MarkZayavDate.ExternalXMLWriteEmpty = false;
      this.MarkZayavDate.form = null;
      this.MarkZayavDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.MarkZayavDate.IsDocHeader = false;
      this.MarkZayavDate.IsExternalXMLAttr = true;
      this.MarkZayavDate.Location = new System.Drawing.Point(53, 19);
      this.MarkZayavDate.Name = "MarkZayavDate";
      this.MarkZayavDate.Required = true;
      this.MarkZayavDate.Size = new System.Drawing.Size(93, 20);
      this.MarkZayavDate.TabIndex = 0;
      this.MarkZayavDate.TitleLabel = null;
      this.MarkZayavDate.ToolTipText = "Дата выдачи документа (в формате YYYY-MM-DD по стандарту ISO 8601)";
      this.MarkZayavDate.XmlTagName = "ДатаЗаявМарк";
      this.MarkZayavDate.CustomCheck += new Courier.NET.VisualComponents.CheckFieldEventHandler(this.MarkZayavDate_CustomCheck);
      // 
      // courierGroupBox4
      // 
      this.courierGroupBox4.Controls.Add(this.courierTextBox1);
      this.courierGroupBox4.Controls.Add(this.label12);
      this.courierGroupBox4.Description = null;
      this.courierGroupBox4.ExternalXMLField = "РеквОбязат";
      this.courierGroupBox4.Location = new System.Drawing.Point(16, 40);
      this.courierGroupBox4.Name = "courierGroupBox4";
      this.courierGroupBox4.Size = new System.Drawing.Size(297, 70);
      this.courierGroupBox4.TabIndex = 11;
      this.courierGroupBox4.TabStop = false;
      this.courierGroupBox4.Text = "Реквизиты обязательства импортера";
      this.courierGroupBox4.ToolTipText = resources.GetString("courierGroupBox4.ToolTipText");
      // 
      // courierTextBox1
      // 
      this.courierTextBox1.BackColor = System.Drawing.Color.White;
      this.courierTextBox1.CheckPattern = null;
      this.courierTextBox1.DefaultProperty = null;
      this.courierTextBox1.Description = "Регистрационный номер документа";
      this.courierTextBox1.DontCheckEmpty = false;
      this.courierTextBox1.ExternalXMLField = "НомОбязат";
      this.courierTextBox1.ExternalXMLWriteEmpty = false;
      this.courierTextBox1.ForeColor = System.Drawing.Color.Black;
      this.courierTextBox1.form = null;
      this.courierTextBox1.IsDocHeader = false;
      this.courierTextBox1.IsExternalXMLAttr = true;
      this.courierTextBox1.Location = new System.Drawing.Point(53, 22);
      this.courierTextBox1.MaxLength = 50;
      this.courierTextBox1.Name = "courierTextBox1";
      this.courierTextBox1.Required = true;
      this.courierTextBox1.Size = new System.Drawing.Size(201, 20);
      this.courierTextBox1.TabIndex = 1;
      this.courierTextBox1.ToolTipText = "Регистрационный номер документа";
      this.courierTextBox1.TrimTextValue = true;
      this.courierTextBox1.XmlTagName = "НомОбязат";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(6, 25);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(41, 13);
      this.label12.TabIndex = 7;
      this.label12.Text = "Номер";
      // 
      // ObyazNameEdit
      // 
      this.ObyazNameEdit.BackColor = System.Drawing.Color.White;
      this.ObyazNameEdit.CheckPattern = null;
      this.ObyazNameEdit.DefaultProperty = null;
      this.ObyazNameEdit.Description = "Наименование обязательств";
      this.ObyazNameEdit.DontCheckEmpty = false;
      this.ObyazNameEdit.ExternalXMLField = "НаимОбязат";
      this.ObyazNameEdit.ExternalXMLWriteEmpty = false;
      this.ObyazNameEdit.ForeColor = System.Drawing.Color.Black;
      this.ObyazNameEdit.form = null;
      this.ObyazNameEdit.IsDocHeader = false;
      this.ObyazNameEdit.IsExternalXMLAttr = true;
      this.ObyazNameEdit.Location = new System.Drawing.Point(319, 14);
      this.ObyazNameEdit.MaxLength = 350;
      this.ObyazNameEdit.Name = "ObyazNameEdit";
      this.ObyazNameEdit.ReadOnly = true;
      this.ObyazNameEdit.Required = true;
      this.ObyazNameEdit.Size = new System.Drawing.Size(431, 20);
      this.ObyazNameEdit.TabIndex = 1;
      this.ObyazNameEdit.ToolTipText = resources.GetString("ObyazNameEdit.ToolTipText");
      this.ObyazNameEdit.TrimTextValue = true;
      this.ObyazNameEdit.XmlTagName = "НаимОбязат";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(230, 18);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(83, 13);
      this.label11.TabIndex = 9;
      this.label11.Text = "Наименование";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(13, 18);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(111, 13);
      this.label10.TabIndex = 8;
      this.label10.Text = "Срок обязательства";
      // 
      // ObyazDate
      // 
      this.ObyazDate.BackColor = System.Drawing.Color.White;
      this.ObyazDate.CheckPattern = null;
      this.ObyazDate.CustomFormat = "";
      this.ObyazDate.Description = "Срок исполнения обязательства";
      this.ObyazDate.DontCheckEmpty = false;
      this.ObyazDate.ExternalXMLDateFormat = "yyyy-MM-dd";
      this.ObyazDate.ExternalXMLField = "СрокОбязат";
      this.ObyazDate.ExternalXMLWriteEmpty = false;
      this.ObyazDate.form = null;
      this.ObyazDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.ObyazDate.IsDocHeader = false;
      this.ObyazDate.IsExternalXMLAttr = true;
      this.ObyazDate.Location = new System.Drawing.Point(131, 14);
      this.ObyazDate.Name = "ObyazDate";
      this.ObyazDate.Required = true;
      this.ObyazDate.Size = new System.Drawing.Size(93, 20);
      this.ObyazDate.TabIndex = 0;
      this.ObyazDate.TitleLabel = null;
      this.ObyazDate.ToolTipText = resources.GetString("ObyazDate.ToolTipText");
      this.ObyazDate.XmlTagName = "СрокОбязат";
      // 
      // courierPanel1
      // 
      this.courierPanel1.Controls.Add(this.ObyazNameEdit);
      this.courierPanel1.Controls.Add(this.courierGroupBox5);
      this.courierPanel1.Controls.Add(this.ObyazDate);
      this.courierPanel1.Controls.Add(this.courierGroupBox4);
      this.courierPanel1.Controls.Add(this.label10);
      this.courierPanel1.Controls.Add(this.label11);
      this.courierPanel1.Description = null;
      this.courierPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.courierPanel1.ExternalXMLField = "";
      this.courierPanel1.Location = new System.Drawing.Point(0, 0);
      this.courierPanel1.Name = "courierPanel1";
      this.courierPanel1.Size = new System.Drawing.Size(764, 118);
      this.courierPanel1.TabIndex = 13;
      this.courierPanel1.ToolTipText = null;
      // 
      // ucBankGarantMarka
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.courierPanel1);
      this.ExternalXMLField = "";
      this.Name = "ucBankGarantMarka";
      this.Size = new System.Drawing.Size(764, 125);
      this.XmlTagName = "marka";
      this.courierGroupBox5.ResumeLayout(false);
      this.courierGroupBox5.PerformLayout();
      this.courierGroupBox4.ResumeLayout(false);
      this.courierGroupBox4.PerformLayout();
      this.courierPanel1.ResumeLayout(false);
      this.courierPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    private Courier.NET.VisualComponents.CourierGroupBox courierGroupBox5;
    private Courier.NET.VisualComponents.CourierTextBox MarkZayavNum;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private Courier.NET.VisualComponents.CourierDatePicker MarkZayavDate;
    private Courier.NET.VisualComponents.CourierGroupBox courierGroupBox4;
    private Courier.NET.VisualComponents.CourierTextBox courierTextBox1;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private Courier.NET.VisualComponents.CourierDatePicker ObyazDate;
    private Courier.NET.VisualComponents.CourierPanel courierPanel1;
    public Courier.NET.VisualComponents.CourierTextBox ObyazNameEdit;
  }
}
