namespace HeatExchange.Forms
{
    partial class ShellAndTubeDlgForm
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
            this.TypeLabel = new System.Windows.Forms.Label();
            this.TypeTextBox = new System.Windows.Forms.TextBox();
            this.HeatTransferAreaLabel = new System.Windows.Forms.Label();
            this.HeatTransferAreaTextBox = new System.Windows.Forms.TextBox();
            this.TubeLengthLabel = new System.Windows.Forms.Label();
            this.TubeLengthTextBox = new System.Windows.Forms.TextBox();
            this.TubeDiameterLabel = new System.Windows.Forms.Label();
            this.TubeDiameterTextBox = new System.Windows.Forms.TextBox();
            this.ShellDiameterLabel = new System.Windows.Forms.Label();
            this.ShellDiameterTextBox = new System.Windows.Forms.TextBox();
            this.WallThiсknessLabel = new System.Windows.Forms.Label();
            this.WallThiсknessTextBox = new System.Windows.Forms.TextBox();
            this.PassesNumberLabel = new System.Windows.Forms.Label();
            this.PassesNumberTextBox = new System.Windows.Forms.TextBox();
            this.TubeFlowAreaLabel = new System.Windows.Forms.Label();
            this.TubeFlowAreaTextBox = new System.Windows.Forms.TextBox();
            this.BaffleFlowAreaLabel = new System.Windows.Forms.Label();
            this.BaffleFlowAreaTextBox = new System.Windows.Forms.TextBox();
            this.InterbaffleFlowAreaLabel = new System.Windows.Forms.Label();
            this.InterbaffleFlowAreaTextBox = new System.Windows.Forms.TextBox();
            this.TubeNumberLabel = new System.Windows.Forms.Label();
            this.TubeNumberTextBox = new System.Windows.Forms.TextBox();
            this.TubeLayersNumberLabel = new System.Windows.Forms.Label();
            this.TubeLayersNumberTextBox = new System.Windows.Forms.TextBox();
            this.TubeLayoutLabel = new System.Windows.Forms.Label();
            this.TubeLayoutComboBox = new System.Windows.Forms.ComboBox();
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
            this.TableLayoutPanel1.Location = new System.Drawing.Point(486, 349);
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
            // TypeLabel
            // 
            this.TypeLabel.AutoSize = true;
            this.TypeLabel.Location = new System.Drawing.Point(12, 12);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(330, 13);
            this.TypeLabel.TabIndex = 10;
            this.TypeLabel.Text = "Тип теплообменника";
            // 
            // TypeTextBox
            // 
            this.TypeTextBox.Location = new System.Drawing.Point(12, 28);
            this.TypeTextBox.Name = "TypeTextBox";
            this.TypeTextBox.Size = new System.Drawing.Size(330, 20);
            this.TypeTextBox.TabIndex = 20;
            // 
            // HeatTransferAreaLabel
            // 
            this.HeatTransferAreaLabel.AutoSize = true;
            this.HeatTransferAreaLabel.Location = new System.Drawing.Point(12, 59);
            this.HeatTransferAreaLabel.Name = "HeatTransferAreaLabel";
            this.HeatTransferAreaLabel.Size = new System.Drawing.Size(330, 13);
            this.HeatTransferAreaLabel.TabIndex = 30;
            this.HeatTransferAreaLabel.Text = "Поверхность теплообмена, кв.м.";
            // 
            // HeatTransferAreaTextBox
            // 
            this.HeatTransferAreaTextBox.Location = new System.Drawing.Point(12, 75);
            this.HeatTransferAreaTextBox.Name = "HeatTransferAreaTextBox";
            this.HeatTransferAreaTextBox.Size = new System.Drawing.Size(330, 20);
            this.HeatTransferAreaTextBox.TabIndex = 40;
            // 
            // TubeLengthLabel
            // 
            this.TubeLengthLabel.AutoSize = true;
            this.TubeLengthLabel.Location = new System.Drawing.Point(12, 106);
            this.TubeLengthLabel.Name = "TubeLengthLabel";
            this.TubeLengthLabel.Size = new System.Drawing.Size(330, 13);
            this.TubeLengthLabel.TabIndex = 50;
            this.TubeLengthLabel.Text = "Длина труб, мм";
            // 
            // TubeLengthTextBox
            // 
            this.TubeLengthTextBox.Location = new System.Drawing.Point(12, 122);
            this.TubeLengthTextBox.Name = "TubeLengthTextBox";
            this.TubeLengthTextBox.Size = new System.Drawing.Size(330, 20);
            this.TubeLengthTextBox.TabIndex = 60;
            // 
            // TubeDiameterLabel
            // 
            this.TubeDiameterLabel.AutoSize = true;
            this.TubeDiameterLabel.Location = new System.Drawing.Point(12, 153);
            this.TubeDiameterLabel.Name = "TubeDiameterLabel";
            this.TubeDiameterLabel.Size = new System.Drawing.Size(330, 13);
            this.TubeDiameterLabel.TabIndex = 70;
            this.TubeDiameterLabel.Text = "Наружный диаметр труб, мм";
            // 
            // TubeDiameterTextBox
            // 
            this.TubeDiameterTextBox.Location = new System.Drawing.Point(12, 169);
            this.TubeDiameterTextBox.Name = "TubeDiameterTextBox";
            this.TubeDiameterTextBox.Size = new System.Drawing.Size(330, 20);
            this.TubeDiameterTextBox.TabIndex = 80;
            // 
            // ShellDiameterLabel
            // 
            this.ShellDiameterLabel.AutoSize = true;
            this.ShellDiameterLabel.Location = new System.Drawing.Point(12, 200);
            this.ShellDiameterLabel.Name = "ShellDiameterLabel";
            this.ShellDiameterLabel.Size = new System.Drawing.Size(330, 13);
            this.ShellDiameterLabel.TabIndex = 90;
            this.ShellDiameterLabel.Text = "Внутренний диаметр кожуха, мм";
            // 
            // ShellDiameterTextBox
            // 
            this.ShellDiameterTextBox.Location = new System.Drawing.Point(12, 216);
            this.ShellDiameterTextBox.Name = "ShellDiameterTextBox";
            this.ShellDiameterTextBox.Size = new System.Drawing.Size(330, 20);
            this.ShellDiameterTextBox.TabIndex = 100;
            // 
            // WallThiсknessLabel
            // 
            this.WallThiсknessLabel.AutoSize = true;
            this.WallThiсknessLabel.Location = new System.Drawing.Point(12, 247);
            this.WallThiсknessLabel.Name = "WallThiсknessLabel";
            this.WallThiсknessLabel.Size = new System.Drawing.Size(330, 13);
            this.WallThiсknessLabel.TabIndex = 110;
            this.WallThiсknessLabel.Text = "Толщина стенки трубы, мм";
            // 
            // WallThiсknessTextBox
            // 
            this.WallThiсknessTextBox.Location = new System.Drawing.Point(12, 263);
            this.WallThiсknessTextBox.Name = "WallThiсknessTextBox";
            this.WallThiсknessTextBox.Size = new System.Drawing.Size(330, 20);
            this.WallThiсknessTextBox.TabIndex = 120;
            // 
            // PassesNumberLabel
            // 
            this.PassesNumberLabel.AutoSize = true;
            this.PassesNumberLabel.Location = new System.Drawing.Point(12, 294);
            this.PassesNumberLabel.Name = "PassesNumberLabel";
            this.PassesNumberLabel.Size = new System.Drawing.Size(330, 13);
            this.PassesNumberLabel.TabIndex = 130;
            this.PassesNumberLabel.Text = "Число ходов по трубам";
            // 
            // PassesNumberTextBox
            // 
            this.PassesNumberTextBox.Location = new System.Drawing.Point(12, 310);
            this.PassesNumberTextBox.Name = "PassesNumberTextBox";
            this.PassesNumberTextBox.Size = new System.Drawing.Size(330, 20);
            this.PassesNumberTextBox.TabIndex = 140;
            // 
            // TubeFlowAreaLabel
            // 
            this.TubeFlowAreaLabel.AutoSize = true;
            this.TubeFlowAreaLabel.Location = new System.Drawing.Point(354, 12);
            this.TubeFlowAreaLabel.Name = "TubeFlowAreaLabel";
            this.TubeFlowAreaLabel.Size = new System.Drawing.Size(330, 13);
            this.TubeFlowAreaLabel.TabIndex = 150;
            this.TubeFlowAreaLabel.Text = "Площадь проходного сечения одного хода по трубам, кв.м.";
            // 
            // TubeFlowAreaTextBox
            // 
            this.TubeFlowAreaTextBox.Location = new System.Drawing.Point(354, 28);
            this.TubeFlowAreaTextBox.Name = "TubeFlowAreaTextBox";
            this.TubeFlowAreaTextBox.Size = new System.Drawing.Size(330, 20);
            this.TubeFlowAreaTextBox.TabIndex = 160;
            // 
            // BaffleFlowAreaLabel
            // 
            this.BaffleFlowAreaLabel.AutoSize = true;
            this.BaffleFlowAreaLabel.Location = new System.Drawing.Point(354, 59);
            this.BaffleFlowAreaLabel.Name = "BaffleFlowAreaLabel";
            this.BaffleFlowAreaLabel.Size = new System.Drawing.Size(330, 13);
            this.BaffleFlowAreaLabel.TabIndex = 170;
            this.BaffleFlowAreaLabel.Text = "Площадь проходного сечения в вырезе перегородки, кв.м.";
            // 
            // BaffleFlowAreaTextBox
            // 
            this.BaffleFlowAreaTextBox.Location = new System.Drawing.Point(354, 75);
            this.BaffleFlowAreaTextBox.Name = "BaffleFlowAreaTextBox";
            this.BaffleFlowAreaTextBox.Size = new System.Drawing.Size(330, 20);
            this.BaffleFlowAreaTextBox.TabIndex = 180;
            // 
            // InterbaffleFlowAreaLabel
            // 
            this.InterbaffleFlowAreaLabel.AutoSize = true;
            this.InterbaffleFlowAreaLabel.Location = new System.Drawing.Point(354, 106);
            this.InterbaffleFlowAreaLabel.Name = "InterbaffleFlowAreaLabel";
            this.InterbaffleFlowAreaLabel.Size = new System.Drawing.Size(330, 13);
            this.InterbaffleFlowAreaLabel.TabIndex = 190;
            this.InterbaffleFlowAreaLabel.Text = "Площадь проходного сечения между перегородками, кв.м.";
            // 
            // InterbaffleFlowAreaTextBox
            // 
            this.InterbaffleFlowAreaTextBox.Location = new System.Drawing.Point(354, 122);
            this.InterbaffleFlowAreaTextBox.Name = "InterbaffleFlowAreaTextBox";
            this.InterbaffleFlowAreaTextBox.Size = new System.Drawing.Size(330, 20);
            this.InterbaffleFlowAreaTextBox.TabIndex = 200;
            // 
            // TubeNumberLabel
            // 
            this.TubeNumberLabel.AutoSize = true;
            this.TubeNumberLabel.Location = new System.Drawing.Point(354, 153);
            this.TubeNumberLabel.Name = "TubeNumberLabel";
            this.TubeNumberLabel.Size = new System.Drawing.Size(330, 13);
            this.TubeNumberLabel.TabIndex = 210;
            this.TubeNumberLabel.Text = "Количество труб в трубной решетке";
            // 
            // TubeNumberTextBox
            // 
            this.TubeNumberTextBox.Location = new System.Drawing.Point(354, 169);
            this.TubeNumberTextBox.Name = "TubeNumberTextBox";
            this.TubeNumberTextBox.Size = new System.Drawing.Size(330, 20);
            this.TubeNumberTextBox.TabIndex = 220;
            // 
            // TubeLayersNumberLabel
            // 
            this.TubeLayersNumberLabel.AutoSize = true;
            this.TubeLayersNumberLabel.Location = new System.Drawing.Point(354, 200);
            this.TubeLayersNumberLabel.Name = "TubeLayersNumberLabel";
            this.TubeLayersNumberLabel.Size = new System.Drawing.Size(330, 13);
            this.TubeLayersNumberLabel.TabIndex = 230;
            this.TubeLayersNumberLabel.Text = "Максимальное число рядов труб";
            // 
            // TubeLayersNumberTextBox
            // 
            this.TubeLayersNumberTextBox.Location = new System.Drawing.Point(354, 216);
            this.TubeLayersNumberTextBox.Name = "TubeLayersNumberTextBox";
            this.TubeLayersNumberTextBox.Size = new System.Drawing.Size(330, 20);
            this.TubeLayersNumberTextBox.TabIndex = 240;
            // 
            // TubeLayoutLabel
            // 
            this.TubeLayoutLabel.AutoSize = true;
            this.TubeLayoutLabel.Location = new System.Drawing.Point(354, 247);
            this.TubeLayoutLabel.Name = "TubeLayoutLabel";
            this.TubeLayoutLabel.Size = new System.Drawing.Size(330, 13);
            this.TubeLayoutLabel.TabIndex = 250;
            this.TubeLayoutLabel.Text = "Расположение труб в трубной решетке";
            // 
            // TubeLayoutComboBox
            // 
            this.TubeLayoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TubeLayoutComboBox.Location = new System.Drawing.Point(354, 263);
            this.TubeLayoutComboBox.Name = "TubeLayoutComboBox";
            this.TubeLayoutComboBox.Size = new System.Drawing.Size(330, 21);
            this.TubeLayoutComboBox.TabIndex = 260;
            // 
            // DontShowCheckBox
            // 
            this.DontShowCheckBox.AutoSize = true;
            this.DontShowCheckBox.Location = new System.Drawing.Point(354, 312);
            this.DontShowCheckBox.Name = "DontShowCheckBox";
            this.DontShowCheckBox.Size = new System.Drawing.Size(100, 17);
            this.DontShowCheckBox.TabIndex = 270;
            this.DontShowCheckBox.Text = "Не отображать";
            this.DontShowCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShellAndTubeDlgForm
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(696, 397);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.TypeTextBox);
            this.Controls.Add(this.HeatTransferAreaLabel);
            this.Controls.Add(this.HeatTransferAreaTextBox);
            this.Controls.Add(this.TubeLengthLabel);
            this.Controls.Add(this.TubeLengthTextBox);
            this.Controls.Add(this.TubeDiameterLabel);
            this.Controls.Add(this.TubeDiameterTextBox);
            this.Controls.Add(this.ShellDiameterLabel);
            this.Controls.Add(this.ShellDiameterTextBox);
            this.Controls.Add(this.WallThiсknessLabel);
            this.Controls.Add(this.WallThiсknessTextBox);
            this.Controls.Add(this.PassesNumberLabel);
            this.Controls.Add(this.PassesNumberTextBox);
            this.Controls.Add(this.TubeFlowAreaLabel);
            this.Controls.Add(this.TubeFlowAreaTextBox);
            this.Controls.Add(this.BaffleFlowAreaLabel);
            this.Controls.Add(this.BaffleFlowAreaTextBox);
            this.Controls.Add(this.InterbaffleFlowAreaLabel);
            this.Controls.Add(this.InterbaffleFlowAreaTextBox);
            this.Controls.Add(this.TubeNumberLabel);
            this.Controls.Add(this.TubeNumberTextBox);
            this.Controls.Add(this.TubeLayersNumberLabel);
            this.Controls.Add(this.TubeLayersNumberTextBox);
            this.Controls.Add(this.TubeLayoutLabel);
            this.Controls.Add(this.TubeLayoutComboBox);
            this.Controls.Add(this.DontShowCheckBox);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShellAndTubeDlgForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Характеристики теплообменника";
            this.Load += new System.EventHandler(this.ShellAndTubeDlgForm_Load);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Label TypeLabel;
        internal System.Windows.Forms.TextBox TypeTextBox;
        private System.Windows.Forms.Label HeatTransferAreaLabel;
        internal System.Windows.Forms.TextBox HeatTransferAreaTextBox;
        private System.Windows.Forms.Label TubeLengthLabel;
        internal System.Windows.Forms.TextBox TubeLengthTextBox;
        private System.Windows.Forms.Label TubeDiameterLabel;
        internal System.Windows.Forms.TextBox TubeDiameterTextBox;
        private System.Windows.Forms.Label ShellDiameterLabel;
        internal System.Windows.Forms.TextBox ShellDiameterTextBox;
        private System.Windows.Forms.Label WallThiсknessLabel;
        internal System.Windows.Forms.TextBox WallThiсknessTextBox;
        private System.Windows.Forms.Label PassesNumberLabel;
        internal System.Windows.Forms.TextBox PassesNumberTextBox;
        private System.Windows.Forms.Label TubeFlowAreaLabel;
        internal System.Windows.Forms.TextBox TubeFlowAreaTextBox;
        private System.Windows.Forms.Label BaffleFlowAreaLabel;
        internal System.Windows.Forms.TextBox BaffleFlowAreaTextBox;
        private System.Windows.Forms.Label InterbaffleFlowAreaLabel;
        internal System.Windows.Forms.TextBox InterbaffleFlowAreaTextBox;
        private System.Windows.Forms.Label TubeNumberLabel;
        internal System.Windows.Forms.TextBox TubeNumberTextBox;
        private System.Windows.Forms.Label TubeLayersNumberLabel;
        internal System.Windows.Forms.TextBox TubeLayersNumberTextBox;
        private System.Windows.Forms.Label TubeLayoutLabel;
        internal System.Windows.Forms.ComboBox TubeLayoutComboBox;
        internal System.Windows.Forms.CheckBox DontShowCheckBox;
    }
}
