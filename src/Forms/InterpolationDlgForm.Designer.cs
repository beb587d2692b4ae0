namespace HeatExchange.Forms
{
    partial class InterpolationDlgForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PointsDataGridView = new System.Windows.Forms.DataGridView();
            this.XColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CharactNameLabel = new System.Windows.Forms.Label();
            this.ArgumentLabel = new System.Windows.Forms.Label();
            this.ArgumentTextBox = new System.Windows.Forms.TextBox();
            this.InterpolateButton = new System.Windows.Forms.Button();
            this.ResultLabel = new System.Windows.Forms.Label();
            this.Close_Button = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PointsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PointsDataGridView);
            this.groupBox1.Controls.Add(this.CharactNameLabel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 300);
            this.groupBox1.TabIndex = 60;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Табличная зависимость";
            // 
            // CharactNameLabel
            // 
            this.CharactNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CharactNameLabel.Location = new System.Drawing.Point(3, 16);
            this.CharactNameLabel.Name = "CharactNameLabel";
            this.CharactNameLabel.Size = new System.Drawing.Size(394, 20);
            this.CharactNameLabel.TabIndex = 11;
            // 
            // PointsDataGridView
            // 
            this.PointsDataGridView.AllowUserToAddRows = false;
            this.PointsDataGridView.AllowUserToDeleteRows = false;
            this.PointsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XColumn,
            this.YColumn});
            this.PointsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PointsDataGridView.Location = new System.Drawing.Point(3, 36);
            this.PointsDataGridView.Name = "PointsDataGridView";
            this.PointsDataGridView.ReadOnly = true;
            this.PointsDataGridView.RowHeadersVisible = false;
            this.PointsDataGridView.Size = new System.Drawing.Size(394, 261);
            this.PointsDataGridView.TabIndex = 12;
            // 
            // XColumn
            // 
            this.XColumn.HeaderText = "X";
            this.XColumn.Name = "XColumn";
            this.XColumn.Width = 170;
            // 
            // YColumn
            // 
            this.YColumn.HeaderText = "Y(X)";
            this.YColumn.Name = "YColumn";
            this.YColumn.Width = 170;
            // 
            // ArgumentLabel
            // 
            this.ArgumentLabel.AutoSize = true;
            this.ArgumentLabel.Location = new System.Drawing.Point(12, 322);
            this.ArgumentLabel.Name = "ArgumentLabel";
            this.ArgumentLabel.Size = new System.Drawing.Size(150, 13);
            this.ArgumentLabel.TabIndex = 20;
            this.ArgumentLabel.Text = "Значение аргумента X";
            // 
            // ArgumentTextBox
            // 
            this.ArgumentTextBox.Location = new System.Drawing.Point(12, 338);
            this.ArgumentTextBox.Name = "ArgumentTextBox";
            this.ArgumentTextBox.Size = new System.Drawing.Size(200, 20);
            this.ArgumentTextBox.TabIndex = 30;
            // 
            // InterpolateButton
            // 
            this.InterpolateButton.Location = new System.Drawing.Point(218, 333);
            this.InterpolateButton.Name = "InterpolateButton";
            this.InterpolateButton.Size = new System.Drawing.Size(93, 30);
            this.InterpolateButton.TabIndex = 40;
            this.InterpolateButton.Text = "Вычислить";
            this.InterpolateButton.UseVisualStyleBackColor = true;
            this.InterpolateButton.Click += new System.EventHandler(this.InterpolateButton_Click);
            // 
            // ResultLabel
            // 
            this.ResultLabel.Location = new System.Drawing.Point(12, 370);
            this.ResultLabel.Name = "ResultLabel";
            this.ResultLabel.Size = new System.Drawing.Size(400, 20);
            this.ResultLabel.TabIndex = 50;
            // 
            // Close_Button
            // 
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close_Button.Location = new System.Drawing.Point(319, 396);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new System.Drawing.Size(93, 30);
            this.Close_Button.TabIndex = 510;
            this.Close_Button.Text = "Закрыть";
            // 
            // InterpolationDlgForm
            // 
            this.AcceptButton = this.InterpolateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Close_Button;
            this.ClientSize = new System.Drawing.Size(424, 438);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ArgumentLabel);
            this.Controls.Add(this.ArgumentTextBox);
            this.Controls.Add(this.InterpolateButton);
            this.Controls.Add(this.ResultLabel);
            this.Controls.Add(this.Close_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterpolationDlgForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Интерполяция значения характеристики";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PointsDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView PointsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn XColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn YColumn;
        private System.Windows.Forms.Label CharactNameLabel;
        private System.Windows.Forms.Label ArgumentLabel;
        private System.Windows.Forms.TextBox ArgumentTextBox;
        private System.Windows.Forms.Button InterpolateButton;
        private System.Windows.Forms.Label ResultLabel;
        private System.Windows.Forms.Button Close_Button;
    }
}
