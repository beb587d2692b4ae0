namespace HeatExchange.Forms
{
    partial class SubstancesMixtureForm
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
            System.Windows.Forms.DataGridViewCellStyle fractionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.MixNameLabel = new System.Windows.Forms.Label();
            this.MixNameTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ComponentsDataGridView = new System.Windows.Forms.DataGridView();
            this.SubstanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FractionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CharacteristicsDataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.AddButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.TableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComponentsDataGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CharacteristicsDataGridView)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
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
            this.TableLayoutPanel1.Location = new System.Drawing.Point(430, 450);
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
            // 
            // MixNameLabel
            // 
            this.MixNameLabel.AutoSize = true;
            this.MixNameLabel.Location = new System.Drawing.Point(12, 15);
            this.MixNameLabel.Name = "MixNameLabel";
            this.MixNameLabel.Size = new System.Drawing.Size(125, 13);
            this.MixNameLabel.TabIndex = 10;
            this.MixNameLabel.Text = "Наименование смеси:";
            // 
            // MixNameTextBox
            // 
            this.MixNameTextBox.Location = new System.Drawing.Point(143, 12);
            this.MixNameTextBox.Name = "MixNameTextBox";
            this.MixNameTextBox.Size = new System.Drawing.Size(485, 20);
            this.MixNameTextBox.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ComponentsDataGridView);
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 150);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Состав смеси";
            // 
            // ComponentsDataGridView
            // 
            this.ComponentsDataGridView.AllowUserToAddRows = false;
            this.ComponentsDataGridView.AllowUserToDeleteRows = false;
            this.ComponentsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ComponentsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SubstanceColumn,
            this.FractionColumn});
            this.ComponentsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComponentsDataGridView.Location = new System.Drawing.Point(3, 16);
            this.ComponentsDataGridView.MultiSelect = false;
            this.ComponentsDataGridView.Name = "ComponentsDataGridView";
            this.ComponentsDataGridView.RowHeadersVisible = false;
            this.ComponentsDataGridView.Size = new System.Drawing.Size(610, 131);
            this.ComponentsDataGridView.TabIndex = 40;
            this.ComponentsDataGridView.SelectionChanged += new System.EventHandler(this.ComponentsDataGridView_SelectionChanged);
            // 
            // SubstanceColumn
            // 
            this.SubstanceColumn.HeaderText = "Вещество";
            this.SubstanceColumn.Name = "SubstanceColumn";
            this.SubstanceColumn.ReadOnly = true;
            this.SubstanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SubstanceColumn.Width = 300;
            // 
            // FractionColumn
            // 
            fractionCellStyle.DataSourceNullValue = 0D;
            this.FractionColumn.DefaultCellStyle = fractionCellStyle;
            this.FractionColumn.HeaderText = "Массовая доля, %";
            this.FractionColumn.Name = "FractionColumn";
            this.FractionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FractionColumn.ValueType = typeof(double);
            this.FractionColumn.Width = 120;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CharacteristicsDataGridView);
            this.groupBox2.Location = new System.Drawing.Point(12, 198);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(616, 246);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Характеристики компонента";
            // 
            // CharacteristicsDataGridView
            // 
            this.CharacteristicsDataGridView.AllowUserToAddRows = false;
            this.CharacteristicsDataGridView.AllowUserToDeleteRows = false;
            this.CharacteristicsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CharacteristicsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CharacteristicsDataGridView.Location = new System.Drawing.Point(3, 16);
            this.CharacteristicsDataGridView.MultiSelect = false;
            this.CharacteristicsDataGridView.Name = "CharacteristicsDataGridView";
            this.CharacteristicsDataGridView.RowHeadersVisible = false;
            this.CharacteristicsDataGridView.Size = new System.Drawing.Size(610, 227);
            this.CharacteristicsDataGridView.TabIndex = 60;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.AddButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.RemoveButton, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 450);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(198, 36);
            this.tableLayoutPanel2.TabIndex = 400;
            // 
            // AddButton
            // 
            this.AddButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddButton.Location = new System.Drawing.Point(3, 3);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(93, 30);
            this.AddButton.TabIndex = 410;
            this.AddButton.Text = "Добавить...";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RemoveButton.Location = new System.Drawing.Point(102, 3);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(93, 30);
            this.RemoveButton.TabIndex = 420;
            this.RemoveButton.Text = "Удалить";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // SubstancesMixtureForm
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(640, 498);
            this.Controls.Add(this.MixNameLabel);
            this.Controls.Add(this.MixNameTextBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubstancesMixtureForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вещество/смесь";
            this.Load += new System.EventHandler(this.SubstancesMixtureForm_Load);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ComponentsDataGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CharacteristicsDataGridView)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Label MixNameLabel;
        internal System.Windows.Forms.TextBox MixNameTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.DataGridView ComponentsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubstanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FractionColumn;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.DataGridView CharacteristicsDataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal System.Windows.Forms.Button AddButton;
        internal System.Windows.Forms.Button RemoveButton;
    }
}
