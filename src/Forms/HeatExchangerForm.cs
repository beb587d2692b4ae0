/*
 * A child window for one heat exchanger object, which it shows in three ways: in a property grid,
 * in a picture chosen from the object's runtime type and flags, and in a rich text report written
 * by the object's Calculation. Grid edits and edits made in the substance mix collection editor
 * both set dataHasChanged and refresh the grid. Changes to flow, agitator or jacket type also pick
 * the picture again. The caller must assign HeatExchanger before the form loads, because Load is
 * the only place the grid is bound. The report can be sent to a new document through MSO.Word.Word
 * by way of the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using HeatExchange.RichTextBoxUtils;
using HeatExchange.PropertyGridUtils;

namespace HeatExchange.Forms
{
    public partial class HeatExchangerForm : System.Windows.Forms.Form
    {
        #region Поля
        /// <summary>
        /// Cut, Copy and Paste in the report's context menu; their Enabled state is worked out each
        /// time the menu opens.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRichTextBox;
        private System.Windows.Forms.ToolStripMenuItem popupCut;
        private System.Windows.Forms.ToolStripMenuItem popupCopy;
        private System.Windows.Forms.ToolStripMenuItem popupPaste;

        private System.Windows.Forms.RichTextBox ResultRichTextBox;
        private System.Windows.Forms.PictureBox ApparatPictureBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PropertyGrid HeatExchangerPropertyGrid;
        /// <summary>
        /// The object being edited. It is null until assigned. SetApparatImage and SetHeader check
        /// for null, but Calculate and the grid handler use it directly.
        /// </summary>
        private BasicHeatExchanger _heatExchanger;
        /// <summary>
        /// Dirty flag: set true by grid and collection edits, and cleared by Load and SaveDocument.
        /// </summary>
        private bool dataHasChanged;
        /// <summary>
        /// An empty name means the document has no file yet, and SetHeader then adds the "не
        /// сохранен" suffix to the title.
        /// </summary>
        private string _filename = string.Empty;
        #endregion
        #region Конструктор формы
        public HeatExchangerForm()
        {

            InitializeComponent();
            // Edits made in the substance mix collection editor reach this form through this
            // static event rather than through the grid's own PropertyValueChanged. The handler
            // marks the data as changed and redraws the grid. Dispose removes it again, so the
            // static event does not keep a closed form alive.
            SubstancesMixCollectionEditor.MyPropertyValueChanged += new SubstancesMixCollectionEditor.MyPropertyValueChangedEventHandler(MyCollectionEditor_MyPropertyValueChanged);
        }
        #endregion

        #region Методы
        /// <summary>
        /// Assigning a new object here does not rebind the grid, the picture or the title; only
        /// Load and SetHeader read it into the UI.
        /// </summary>
        public BasicHeatExchanger HeatExchanger
        {
            set
            {
                _heatExchanger = value;
            }
            get
            {
                return _heatExchanger;
            }
        }
        /// <summary>
        /// Метод запускает процесс расчета конструктивного 
        /// и тепло-гидравлического расчета теплообменника
        /// </summary>
        public void Calculate()
        {
            // The connection is held open only for the length of one calculation. The cursor and
            // the connection are restored in the reverse order they were taken, after the report
            // is written or the calculation fails.
            MyUtils.DbConnection.Open();
            Cursor cur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The heading and body fonts come from user settings, so changing those settings
                // changes how the next report is formatted.
                LinesFormatter f = new LinesFormatter();
                f.Header1Font = Properties.Settings.Default.Header1Font;
                f.Header2Font = Properties.Settings.Default.Header2Font;
                f.Header3Font = Properties.Settings.Default.Header3Font;
                f.TextFont = Properties.Settings.Default.TextFont;
                // Under Mono clearing the report with a selection in it throws (the selection's old lines are gone); collapse it first.
                ResultRichTextBox.Select(0, 0);
                // Calculation writes the whole report into ResultRichTextBox, styling it with the
                // formatter.
                _heatExchanger.Calculation(ResultRichTextBox, f);
            }
            finally
            {
                this.Cursor = cur;
                MyUtils.DbConnection.Close();
            }
        }
        /// <summary>
        /// InNewFile is not used. The method shows a warning, clears the dirty flag and always
        /// returns false, which is default(bool).
        /// </summary>
        public bool SaveDocument(bool InNewFile) 
        {
            bool ret = default(bool);
            MessageBox.Show("В демонстрационной версии функция записи не поддерживается!","Предупреждение!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            dataHasChanged = false;
            return ret;
        }
        #endregion
        #region Обработчики
        /// <summary>
        /// Clearing the flag last makes the form start unmodified, even if binding the grid raised
        /// any change handling.
        /// </summary>
        private void HeatExchangerForm_Load(object sender, EventArgs e)
        {
            HeatExchangerPropertyGrid.SelectedObject = _heatExchanger;
            SetHeader();
            WindowState = FormWindowState.Maximized;
            dataHasChanged = false;
        }
        /// <summary>
        /// The switch is on the runtime type's short name, so a type with any other name leaves the
        /// current picture as it is. Example: a ShellAndTube with IsForwardFlow false gets
        /// ShellAndTubeBF. InternalCoil ignores IsForwardFlow and picks by IsWithAgitator only.
        /// Jacket picks by JacketType first, then by IsWithAgitator.
        /// </summary>
        public void SetApparatImage()
        {
            if (_heatExchanger != null)
                switch (_heatExchanger.GetType().Name)
                {
                    case "AnnularTube":
                        if (_heatExchanger.IsForwardFlow)
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.AnnularTubeFF;
                        else
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.AnnularTubeBF;
                        break;
                    case "ShellAndTube":
                        if (_heatExchanger.IsForwardFlow)
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.ShellAndTubeFF;
                        else
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.ShellAndTubeBF;
                        break;
                    case "Plate":
                        if (_heatExchanger.IsForwardFlow)
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.PlateFF;
                        else
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.PlateBF;
                        break;
                    case "InternalCoil":
                        if (((InternalCoil)_heatExchanger).IsWithAgitator)
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.InternalCoilWithAgitator;
                        else
                            ApparatPictureBox.Image = HeatExchange.Properties.Resources.InternalCoil;
                        break;
                    case "Jacket":
                        // A JacketType outside the four cases leaves the picture unchanged.
                        switch (((Jacket)_heatExchanger).JacketType)
                        {
                            case Jacket.JaketTypes.Tube:
                                if (((Jacket)_heatExchanger).IsWithAgitator)
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.TubeWithAgitator;
                                else
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.Tube;
                                break;
                            case Jacket.JaketTypes.SemiTube:
                                if (((Jacket)_heatExchanger).IsWithAgitator)
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.SemiTubeWithAgitator;
                                else
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.SemiTube;
                                break;
                            case Jacket.JaketTypes.Angle:
                                if (((Jacket)_heatExchanger).IsWithAgitator)
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.AngleWithAgitator;
                                else
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.Angle;
                                break;
                            case Jacket.JaketTypes.Channel:
                                if (((Jacket)_heatExchanger).IsWithAgitator)
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.ChannelWithAgitator;
                                else
                                    ApparatPictureBox.Image = HeatExchange.Properties.Resources.Channel;
                                break;
                        }
                        break;
                }
        }
        /// <summary>
        /// Setting the name does not update the title; SetHeader reads it only on Load and Shown.
        /// </summary>
        public string DocFileName
        {
            set
            {
                _filename = value;
            }
            get
            {
                return _filename;
            }
        }
        /// <summary>
        /// Reacts to the name of the property that changed, as the grid reports it. Only
        /// IsForwardFlow, IsWithAgitator and JacketType change the picture.
        /// </summary>
        private void HeatExchangerPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string ApparatProperty = e.ChangedItem.PropertyDescriptor.Name;
            if (ApparatProperty.Equals("IsForwardFlow") || ApparatProperty.Equals("IsWithAgitator") || ApparatProperty.Equals("JacketType"))
            {
                SetApparatImage();
            }
            if (ApparatProperty.Equals("HeatProcess1"))
            {
                // GetClassName is compared with the namespace-qualified name, unlike the short
                // names used in SetApparatImage. For these two types a Vaporation choice for
                // HeatProcess1 is replaced by Condensation.
                if (_heatExchanger.GetClassName().Equals("HeatExchange.InternalCoil") || _heatExchanger.GetClassName().Equals("HeatExchange.Jacket"))
                {
                    if (_heatExchanger.HeatProcess1 == BasicHeatExchanger.HeatProcesses.Vaporation)
                        _heatExchanger.HeatProcess1 = BasicHeatExchanger.HeatProcesses.Condensation;
                }
            }
            // The refresh makes the grid show any value changed above, such as the replaced
            // HeatProcess1.
            HeatExchangerPropertyGrid.Refresh();
            dataHasChanged = true;
        }
        /// <summary>
        /// Called through the static collection editor event that the constructor subscribes to. It
        /// does the same bookkeeping as a grid edit, without the picture or process checks.
        /// </summary>
        void MyCollectionEditor_MyPropertyValueChanged(object sender)
        {
            dataHasChanged = true;
            HeatExchangerPropertyGrid.Refresh();
        }
        /// <summary>
        /// Lets callers outside the form redraw the grid after changing the object directly.
        /// </summary>
        public void RefreshPropertyGrid()
        {
            HeatExchangerPropertyGrid.Refresh();
        }
        public void ClearResults()
        {
            // Under Mono clearing the report with a selection in it throws (the selection's old lines are gone); collapse it first.
            ResultRichTextBox.Select(0, 0);
            ResultRichTextBox.Clear();
        }
        private void HeatExchangerForm_Shown(object sender, EventArgs e)
        {
            SetHeader();
        }
        /// <summary>
        /// Example: with the name "X" and no file the title is "X - не сохранен"; with file "a.hex"
        /// it is "X - a.hex". When the object is null the title is left unchanged.
        /// </summary>
        private void SetHeader()
        {
            if (_heatExchanger != null)
            {
                if (string.IsNullOrEmpty(_filename))
                {
                    Text = _heatExchanger.GetHeatExchangerName + " - не сохранен";
                }
                else
                {
                    Text = _heatExchanger.GetHeatExchangerName + " - " + _filename;
                }
            }
        }

        /// <summary>
        /// If the MSO.Word.Word wrapper cannot be created, the method shows an error and returns
        /// before anything touches the clipboard.
        /// </summary>
        public void ToWinWord()
        {
            MSO.Word.Word w;
            try
            {
                w = new MSO.Word.Word();
            }
            catch
            {
                MessageBox.Show("Ошибка запуска Microsoft Word","Ошибка!",MessageBoxButtons.OK);
                return;
            }
            w.Visible = true;
            w.WindowState = MSO.Word.Word.wdWindowState.xlMaximized;
            w.CreateDocument();

            // The report is passed as RTF, so the pasted text keeps the fonts and styles the
            // formatter applied.
            DataObject da = new DataObject(DataFormats.Rtf, ResultRichTextBox.Rtf);
            Clipboard.SetDataObject(da);
            w.PasteRtfFromClipboard();

            // The clipboard is cleared only after the paste. Whatever the user had copied before
            // is replaced by the report and then lost.
            w.Saved = true;
            w.Dispose();
            Clipboard.Clear();

        }
        #endregion

        private void contextMenuStripRichTextBox_Opening(object sender, CancelEventArgs e)
        {
            // The clipboard may hold no data object, so the null check comes before
            // GetDataPresent; Paste is offered only when text is present.
            IDataObject iData = Clipboard.GetDataObject();
            popupPaste.Enabled = iData != null && iData.GetDataPresent(DataFormats.Text);

            // Cut and Copy are offered only while some report text is selected.
            if (ResultRichTextBox.SelectionLength == 0)
            {
                popupCut.Enabled = false;
                popupCopy.Enabled = false;
                return;
            } 
            else 
            {
                popupCut.Enabled = true;
                popupCopy.Enabled = true;
            }
        }

        private void popupCut_Click(object sender, EventArgs e)
        {
            ResultRichTextBox.Cut();
        }

        private void popupCopy_Click(object sender, EventArgs e)
        {
            ResultRichTextBox.Copy();
        }

        private void popupPaste_Click(object sender, EventArgs e)
        {
            // Mono pastes the text, then throws placing the caret where the paste ends just before an
            // empty line (as at the report's end), leaving the selection broken; set the caret again there.
            try
            {
                ResultRichTextBox.Paste();
            }
            catch (NullReferenceException)
            {
                ResultRichTextBox.Select(ResultRichTextBox.SelectionStart, 0);
            }
        }

        private void HeatExchangerPropertyGrid_Click(object sender, EventArgs e)
        {

        }

        private void HeatExchangerForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

    }

}
