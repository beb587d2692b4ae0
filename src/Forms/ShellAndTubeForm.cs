/*
 * Loads shell-and-tube heat exchanger records and a tube-layout lookup table from an OLE DB
 * connection into one DataSet, shows them in a read-only grid, and writes changes back through
 * dialog-driven add, edit and delete handlers. The Load handler must run first: it creates the
 * DataSet, both adapters and the command builder, fixes the table schema and constraints, binds
 * the grid and then fills it. Each later change takes the same path: change the DataTable, call
 * the adapter's Update, then AcceptChanges on success or RejectChanges on failure. Inserted rows
 * get temporary keys counting down from zero, which the RowUpdated handler replaces with the
 * database identity.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using HeatExchange.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace HeatExchange.Forms
{
    /// <summary>
    /// Форма отображения данных о кожухотрубчатых теплообменниках
    /// </summary>
    public partial class ShellAndTubeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Инициализация компонентов
        /// </summary>
        public ShellAndTubeForm()
        {
            // Only the designer controls exist after this; the DataSet, adapters and connection
            // field are created in the Load handler, so nothing that touches them may run before
            // Load.
            InitializeComponent();
        }

        /// <summary>
        /// Событие, возникающее при загрузке формы
        /// </summary>
        private void ShellAndTubeForm_Load(object sender, System.EventArgs e)
        {
            // Read once here for the initial column visibility; SetDataGridViewColumnVisible reads
            // the setting again, so a changed value can be applied later without reopening the
            // form.
            bool ShowDebugInfoFlag = HeatExchange.Properties.Settings.Default.ShowDebugInfoFlag;
            WindowState = FormWindowState.Maximized;
            this.Text = "Кожухотрубчатые теплообменники";
            StringBuilder sb = new StringBuilder();
            // One DataSet holds both tables, so the combo column can look up layout names in
            // TUBELAYOUTS while the grid binds to SHELLANDTUBE.
            this.ds = new DataSet("ShellAndTube");
            daTubeLayouts = new System.Data.OleDb.OleDbDataAdapter();
            daShellAndTube = new System.Data.OleDb.OleDbDataAdapter();
            dbCon = MyUtils.DbConnection;
            SetBindingNavigatorItemsProperties(ShellAndTubeBindingNavigator);
            // Subscribed before any Update call, so every inserted row passes through
            // OnShellAndTubeRowUpdated and receives its database key.
            daShellAndTube.RowUpdated += new OleDbRowUpdatedEventHandler(OnShellAndTubeRowUpdated);
            daTubeLayouts.SelectCommand = new OleDbCommand("SELECT * FROM TUBELAYOUTS;", dbCon);
            // The lookup table is loaded once in full here; RefreshRecords reloads only
            // SHELLANDTUBE, so layout rows are not reread while the form stays open.
            daTubeLayouts.Fill(ds, "TUBELAYOUTS");
            // The condition 0=1 matches no rows, so this Fill creates the SHELLANDTUBE columns
            // with their types and loads nothing; the schema must exist before the key settings
            // and constraints below can be applied.
            daShellAndTube.SelectCommand = new OleDbCommand("SELECT * FROM SHELLANDTUBE WHERE 0=1;", dbCon);
            daShellAndTube.Fill(ds, "SHELLANDTUBE");
            // The builder derives the INSERT, DELETE and UPDATE statements from the adapter's
            // current SelectCommand, which at this point is the single-table schema query.
            bldrCommandBuilder = new OleDbCommandBuilder(daShellAndTube);
            // Taking each command out and assigning it fixes it on the adapter before the
            // SelectCommand is replaced with the ordered query below.
            daShellAndTube.InsertCommand = bldrCommandBuilder.GetInsertCommand();
            // Both lets output parameters and a row returned by the command flow back into the
            // DataRow after the command runs.
            daShellAndTube.InsertCommand.UpdatedRowSource = UpdateRowSource.Both;
            daShellAndTube.DeleteCommand = bldrCommandBuilder.GetDeleteCommand();
            daShellAndTube.DeleteCommand.UpdatedRowSource = UpdateRowSource.Both;
            daShellAndTube.UpdateCommand = bldrCommandBuilder.GetUpdateCommand();
            daShellAndTube.UpdateCommand.UpdatedRowSource = UpdateRowSource.Both;
            sb.Remove(0, sb.Length);
            sb.Append("SELECT * ");
            sb.Append("FROM SHELLANDTUBE ");
            sb.Append("ORDER BY SHELLANDTUBE.TYPE, SHELLANDTUBE.HEAT_TRANSFER_AREA, SHELLANDTUBE.TUBE_LENGTH;");
            // From here every Fill, including RefreshRecords, loads all rows sorted by type, then
            // heat transfer area, then tube length.
            daShellAndTube.SelectCommand = new OleDbCommand(sb.ToString(), dbCon);
            // New local rows get keys from seed 0 with step -1, so the first three added rows get
            // 0, -1 and -2; OnShellAndTubeRowUpdated overwrites each with the real key after its
            // insert.
            ds.Tables["SHELLANDTUBE"].Columns["SHELLANDTUBE_ID"].AutoIncrement = true;
            ds.Tables["SHELLANDTUBE"].Columns["SHELLANDTUBE_ID"].AutoIncrementSeed = 0;
            ds.Tables["SHELLANDTUBE"].Columns["SHELLANDTUBE_ID"].AutoIncrementStep = -1;
            // A duplicate identifier in the table now throws instead of producing two rows with
            // the same key.
            ds.Tables["SHELLANDTUBE"].Columns["SHELLANDTUBE_ID"].Unique = true;
            // These ten columns together form a composite key: a row equal to another in all ten
            // is rejected, while TUBE_NUMBER, TUBE_LAYERS_NUMBER, TUBE_LAYOUT_ID and DONT_SHOW are
            // not part of the comparison.
            DataColumn[] vColumns = {
                            ds.Tables["SHELLANDTUBE"].Columns["TYPE"],
                            ds.Tables["SHELLANDTUBE"].Columns["SHELL_DIAMETER"],
                            ds.Tables["SHELLANDTUBE"].Columns["TUBE_DIAMETER"],
                            ds.Tables["SHELLANDTUBE"].Columns["WALL_THIСKNESS"],
                            ds.Tables["SHELLANDTUBE"].Columns["PASSES_NUMBER"],
                            ds.Tables["SHELLANDTUBE"].Columns["TUBE_LENGTH"],
                            ds.Tables["SHELLANDTUBE"].Columns["HEAT_TRANSFER_AREA"],
                            ds.Tables["SHELLANDTUBE"].Columns["TUBE_FLOW_AREA"],
                            ds.Tables["SHELLANDTUBE"].Columns["BAFFLE_FLOW_AREA"],
                            ds.Tables["SHELLANDTUBE"].Columns["INTERBAFFLE_FLOW_AREA"]
                          };
            // Added while the table is still empty, so it is checked on later fills and row
            // changes; a violation throws ConstraintException, which in the add and edit handlers
            // happens inside their try blocks.
            ds.Tables["SHELLANDTUBE"].Constraints.Add(new UniqueConstraint(vColumns));
            ShellAndTubeBindingSource.DataSource = ds;
            ShellAndTubeBindingSource.DataMember = "SHELLANDTUBE";
            // Binding the grid to the source makes it generate one column per SHELLANDTUBE field
            // at this point, which is why the loop below can find and format them.
            ShellAndTubeDataGridView.DataSource = ShellAndTubeBindingSource;
            // This extra column reads TUBE_LAYOUT_ID from each row and shows the matching
            // TUBE_LAYOUT_NAME from TUBELAYOUTS; an ID with no matching layout row makes the grid
            // raise its DataError event.
            DataGridViewComboBoxColumn tubeLayoutsIDColumn = new DataGridViewComboBoxColumn();
            tubeLayoutsIDColumn.Name = "TUBELAYOUTS_NAME";
            tubeLayoutsIDColumn.HeaderText = "Расположение труб в решетке";
            tubeLayoutsIDColumn.DataPropertyName = "TUBE_LAYOUT_ID";
            tubeLayoutsIDColumn.DataSource = ds.Tables["TUBELAYOUTS"];
            tubeLayoutsIDColumn.DisplayMember = "TUBE_LAYOUT_NAME";
            tubeLayoutsIDColumn.ValueMember = "TUBE_LAYOUT_ID";
            tubeLayoutsIDColumn.FlatStyle = FlatStyle.Flat;
            // No drop-down button is drawn, so the cell reads as plain text.
            tubeLayoutsIDColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            tubeLayoutsIDColumn.Width = 100;
            tubeLayoutsIDColumn.Visible = true;
            this.ShellAndTubeDataGridView.AllowUserToOrderColumns = true;
            // Generated columns are matched by the field they are bound to; fields not listed keep
            // their generated header and width. The combo column is added after this loop, so the
            // TUBE_LAYOUT_ID case formats only the raw numeric column.
            foreach (DataGridViewColumn column in this.ShellAndTubeDataGridView.Columns)
            {
                switch (column.DataPropertyName)
                {
                    // The key is visible only when the debug setting is on.
                    case "SHELLANDTUBE_ID":
                        column.Width = 25;
                        column.Visible = ShowDebugInfoFlag;
                        column.HeaderText = "Идентификатор теплообменника";
                        break;
                    case "TYPE":
                        column.Width = 150;
                        column.HeaderText = "Тип теплообменника";
                        break;
                    case "HEAT_TRANSFER_AREA":
                        column.Width = 80;
                        column.HeaderText = "Поверхность теплообмена, кв.м.";
                        break;
                    case "TUBE_LENGTH":
                        column.HeaderText = "Длина труб, мм";
                        column.Width = 100;
                        break;
                    case "TUBE_DIAMETER":
                        column.HeaderText = "Наружный диаметр труб, мм";
                        column.Width = 100;
                        break;
                    case "SHELL_DIAMETER":
                        column.HeaderText = "Внутренний диаметр кожуха, мм";
                        column.Width = 100;
                        break;
                    case "WALL_THIСKNESS":
                        column.HeaderText = "Толщина стенки трубы, мм";
                        column.Width = 100;
                        column.DisplayIndex = 6;
                        break;
                    case "PASSES_NUMBER":
                        column.HeaderText = "Число ходов по трубам";
                        column.Width = 100;
                        break;
                    case "TUBE_FLOW_AREA":
                        column.HeaderText = "Площадь проходного сечения одного хода по трубам, кв.м.";
                        column.Width = 100;
                        break;
                    case "BAFFLE_FLOW_AREA":
                        column.HeaderText = "Площадь проходного сечения в вырезе перегородки, кв.м.";
                        column.Width = 100;
                        break;
                    case "INTERBAFFLE_FLOW_AREA":
                        column.HeaderText = "Площадь проходного сечения между перегородками, кв.м.";
                        column.Width = 100;
                        break;
                    // The raw ID is hidden unless debug info is on; users see the layout through
                    // the combo column instead.
                    case "TUBE_LAYOUT_ID":
                        column.Visible = ShowDebugInfoFlag;
                        column.HeaderText = "Расположение труб в трубной решетке";
                        column.Width = 100;
                        break;
                    // Always hidden here, and SetDataGridViewColumnVisible does not change it.
                    case "TUBE_NUMBER":
                        column.Visible = false;
                        column.HeaderText = "Количество труб в трубной решетке";
                        column.Width = 100;
                        break;
                    case "DONT_SHOW":
                        column.Width = 75;
                        column.HeaderText = "Не отображать?";
                        break;
                    case "TUBE_LAYERS_NUMBER":
                        column.HeaderText = "Максимальное число рядов труб";
                        column.Width = 100;
                        break;

                    default:
                        break;
                }
            }
            // All changes go through the dialogs, so typing into cells, the new-row line and
            // Delete-key removal are switched off.
            this.ShellAndTubeDataGridView.AllowUserToAddRows = false;
            this.ShellAndTubeDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ShellAndTubeDataGridView.ReadOnly = true;
            this.ShellAndTubeDataGridView.AllowUserToDeleteRows = false;
            // Added after the loop, so its header and width come only from the settings made
            // above.
            this.ShellAndTubeDataGridView.Columns.Add(tubeLayoutsIDColumn);
            // Columns are looked up by Name, which for generated columns equals the field name; if
            // the query stops returning one of these fields the lookup gives null and Load throws.
            // Indexes 0 to 15 place the combo column just before DONT_SHOW.
            this.ShellAndTubeDataGridView.Columns["SHELLANDTUBE_ID"].DisplayIndex = 0;
            this.ShellAndTubeDataGridView.Columns["TYPE"].DisplayIndex = 1;
            this.ShellAndTubeDataGridView.Columns["HEAT_TRANSFER_AREA"].DisplayIndex = 2;
            this.ShellAndTubeDataGridView.Columns["TUBE_LENGTH"].DisplayIndex = 3;
            this.ShellAndTubeDataGridView.Columns["TUBE_DIAMETER"].DisplayIndex = 4;
            this.ShellAndTubeDataGridView.Columns["SHELL_DIAMETER"].DisplayIndex = 5;
            this.ShellAndTubeDataGridView.Columns["WALL_THIСKNESS"].DisplayIndex = 6;
            this.ShellAndTubeDataGridView.Columns["PASSES_NUMBER"].DisplayIndex = 7;
            this.ShellAndTubeDataGridView.Columns["TUBE_FLOW_AREA"].DisplayIndex = 8;
            this.ShellAndTubeDataGridView.Columns["BAFFLE_FLOW_AREA"].DisplayIndex = 9;
            this.ShellAndTubeDataGridView.Columns["INTERBAFFLE_FLOW_AREA"].DisplayIndex = 10;
            this.ShellAndTubeDataGridView.Columns["TUBE_LAYOUT_ID"].DisplayIndex = 11;
            this.ShellAndTubeDataGridView.Columns["TUBE_LAYERS_NUMBER"].DisplayIndex = 12;
            this.ShellAndTubeDataGridView.Columns["TUBE_NUMBER"].DisplayIndex = 13;
            this.ShellAndTubeDataGridView.Columns["TUBELAYOUTS_NAME"].DisplayIndex = 14;
            this.ShellAndTubeDataGridView.Columns["DONT_SHOW"].DisplayIndex = 15;
            // The first real data load happens here, after all binding and formatting, so the grid
            // fills once with its final layout.
            RefreshRecords();
        }

        /// <summary>
        /// Обновление данных в таблице
        /// </summary>
        private void RefreshRecords()
        {
            // Clear discards every row, including any unsaved changes, before reloading from the
            // database.
            ds.Tables["SHELLANDTUBE"].Clear();
            // Suspending binding keeps the grid from reacting to each row while Fill adds them;
            // ResumeBinding then refreshes it once.
            ShellAndTubeBindingSource.SuspendBinding();
            daShellAndTube.Fill(ds, "SHELLANDTUBE");
            ShellAndTubeBindingSource.ResumeBinding();
        }

        /// <summary>
        /// Runs after the adapter sends each row's command. For inserts it reads the identity just
        /// generated and writes it into the row in place of the temporary key. SkipCurrentRow stops
        /// the adapter from processing that row further; the calling handler then calls
        /// AcceptChanges on the whole table.
        /// </summary>
        private void OnShellAndTubeRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
            if (e.StatementType == System.Data.StatementType.Insert)
            {
                // The identity value is tracked per connection, so this query must use the same
                // dbCon the adapter used for the INSERT, while Update still has it open.
                OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", dbCon);
                // The unboxing cast needs the scalar to be exactly an int; any other numeric type
                // throws here.
                e.Row["SHELLANDTUBE_ID"] = (int)cmd.ExecuteScalar();
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Установка свойств элементов BingingNavigator
        /// </summary>
        /// <param name="bn">Имя BindingNavigator</param>
        private void SetBindingNavigatorItemsProperties(BindingNavigator bn)
        {
            bn.MoveFirstItem.ToolTipText = "Первая запись";
            bn.MovePreviousItem.ToolTipText = "Предыдущая запись";
            bn.MoveNextItem.ToolTipText = "Следующая запись";
            bn.MoveLastItem.ToolTipText = "Последняя запись";
            bn.PositionItem.ToolTipText = "Текущая запись";
            bn.CountItem.ToolTipText = "Всего записей";
            // The navigator puts the row count in place of {0}, so a table of 12 rows shows "из
            // 12".
            bn.CountItemFormat = "из {0}";
            foreach (ToolStripItem item in bn.Items)
            {
                // Items are matched by their English designer Text, so a button whose Text changes
                // keeps its designer tooltip.
                switch (item.Text)
                {
                    case "Add new":
                        item.ToolTipText = "Новая запись";
                        break;
                    case "Delete":
                        item.ToolTipText = "Удалить запись";
                        break;
                    case "Edit":
                        item.ToolTipText = "Редактировать запись";
                        break;
                    case "Refresh":
                        item.ToolTipText = "Обновить записи";
                        break;
                    case "Add Standard Items":
                        item.ToolTipText = "Добавить стандартные зависимости";
                        break;
                    case "Interpolate":
                        item.ToolTipText = "Интерполировать значение";
                        break;
                }
            }
        }

        /// <summary>
        ///  Обновление записей в таблице
        /// </summary>
        private void bindingNavigatorRefreshItem_Click(object sender, System.EventArgs e)
        {
            // Reloads from the database, dropping any unsaved row changes.
            RefreshRecords();
        }

        /// <summary>
        ///  Удаление записей в таблице
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, System.EventArgs e)
        {
            // The navigator's DeleteItem is set to null in the designer, so this handler alone
            // removes rows, and only after the user confirms.
            if (MessageBox.Show("Текущая запись будет удалена!" +
                Environment.NewLine + "Вы уверены?", "Удаление текущей записи",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // RemoveCurrent marks the loaded row Deleted; it stays in the table until
                    // Update sends the DELETE and AcceptChanges drops it. With no rows,
                    // RemoveCurrent throws and the message is shown.
                    this.ShellAndTubeBindingSource.RemoveCurrent();
                    this.daShellAndTube.Update(ds, "SHELLANDTUBE");
                    ds.Tables["SHELLANDTUBE"].AcceptChanges();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ошибка удаления записи",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // RejectChanges restores the deleted row, so the grid shows it again when the
                    // database refuses the delete.
                    ds.Tables["SHELLANDTUBE"].RejectChanges();
                }
            }
        }

        /// <summary>
        ///  Редактирование записей в таблице
        /// </summary>
        private void bindingNavigatorEditItem_Click(object sender, System.EventArgs e)
        {
            // The dialog is created before the null check so the single Dispose at the end covers
            // both paths.
            ShellAndTubeDlgForm dlg = new ShellAndTubeDlgForm();
            // Current is null when the table has no rows; then nothing is edited.
            DataRowView row = (DataRowView)ShellAndTubeBindingSource.Current;
            if (row != null)
            {
                DataRow dataRow = row.Row;
                dlg.dbCon = dbCon;
                dlg.Text = "Редактирование характеристик теплообменника";
                // These casts need TYPE, TUBE_LAYOUT_ID and DONT_SHOW to hold values; the other
                // fields go through ToString, which turns DBNull into an empty string.
                dlg.TypeTextBox.Text = (String)dataRow["TYPE"];
                dlg.HeatTransferAreaTextBox.Text = dataRow["HEAT_TRANSFER_AREA"].ToString();
                dlg.TubeLengthTextBox.Text = dataRow["TUBE_LENGTH"].ToString();
                dlg.TubeDiameterTextBox.Text = dataRow["TUBE_DIAMETER"].ToString();
                dlg.ShellDiameterTextBox.Text = dataRow["SHELL_DIAMETER"].ToString();
                dlg.WallThiсknessTextBox.Text = dataRow["WALL_THIСKNESS"].ToString();
                dlg.PassesNumberTextBox.Text = dataRow["PASSES_NUMBER"].ToString();
                dlg.TubeFlowAreaTextBox.Text = dataRow["TUBE_FLOW_AREA"].ToString();
                dlg.BaffleFlowAreaTextBox.Text = dataRow["BAFFLE_FLOW_AREA"].ToString();
                dlg.InterbaffleFlowAreaTextBox.Text = dataRow["INTERBAFFLE_FLOW_AREA"].ToString();
                dlg.TubeNumberTextBox.Text = dataRow["TUBE_NUMBER"].ToString();
                dlg.TubeLayersNumberTextBox.Text = dataRow["TUBE_LAYERS_NUMBER"].ToString();
                dlg.SelectedTubeLayout = (int)dataRow["TUBE_LAYOUT_ID"];
                dlg.DontShowCheckBox.Checked = (bool)dataRow["DONT_SHOW"];

                // Only OK writes back. The dialog's strings are assigned to typed columns, where
                // the DataRow converts each one and throws on text it cannot convert.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        dataRow["TYPE"] = dlg.TypeTextBox.Text;
                        dataRow["HEAT_TRANSFER_AREA"] = dlg.HeatTransferAreaTextBox.Text;
                        dataRow["TUBE_LENGTH"] = dlg.TubeLengthTextBox.Text;
                        dataRow["TUBE_DIAMETER"] = dlg.TubeDiameterTextBox.Text;
                        dataRow["SHELL_DIAMETER"] = dlg.ShellDiameterTextBox.Text;
                        dataRow["WALL_THIСKNESS"] = dlg.WallThiсknessTextBox.Text;
                        dataRow["PASSES_NUMBER"] = dlg.PassesNumberTextBox.Text;
                        dataRow["TUBE_FLOW_AREA"] = dlg.TubeFlowAreaTextBox.Text;
                        dataRow["BAFFLE_FLOW_AREA"] = dlg.BaffleFlowAreaTextBox.Text;
                        dataRow["INTERBAFFLE_FLOW_AREA"] = dlg.InterbaffleFlowAreaTextBox.Text;
                        dataRow["TUBE_NUMBER"] = dlg.TubeNumberTextBox.Text;
                        dataRow["TUBE_LAYERS_NUMBER"] = dlg.TubeLayersNumberTextBox.Text;
                        dataRow["TUBE_LAYOUT_ID"] = dlg.TubeLayoutComboBox.SelectedValue;
                        dataRow["DONT_SHOW"] = dlg.DontShowCheckBox.Checked;
                        // EndEdit commits any edit the binding source holds open on the row, so
                        // the UPDATE statement sees the new values.
                        ShellAndTubeBindingSource.EndEdit();
                        daShellAndTube.Update(ds, "SHELLANDTUBE");
                        // After a successful Update the table has no pending changes, which is
                        // what lets RejectChanges in the catch block undo only this edit.
                        ds.Tables["SHELLANDTUBE"].AcceptChanges();
                    } catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка изменения записи",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ds.Tables["SHELLANDTUBE"].RejectChanges();
                    }
                } else
                {
                    // CancelEdit drops any edit the binding source still holds; the row itself was
                    // not changed on this path.
                    ShellAndTubeBindingSource.CancelEdit();
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        ///  Добавление записей в таблице
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, System.EventArgs e)
        {
            ShellAndTubeDlgForm dlg = new ShellAndTubeDlgForm();
            dlg.Text = "Добавление характеристик нового теплообменника";
            // The current row, if any, serves only to prefill the dialog; the record saved is
            // always a fresh row. With an empty table the dialog opens with its own defaults.
            DataRowView row = (DataRowView)ShellAndTubeBindingSource.Current;
            if (row != null)
            {
                DataRow dataRow = row.Row;
                dlg.dbCon = dbCon;
                dlg.TypeTextBox.Text = (String)dataRow["TYPE"];
                dlg.HeatTransferAreaTextBox.Text = dataRow["HEAT_TRANSFER_AREA"].ToString();
                dlg.TubeLengthTextBox.Text = dataRow["TUBE_LENGTH"].ToString();
                dlg.TubeDiameterTextBox.Text = dataRow["TUBE_DIAMETER"].ToString();
                dlg.ShellDiameterTextBox.Text = dataRow["SHELL_DIAMETER"].ToString();
                dlg.WallThiсknessTextBox.Text = dataRow["WALL_THIСKNESS"].ToString();
                dlg.PassesNumberTextBox.Text = dataRow["PASSES_NUMBER"].ToString();
                dlg.TubeFlowAreaTextBox.Text = dataRow["TUBE_FLOW_AREA"].ToString();
                dlg.BaffleFlowAreaTextBox.Text = dataRow["BAFFLE_FLOW_AREA"].ToString();
                dlg.InterbaffleFlowAreaTextBox.Text = dataRow["INTERBAFFLE_FLOW_AREA"].ToString();
                dlg.TubeNumberTextBox.Text = dataRow["TUBE_NUMBER"].ToString();
                dlg.TubeLayersNumberTextBox.Text = dataRow["TUBE_LAYERS_NUMBER"].ToString();
                dlg.SelectedTubeLayout = (int)dataRow["TUBE_LAYOUT_ID"];
                dlg.DontShowCheckBox.Checked = (bool)dataRow["DONT_SHOW"];
            }
            // The same dialog reopens after each OK with the values just entered still in its
            // fields, so several similar records can be added until Cancel; a failed add also
            // reopens it so the input can be corrected.
            while (dlg.ShowDialog() == DialogResult.OK)
            {
                // NewRow draws the next temporary key but stays detached until Rows.Add, so a
                // conversion error in the assignments leaves the table unchanged.
                DataRow dr = ds.Tables["SHELLANDTUBE"].NewRow();
                try
                {
                    dr["TYPE"] = dlg.TypeTextBox.Text;
                    dr["HEAT_TRANSFER_AREA"] = dlg.HeatTransferAreaTextBox.Text;
                    dr["TUBE_LENGTH"] = dlg.TubeLengthTextBox.Text;
                    dr["TUBE_DIAMETER"] = dlg.TubeDiameterTextBox.Text;
                    dr["SHELL_DIAMETER"] = dlg.ShellDiameterTextBox.Text;
                    dr["WALL_THIСKNESS"] = dlg.WallThiсknessTextBox.Text;
                    dr["PASSES_NUMBER"] = dlg.PassesNumberTextBox.Text;
                    dr["TUBE_FLOW_AREA"] = dlg.TubeFlowAreaTextBox.Text;
                    dr["BAFFLE_FLOW_AREA"] = dlg.BaffleFlowAreaTextBox.Text;
                    dr["INTERBAFFLE_FLOW_AREA"] = dlg.InterbaffleFlowAreaTextBox.Text;
                    dr["TUBE_NUMBER"] = dlg.TubeNumberTextBox.Text;
                    dr["TUBE_LAYERS_NUMBER"] = dlg.TubeLayersNumberTextBox.Text;
                    dr["TUBE_LAYOUT_ID"] = dlg.TubeLayoutComboBox.SelectedValue;
                    dr["DONT_SHOW"] = dlg.DontShowCheckBox.Checked;
                    ds.Tables["SHELLANDTUBE"].Rows.Add(dr);
                    // Update sends the INSERT; OnShellAndTubeRowUpdated then puts the database
                    // identity into dr, which the Find below relies on.
                    daShellAndTube.Update(ds, "SHELLANDTUBE");
                    ds.Tables["SHELLANDTUBE"].AcceptChanges();
                    // Find needs a property descriptor from the list the binding source exposes;
                    // it returns -1 when no row matches, and the position is then left as is.
                    PropertyDescriptorCollection pdc = ShellAndTubeBindingSource.CurrencyManager.GetItemProperties();
                    int newRowIndex = ShellAndTubeBindingSource.Find(pdc["SHELLANDTUBE_ID"], dr["SHELLANDTUBE_ID"]);
                    if (newRowIndex >= 0)
                    {
                        // The new row sits at the end of the list rather than in query order until
                        // the next refresh reloads it sorted.
                        this.ShellAndTubeBindingSource.Position = newRowIndex;
                    }
                } catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ошибка добавления записи",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // RejectChanges removes a row still in Added state, so a failed insert leaves
                    // nothing behind in the table.
                    ds.Tables["SHELLANDTUBE"].RejectChanges();
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Установка видимости столбцов в объектах DataGridView
        /// </summary>
        public void SetDataGridViewColumnVisible()
        {
            bool ShowDebugInfoFlag = HeatExchange.Properties.Settings.Default.ShowDebugInfoFlag;
            foreach (DataGridViewColumn column in this.ShellAndTubeDataGridView.Columns)
            {
                switch (column.Name)
                {
                    case "SHELLANDTUBE_ID":
                    case "TUBE_LAYOUT_ID":
                        column.Visible = ShowDebugInfoFlag;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
