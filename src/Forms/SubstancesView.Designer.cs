using System.Windows.Forms;
namespace HeatExchange.Forms
{
    partial class SubstancesView : System.Windows.Forms.Form
    {
        
        //Форма переопределяет dispose для очистки списка компонентов.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Является обязательной для конструктора форм Windows Forms
        private System.ComponentModel.IContainer components;
        //ПРИМЕЧАНИЕ: для редактирования процедура является необходимой для конструктора форм Windows Forms
        //Для редактирования может быт использован конструктор форм Windows Form.  
        //Не изменяйте ее с помощью редактора исходного кода.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            dataGridView1 = new System.Windows.Forms.DataGridView();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            OK_Button = new System.Windows.Forms.Button();
            Cancel_Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            //dataGridView1
            //
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(12, 23);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(574, 259);
            dataGridView1.TabIndex = 0;
            dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDoubleClick);
            dataGridView1.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);
            //
            //TableLayoutPanel1
            //
            TableLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
            TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
            TableLayoutPanel1.Location = new System.Drawing.Point(388, 288);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.Size = new System.Drawing.Size(198, 36);
            TableLayoutPanel1.TabIndex = 501;
            //
            //OK_Button
            //
            OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            OK_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            OK_Button.Location = new System.Drawing.Point(3, 3);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new System.Drawing.Size(93, 30);
            OK_Button.TabIndex = 510;
            OK_Button.Text = "OK";
            OK_Button.Click += new System.EventHandler(buttonOK_Click);
            //
            //Cancel_Button
            //
            Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Cancel_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            Cancel_Button.Location = new System.Drawing.Point(102, 3);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new System.Drawing.Size(93, 30);
            Cancel_Button.TabIndex = 520;
            Cancel_Button.Text = "Отмена";
            Cancel_Button.Click += new System.EventHandler(Cancel_Button_Click);
            //
            //SubstancesView
            //
            this.AcceptButton = OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = Cancel_Button;
            this.ClientSize = new System.Drawing.Size(598, 336);
            this.Controls.Add(TableLayoutPanel1);
            this.Controls.Add(dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SubstancesView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SubstancesView";
            this.Load += new System.EventHandler(SubstancesView_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            TableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
