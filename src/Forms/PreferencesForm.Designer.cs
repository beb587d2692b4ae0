namespace HeatExchange.Forms
{
partial class PreferencesForm
{
	/// <summary>
	/// Designer variable used to keep track of non-visual components.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	
	/// <summary>
	/// Disposes resources used by the form.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.OK_Button = new System.Windows.Forms.Button();
		this.Cancel_Button = new System.Windows.Forms.Button();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.H3LinkLabel = new System.Windows.Forms.LinkLabel();
		this.TextLinkLabel = new System.Windows.Forms.LinkLabel();
		this.SampleRichTextBox = new System.Windows.Forms.RichTextBox();
		this.H2LinkLabel = new System.Windows.Forms.LinkLabel();
		this.H1LinkLabel = new System.Windows.Forms.LinkLabel();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.ShowReferenceDataСheckBox = new System.Windows.Forms.CheckBox();
		this.UseMiscUnitsCheckBox = new System.Windows.Forms.CheckBox();
		this.ShowDebugInfoCheckBox = new System.Windows.Forms.CheckBox();
		this.TableLayoutPanel1.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.SuspendLayout();
		// 
		// TableLayoutPanel1
		// 
		this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.TableLayoutPanel1.ColumnCount = 2;
		this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.TableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
		this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
		this.TableLayoutPanel1.Location = new System.Drawing.Point(350, 397);
		this.TableLayoutPanel1.Name = "TableLayoutPanel1";
		this.TableLayoutPanel1.RowCount = 1;
		this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.TableLayoutPanel1.Size = new System.Drawing.Size(198, 36);
		this.TableLayoutPanel1.TabIndex = 500;
		// 
		// OK_Button
		// 
		this.OK_Button.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OK_Button.Location = new System.Drawing.Point(3, 3);
		this.OK_Button.Name = "OK_Button";
		this.OK_Button.Size = new System.Drawing.Size(93, 30);
		this.OK_Button.TabIndex = 510;
		this.OK_Button.Text = "OK";
		this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
		// 
		// Cancel_Button
		// 
		this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Cancel_Button.Dock = System.Windows.Forms.DockStyle.Fill;
		this.Cancel_Button.Location = new System.Drawing.Point(102, 3);
		this.Cancel_Button.Name = "Cancel_Button";
		this.Cancel_Button.Size = new System.Drawing.Size(93, 30);
		this.Cancel_Button.TabIndex = 520;
		this.Cancel_Button.Text = "Отмена";
		this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.H3LinkLabel);
		this.groupBox1.Controls.Add(this.TextLinkLabel);
		this.groupBox1.Controls.Add(this.SampleRichTextBox);
		this.groupBox1.Controls.Add(this.H2LinkLabel);
		this.groupBox1.Controls.Add(this.H1LinkLabel);
		this.groupBox1.Location = new System.Drawing.Point(12, 12);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.groupBox1.Size = new System.Drawing.Size(536, 247);
		this.groupBox1.TabIndex = 10;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Форматирование текста при выводе";
		// 
		// H3LinkLabel
		// 
		this.H3LinkLabel.AutoSize = true;
		this.H3LinkLabel.Location = new System.Drawing.Point(248, 192);
		this.H3LinkLabel.Name = "H3LinkLabel";
		this.H3LinkLabel.Size = new System.Drawing.Size(115, 13);
		this.H3LinkLabel.TabIndex = 50;
		this.H3LinkLabel.TabStop = true;
		this.H3LinkLabel.Text = "Шрифт заголовка 3...";
		this.H3LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.H3LinkLabel_LinkClicked);
		// 
		// TextLinkLabel
		// 
		this.TextLinkLabel.AutoSize = true;
		this.TextLinkLabel.Location = new System.Drawing.Point(369, 192);
		this.TextLinkLabel.Name = "TextLinkLabel";
		this.TextLinkLabel.Size = new System.Drawing.Size(87, 13);
		this.TextLinkLabel.TabIndex = 60;
		this.TextLinkLabel.TabStop = true;
		this.TextLinkLabel.Text = "Шрифт текста...";
		this.TextLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TextLinkLabel_LinkClicked);
		// 
		// SampleRichTextBox
		// 
		this.SampleRichTextBox.Location = new System.Drawing.Point(9, 19);
		this.SampleRichTextBox.Name = "SampleRichTextBox";
		this.SampleRichTextBox.Size = new System.Drawing.Size(515, 170);
		this.SampleRichTextBox.TabIndex = 20;
		this.SampleRichTextBox.Text = "";
		// 
		// H2LinkLabel
		// 
		this.H2LinkLabel.AutoSize = true;
		this.H2LinkLabel.Location = new System.Drawing.Point(127, 192);
		this.H2LinkLabel.Name = "H2LinkLabel";
		this.H2LinkLabel.Size = new System.Drawing.Size(115, 13);
		this.H2LinkLabel.TabIndex = 40;
		this.H2LinkLabel.TabStop = true;
		this.H2LinkLabel.Text = "Шрифт заголовка 2...";
		this.H2LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.H2LinkLabel_LinkClicked);
		// 
		// H1LinkLabel
		// 
		this.H1LinkLabel.AutoSize = true;
		this.H1LinkLabel.Location = new System.Drawing.Point(6, 192);
		this.H1LinkLabel.Name = "H1LinkLabel";
		this.H1LinkLabel.Size = new System.Drawing.Size(115, 13);
		this.H1LinkLabel.TabIndex = 30;
		this.H1LinkLabel.TabStop = true;
		this.H1LinkLabel.Text = "Шрифт заголовка 1...";
		this.H1LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.H1LinkLabel_LinkClicked);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.ShowReferenceDataСheckBox);
		this.groupBox2.Controls.Add(this.UseMiscUnitsCheckBox);
		this.groupBox2.Controls.Add(this.ShowDebugInfoCheckBox);
		this.groupBox2.Location = new System.Drawing.Point(9, 283);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(536, 100);
		this.groupBox2.TabIndex = 65;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Дополнительные параметры";
		// 
		// ShowReferenceDataСheckBox
		// 
		this.ShowReferenceDataСheckBox.AutoSize = true;
		this.ShowReferenceDataСheckBox.Checked = global::HeatExchange.Properties.Settings.Default.ShowReferenceDataFlag;
		this.ShowReferenceDataСheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		this.ShowReferenceDataСheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::HeatExchange.Properties.Settings.Default, "ShowReferenceDataFlag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
		this.ShowReferenceDataСheckBox.Location = new System.Drawing.Point(6, 42);
		this.ShowReferenceDataСheckBox.Name = "ShowReferenceDataСheckBox";
		this.ShowReferenceDataСheckBox.Size = new System.Drawing.Size(207, 17);
		this.ShowReferenceDataСheckBox.TabIndex = 80;
		this.ShowReferenceDataСheckBox.Text = "Выводить характеристики веществ";
		this.ShowReferenceDataСheckBox.UseVisualStyleBackColor = true;
		// 
		// UseMiscUnitsCheckBox
		// 
		this.UseMiscUnitsCheckBox.AutoSize = true;
		this.UseMiscUnitsCheckBox.Checked = global::HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
		this.UseMiscUnitsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::HeatExchange.Properties.Settings.Default, "UseMiscUnitsFlag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
		this.UseMiscUnitsCheckBox.Location = new System.Drawing.Point(6, 19);
		this.UseMiscUnitsCheckBox.Name = "UseMiscUnitsCheckBox";
		this.UseMiscUnitsCheckBox.Size = new System.Drawing.Size(376, 17);
		this.UseMiscUnitsCheckBox.TabIndex = 70;
		this.UseMiscUnitsCheckBox.Text = "Использовать внесистемные единицы  измерения (ккал/ч, сП и пр.)";
		this.UseMiscUnitsCheckBox.UseVisualStyleBackColor = true;
		// 
		// ShowDebugInfoCheckBox
		// 
		this.ShowDebugInfoCheckBox.AutoSize = true;
		this.ShowDebugInfoCheckBox.Checked = global::HeatExchange.Properties.Settings.Default.ShowDebugInfoFlag;
		this.ShowDebugInfoCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::HeatExchange.Properties.Settings.Default, "ShowDebugInfoFlag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
		this.ShowDebugInfoCheckBox.Location = new System.Drawing.Point(6, 65);
		this.ShowDebugInfoCheckBox.Name = "ShowDebugInfoCheckBox";
		this.ShowDebugInfoCheckBox.Size = new System.Drawing.Size(207, 17);
		this.ShowDebugInfoCheckBox.TabIndex = 90;
		this.ShowDebugInfoCheckBox.Text = "Выводить отладочную информацию";
		this.ShowDebugInfoCheckBox.UseVisualStyleBackColor = true;
		// 
		// PreferencesForm
		// 
		this.AcceptButton = this.OK_Button;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.Cancel_Button;
		this.ClientSize = new System.Drawing.Size(560, 445);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.TableLayoutPanel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "PreferencesForm";
		this.Text = "Параметры программы";
		this.Load += new System.EventHandler(this.PreferencesForm_Load);
		this.TableLayoutPanel1.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		this.ResumeLayout(false);
	}
	internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
	internal System.Windows.Forms.Button OK_Button;
	internal System.Windows.Forms.Button Cancel_Button;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.CheckBox ShowDebugInfoCheckBox;
	private System.Windows.Forms.LinkLabel TextLinkLabel;
	private System.Windows.Forms.RichTextBox SampleRichTextBox;
	private System.Windows.Forms.LinkLabel H2LinkLabel;
	private System.Windows.Forms.LinkLabel H1LinkLabel;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.CheckBox UseMiscUnitsCheckBox;
	private System.Windows.Forms.LinkLabel H3LinkLabel;
	private System.Windows.Forms.CheckBox ShowReferenceDataСheckBox;
}
}
