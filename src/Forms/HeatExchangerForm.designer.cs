namespace HeatExchange.Forms
{
	public partial class HeatExchangerForm : global::System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                HeatExchange.PropertyGridUtils.SubstancesMixCollectionEditor.MyPropertyValueChanged -= new HeatExchange.PropertyGridUtils.SubstancesMixCollectionEditor.MyPropertyValueChangedEventHandler(this.MyCollectionEditor_MyPropertyValueChanged);
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatExchangerForm));
            this.contextMenuStripRichTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popupCut = new System.Windows.Forms.ToolStripMenuItem();
            this.popupCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.popupPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ResultRichTextBox = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ApparatPictureBox = new System.Windows.Forms.PictureBox();
            this.HeatExchangerPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.contextMenuStripRichTextBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApparatPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripRichTextBox
            // 
            this.contextMenuStripRichTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popupCut,
            this.popupCopy,
            this.popupPaste});
            this.contextMenuStripRichTextBox.Name = "contextMenuStripRichTextBox";
            this.contextMenuStripRichTextBox.Size = new System.Drawing.Size(146, 70);
            this.contextMenuStripRichTextBox.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRichTextBox_Opening);
            // 
            // popupCut
            // 
            this.popupCut.Image = global::HeatExchange.Properties.Resources.CutHS;
            this.popupCut.Name = "popupCut";
            this.popupCut.Size = new System.Drawing.Size(145, 22);
            this.popupCut.Text = "&Вырезать";
            this.popupCut.Click += new System.EventHandler(this.popupCut_Click);
            // 
            // popupCopy
            // 
            this.popupCopy.Image = global::HeatExchange.Properties.Resources.CopyHS;
            this.popupCopy.Name = "popupCopy";
            this.popupCopy.Size = new System.Drawing.Size(145, 22);
            this.popupCopy.Text = "&Копировать";
            this.popupCopy.Click += new System.EventHandler(this.popupCopy_Click);
            // 
            // popupPaste
            // 
            this.popupPaste.Image = global::HeatExchange.Properties.Resources.PasteHS;
            this.popupPaste.Name = "popupPaste";
            this.popupPaste.Size = new System.Drawing.Size(145, 22);
            this.popupPaste.Text = "Вст&авить";
            this.popupPaste.Click += new System.EventHandler(this.popupPaste_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.ResultRichTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(979, 519);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ResultRichTextBox
            // 
            this.ResultRichTextBox.ContextMenuStrip = this.contextMenuStripRichTextBox;
            this.ResultRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultRichTextBox.Location = new System.Drawing.Point(296, 3);
            this.ResultRichTextBox.Name = "ResultRichTextBox";
            this.ResultRichTextBox.Size = new System.Drawing.Size(680, 513);
            this.ResultRichTextBox.TabIndex = 0;
            this.ResultRichTextBox.Text = "";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ApparatPictureBox, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.HeatExchangerPropertyGrid, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(287, 513);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // ApparatPictureBox
            // 
            this.ApparatPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApparatPictureBox.Location = new System.Drawing.Point(3, 387);
            this.ApparatPictureBox.Name = "ApparatPictureBox";
            this.ApparatPictureBox.Size = new System.Drawing.Size(281, 123);
            this.ApparatPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ApparatPictureBox.TabIndex = 0;
            this.ApparatPictureBox.TabStop = false;
            // 
            // HeatExchangerPropertyGrid
            // 
            this.HeatExchangerPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeatExchangerPropertyGrid.Location = new System.Drawing.Point(3, 3);
            this.HeatExchangerPropertyGrid.Name = "HeatExchangerPropertyGrid";
            this.HeatExchangerPropertyGrid.Size = new System.Drawing.Size(281, 378);
            this.HeatExchangerPropertyGrid.TabIndex = 1;
            this.HeatExchangerPropertyGrid.ToolbarVisible = false;
            this.HeatExchangerPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.HeatExchangerPropertyGrid_PropertyValueChanged);
            // 
            // HeatExchangerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 519);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HeatExchangerForm";
            this.Text = "HeatExchanger";
            this.Load += new System.EventHandler(this.HeatExchangerForm_Load);
            this.Shown += new System.EventHandler(this.HeatExchangerForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HeatExchangerForm_FormClosing);
            this.contextMenuStripRichTextBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ApparatPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
