namespace HeatExchange.Forms
{
    partial class TabulationDlgForm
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
            this.TabulationNameLabel = new System.Windows.Forms.Label();
            this.TabulationNameTextBox = new System.Windows.Forms.TextBox();
            this.AbscissaTypeLabel = new System.Windows.Forms.Label();
            this.AbscissaTypeComboBox = new System.Windows.Forms.ComboBox();
            this.OrdinateTypeLabel = new System.Windows.Forms.Label();
            this.OrdinateTypeComboBox = new System.Windows.Forms.ComboBox();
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
            this.TableLayoutPanel1.Location = new System.Drawing.Point(214, 161);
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
            // TabulationNameLabel
            // 
            this.TabulationNameLabel.AutoSize = true;
            this.TabulationNameLabel.Location = new System.Drawing.Point(12, 12);
            this.TabulationNameLabel.Name = "TabulationNameLabel";
            this.TabulationNameLabel.Size = new System.Drawing.Size(400, 13);
            this.TabulationNameLabel.TabIndex = 10;
            this.TabulationNameLabel.Text = "Наименование зависимости";
            // 
            // TabulationNameTextBox
            // 
            this.TabulationNameTextBox.Location = new System.Drawing.Point(12, 28);
            this.TabulationNameTextBox.Name = "TabulationNameTextBox";
            this.TabulationNameTextBox.Size = new System.Drawing.Size(400, 20);
            this.TabulationNameTextBox.TabIndex = 20;
            // 
            // AbscissaTypeLabel
            // 
            this.AbscissaTypeLabel.AutoSize = true;
            this.AbscissaTypeLabel.Location = new System.Drawing.Point(12, 59);
            this.AbscissaTypeLabel.Name = "AbscissaTypeLabel";
            this.AbscissaTypeLabel.Size = new System.Drawing.Size(400, 13);
            this.AbscissaTypeLabel.TabIndex = 30;
            this.AbscissaTypeLabel.Text = "Определяющая характеристика";
            // 
            // AbscissaTypeComboBox
            // 
            this.AbscissaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AbscissaTypeComboBox.Location = new System.Drawing.Point(12, 75);
            this.AbscissaTypeComboBox.Name = "AbscissaTypeComboBox";
            this.AbscissaTypeComboBox.Size = new System.Drawing.Size(400, 21);
            this.AbscissaTypeComboBox.TabIndex = 40;
            // 
            // OrdinateTypeLabel
            // 
            this.OrdinateTypeLabel.AutoSize = true;
            this.OrdinateTypeLabel.Location = new System.Drawing.Point(12, 106);
            this.OrdinateTypeLabel.Name = "OrdinateTypeLabel";
            this.OrdinateTypeLabel.Size = new System.Drawing.Size(400, 13);
            this.OrdinateTypeLabel.TabIndex = 50;
            this.OrdinateTypeLabel.Text = "Зависимая характеристика";
            // 
            // OrdinateTypeComboBox
            // 
            this.OrdinateTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OrdinateTypeComboBox.Location = new System.Drawing.Point(12, 122);
            this.OrdinateTypeComboBox.Name = "OrdinateTypeComboBox";
            this.OrdinateTypeComboBox.Size = new System.Drawing.Size(400, 21);
            this.OrdinateTypeComboBox.TabIndex = 60;
            // 
            // TabulationDlgForm
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(424, 209);
            this.Controls.Add(this.TabulationNameLabel);
            this.Controls.Add(this.TabulationNameTextBox);
            this.Controls.Add(this.AbscissaTypeLabel);
            this.Controls.Add(this.AbscissaTypeComboBox);
            this.Controls.Add(this.OrdinateTypeLabel);
            this.Controls.Add(this.OrdinateTypeComboBox);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabulationDlgForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Табличная зависимость";
            this.Load += new System.EventHandler(this.TabulationDlgForm_Load);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Label TabulationNameLabel;
        internal System.Windows.Forms.TextBox TabulationNameTextBox;
        private System.Windows.Forms.Label AbscissaTypeLabel;
        internal System.Windows.Forms.ComboBox AbscissaTypeComboBox;
        private System.Windows.Forms.Label OrdinateTypeLabel;
        internal System.Windows.Forms.ComboBox OrdinateTypeComboBox;
    }
}
