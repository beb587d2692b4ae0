namespace HeatExchange.Forms
{
    partial class SubstanseDlgForm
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
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.SubstanceNameLabel = new System.Windows.Forms.Label();
            this.SubstanceNameTextBox = new System.Windows.Forms.TextBox();
            this.SubstanceTypeLabel = new System.Windows.Forms.Label();
            this.SubstanceTypeComboBox = new System.Windows.Forms.ComboBox();
            this.DontShowCheckBox = new System.Windows.Forms.CheckBox();
            this.TableLayoutPanel1.SuspendLayout();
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
            this.TableLayoutPanel1.Location = new System.Drawing.Point(214, 136);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(198, 36);
            this.TableLayoutPanel1.TabIndex = 500;
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OK_Button.Location = new System.Drawing.Point(3, 3);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(93, 30);
            this.OK_Button.TabIndex = 510;
            this.OK_Button.Text = "OK";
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
            // 
            // SubstanceNameLabel
            // 
            this.SubstanceNameLabel.AutoSize = true;
            this.SubstanceNameLabel.Location = new System.Drawing.Point(12, 15);
            this.SubstanceNameLabel.Name = "SubstanceNameLabel";
            this.SubstanceNameLabel.Size = new System.Drawing.Size(130, 13);
            this.SubstanceNameLabel.TabIndex = 10;
            this.SubstanceNameLabel.Text = "Наименование вещества";
            // 
            // SubstanceNameTextBox
            // 
            this.SubstanceNameTextBox.Location = new System.Drawing.Point(12, 31);
            this.SubstanceNameTextBox.Name = "SubstanceNameTextBox";
            this.SubstanceNameTextBox.Size = new System.Drawing.Size(400, 20);
            this.SubstanceNameTextBox.TabIndex = 20;
            // 
            // SubstanceTypeLabel
            // 
            this.SubstanceTypeLabel.AutoSize = true;
            this.SubstanceTypeLabel.Location = new System.Drawing.Point(12, 62);
            this.SubstanceTypeLabel.Name = "SubstanceTypeLabel";
            this.SubstanceTypeLabel.Size = new System.Drawing.Size(120, 13);
            this.SubstanceTypeLabel.TabIndex = 30;
            this.SubstanceTypeLabel.Text = "Назначение вещества";
            // 
            // SubstanceTypeComboBox
            // 
            this.SubstanceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubstanceTypeComboBox.Location = new System.Drawing.Point(12, 78);
            this.SubstanceTypeComboBox.Name = "SubstanceTypeComboBox";
            this.SubstanceTypeComboBox.Size = new System.Drawing.Size(400, 21);
            this.SubstanceTypeComboBox.TabIndex = 40;
            // 
            // DontShowCheckBox
            // 
            this.DontShowCheckBox.AutoSize = true;
            this.DontShowCheckBox.Location = new System.Drawing.Point(12, 110);
            this.DontShowCheckBox.Name = "DontShowCheckBox";
            this.DontShowCheckBox.Size = new System.Drawing.Size(100, 17);
            this.DontShowCheckBox.TabIndex = 50;
            this.DontShowCheckBox.Text = "Не отображать";
            this.DontShowCheckBox.UseVisualStyleBackColor = true;
            // 
            // SubstanseDlgForm
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(424, 184);
            this.Controls.Add(this.SubstanceNameLabel);
            this.Controls.Add(this.SubstanceNameTextBox);
            this.Controls.Add(this.SubstanceTypeLabel);
            this.Controls.Add(this.SubstanceTypeComboBox);
            this.Controls.Add(this.DontShowCheckBox);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubstanseDlgForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вещество";
            this.Load += new System.EventHandler(this.SubstanseDlgForm_Load);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Label SubstanceNameLabel;
        internal System.Windows.Forms.TextBox SubstanceNameTextBox;
        private System.Windows.Forms.Label SubstanceTypeLabel;
        internal System.Windows.Forms.ComboBox SubstanceTypeComboBox;
        internal System.Windows.Forms.CheckBox DontShowCheckBox;
    }
}
