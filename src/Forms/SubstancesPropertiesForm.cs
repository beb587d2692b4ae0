/*
 * Keeps a three-level reference of substances, the tabular dependencies of each substance, and the
 * X/Y points of each dependency, shown in three read-only grids side by side, each with its own
 * binding navigator. The Load handler builds a DataSet and reads each editable table's schema from
 * an empty select. It derives insert, update and delete commands with a command builder, then
 * switches each adapter to an ordered full select that RefreshRecords uses to reload. The
 * dependency and point grids follow the current row above them through filters set in
 * RefilterDetails. Every change goes through a modal dialog: the handler edits a DataRow, sends
 * the table through its adapter, then accepts the change, or rejects it if anything throws. An
 * inserted row gets its database key back from the adapter's RowUpdated handler before the table
 * is accepted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.ComponentModel;
 
namespace HeatExchange.Forms
{
	/// <summary>
	/// Описывает функциональность формы "Свойства веществ, материалов и сред"
	/// </summary>
	public class SubstancesPropertiesForm : System.Windows.Forms.Form
    {
        // ADO.NET - добавление, обновление, удаление, выборка
        private OleDbConnection dbCon;  //Соедининение с БД
        /// <summary>
        /// Holds SUBSTANCES, TABULATIONS and TABULATIONDATA for editing, plus the SUBSTANCESTYPES
        /// and CHARACTERISTICSNAMES lookups that feed the combo columns. It is created in the Load
        /// handler, so every method that touches it depends on Load having run first.
        /// </summary>
        private DataSet ds; //Промежуточное хранилище данных

        // Адаптеры данных, по одному на каждую таблицу в DataSet.
        // Каждый адаптер данных имеет набор из четырех свойств для хранения команд,
        // выполняемых при запросах на вставку (InsertCommand), обновление
        // (UpdateCommand), удаление (DeleteCommand) и выборку данных (SelectCommand).

        private OleDbDataAdapter daSubstances;      //ОледбАдаптер для таблицы характеристик (свойств) веществ, материалов, сред.
        /// <summary>
        /// Sends TABULATIONS changes to the database; OnTabulationsRowUpdated writes the new
        /// TABULATION_ID into each inserted row.
        /// </summary>
        private OleDbDataAdapter daTabulations;     //Адаптер для таблицы табличных зависимостей
        /// <summary>
        /// Sends TABULATIONDATA changes to the database; OnTabulationdataRowUpdated writes the new
        /// TABULATION_DATA_ID into each inserted row.
        /// </summary>
        private OleDbDataAdapter daTabulationdata;  //Адаптер для таблицы значений характеристики табличной зависимости
        /// <summary>
        /// Only fills the SUBSTANCESTYPES lookup, once, on Load; it never gets insert, update or
        /// delete commands.
        /// </summary>
        private OleDbDataAdapter daSubstancesTypes; //Адаптер для таблицы типов веществ\материалов\сред
        /// <summary>
        /// Fills CHARACTERISTICSNAMES, the characteristic names with units that the abscissa and
        /// ordinate combo columns show in place of raw ids.
        /// </summary>
        private OleDbDataAdapter daTabulationShortNames;    //Адаптер для таблицы названий характеристик
        /// <summary>
        /// Reassigned once per editable adapter on Load; each instance builds its commands from the
        /// SelectCommand its adapter holds at that moment.
        /// </summary>
        private OleDbCommandBuilder bldrCommandBuilder; //Конструктор командных строк для DbAdapter-ов.

        // Для выборки данных в DataSet используем объекты OleDbCommand
        private OleDbCommand[] SubstancesSelectCmd = new OleDbCommand[2]; //Запросы для адаптера daSubstances
        /// <summary>
        /// Slot 0 holds the empty schema query, slot 1 the ordered full query that stays on the
        /// adapter for reloads.
        /// </summary>
        private OleDbCommand[] TabulationsSelectCmd = new OleDbCommand[3]; //Запросы для адаптера daTabulations
        /// <summary>
        /// Same layout as TabulationsSelectCmd: slot 0 is the empty schema query, slot 1 the full
        /// query ordered by X.
        /// </summary>
        private OleDbCommand[] TabulationsDataSelectCmd = new OleDbCommand[3];  //Запросы для адаптера daTabulationsdata

        /// <summary>
        /// Owns the binding navigators and binding sources created with it in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // визуальные элементы управления       
        private TableLayoutPanel tableLayoutPanel1; //Панель размещения всех элементов окна
        private DataGridView SubstancesDataGridView;    //Таблица свойств вещества
        private DataGridView TabulationsDataGridView;   //Таблица табличных зависимостей
        private DataGridView TabulationdataDataGridView;    //Таблица значений характеристики из зависимости
        private System.Windows.Forms.BindingSource SubstancesBindingSource; //Источник данных для таблицы веществ
        private System.Windows.Forms.BindingSource TabulationsBindingSource;   //Источник данных для таблицы зависимостей
        private System.Windows.Forms.BindingSource TabulationdataBindingSource; //Источник данных для таблицы значений
        private System.Windows.Forms.BindingNavigator SubstancesBindingNavigator;  //Навигатор для таблицы веществ
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;   //Кнопка добавления новой записи
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;  //Надпись - количество записей
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;   //Кнопка удаления записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;  //Кнопка перехода на первую запись
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;  //Кнопка перехода на предыдущую запись
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;  //Поле ввода номера текущей записи
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;  //Кнопка перехода на следующую запись
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;  //Кнопка перехода на последнюю запись
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton bindingNavigatorEditItem;  //Кнопка редактирования записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorRefreshItem;   //Кнопка обновления записи
        private System.Windows.Forms.BindingNavigator TabulationsBindingNavigator;  //Навигатор для таблицы зависимостей
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem1; //Надпись - количество записей
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem1;  //Кнопка перехода на первую запись
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem1;  //Кнопка перехода на предыдущую запись
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator3;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem1;  //Поле ввода номера текущей записи
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator4;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem1;  //Кнопка перехода на следующую запись
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem1;  //Кнопка перехода на последнюю запись
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator5;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem1;   //Кнопка добавления новой записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem1;   //Кнопка удаления записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorEditItem1;  //Кнопка редактирования записи
        private System.Windows.Forms.ToolStripButton BindingNavigatorRefreshItem1;   //Кнопка обновления записи
        private System.Windows.Forms.BindingNavigator TabulationdataBindingNavigator;   //Навигатор для таблицы значений 
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem2;   //Кнопка добавления новой записи
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem2;  //Надпись - количество записей
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem2;   //Кнопка удаления записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem2;  //Кнопка перехода на первую запись
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem2;  //Кнопка перехода на предыдущую запись
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator6;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem2;  //Поле ввода номера текущей записи
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator7;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem2;  //Кнопка перехода на следующую запись
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem2;  //Кнопка перехода на последнюю запись
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator8;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton bindingNavigatorEditItem2;  //Кнопка редактирования записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorRefreshItem2;   //Кнопка обновления записи
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddStandardItem;  //Кнопка добавления записи из списка стандартных характеристик
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;  //Разделитель кнопок панели
        private System.Windows.Forms.ToolStripButton InterpolateToolStripButton; //Кнопка вызова формы интерполяции значений
        private System.Windows.Forms.ToolStripButton bindingNavigatorSendToExcelItem; //Кнопка вывода текущей таблицы в MS Excel

        /// <summary>
        /// Простейший конструктор формы
        /// </summary>
		public SubstancesPropertiesForm()
		{
			// Only creates and wires the controls; InitializeComponent subscribes the Load
			// handler, so the DataSet, adapters, relations and data are set up when the form
			// loads, not here.
			InitializeComponent();
		}

        /// <summary>
        /// Обновляет выбранные записи в Dataset-е
        /// </summary>
        /// <param name="strTblName"></param>
        private void RefreshRecords(string strTblName)
        {
            // A name matching no case leaves the DataSet untouched. Each case clears child tables
            // before parents, because clearing a parent that still has related rows conflicts with
            // the foreign key constraints added on Load. It fills parents before children, so the
            // child rows loaded next find their parents.
            switch (strTblName)
            {
                // Reloads all three editable tables; called at the end of Load and by the
                // substances Refresh button. The lookup tables are not reloaded here.
                case "SUBSTANCES":
                    // Remove current contents of the Dataset table
                    // and refill the table with the data in the
                    // database. 
                    ds.Tables["TABULATIONDATA"].Clear();
                    // Dependencies are cleared after their data points and before substances, so
                    // no table is emptied while rows of a child table still point at it.
                    ds.Tables["TABULATIONS"].Clear();
                    ds.Tables["SUBSTANCES"].Clear();
                    // Binding is suspended from the clear until every fill has finished, then
                    // resumed parent first, so the grids and navigators pick up the reloaded rows
                    // together.
                    TabulationdataBindingSource.SuspendBinding();
                    TabulationsBindingSource.SuspendBinding();
                    SubstancesBindingSource.SuspendBinding();
                    // The adapter now holds the ordered full select set on Load, not the empty
                    // schema query.
                    daSubstances.Fill(ds, "SUBSTANCES");
                    daTabulations.Fill(ds, "TABULATIONS");
                    daTabulationdata.Fill(ds, "TABULATIONDATA");
                    SubstancesBindingSource.ResumeBinding();
                    TabulationsBindingSource.ResumeBinding();
                    TabulationdataBindingSource.ResumeBinding();
                    break;
                // Keeps SUBSTANCES as it is and reloads dependencies and their points; used by the
                // dependencies Refresh button. The point table has to be reloaded too, because it
                // was cleared to allow clearing its parent table.
                case "TABULATIONS":
                    // Remove current contents of the Dataset table
                    // and refill the table with the data in the
                    // database. 
                    ds.Tables["TABULATIONDATA"].Clear();
                    ds.Tables["TABULATIONS"].Clear();
                    TabulationdataBindingSource.SuspendBinding();
                    TabulationsBindingSource.SuspendBinding();
                    // Fills all dependencies of all substances; the grid narrows them to the
                    // current substance by filter.
                    daTabulations.Fill(ds, "TABULATIONS");
                    daTabulationdata.Fill(ds, "TABULATIONDATA");
                    TabulationsBindingSource.ResumeBinding();
                    TabulationdataBindingSource.ResumeBinding();
                    break;
                // The select has no filter, so data points of every dependency are fetched. The
                // grid shows those of the current dependency through its filter.
                case "TABULATIONDATA":
                    // Remove current contents of the Dataset table
                    // and refill the table with the data in the
                    // database. 
                    ds.Tables["TABULATIONDATA"].Clear();
                    // Only the point table is suspended here, because the two tables above it keep
                    // their rows.
                    TabulationdataBindingSource.SuspendBinding();
                    daTabulationdata.Fill(ds, "TABULATIONDATA");
                    TabulationdataBindingSource.ResumeBinding();
                    break;
            }
        }

        /// <summary>
        /// Устанавливает видимость определенных столбцов DataGridView в соответствии с настройками
        /// </summary>
        public void SetDataGridViewColumnVisible()
        {
            //Определяем видимость в зависомости от флага
            bool bVisible = Properties.Settings.Default.ShowDebugInfoFlag;

            // Reapplies the ShowDebugInfoFlag setting to the key columns of all three grids. Only
            // Visible changes; widths, headers and display order set on Load stay as they are.
            foreach (DataGridViewColumn col in SubstancesDataGridView.Columns)
            {
                // The substances grid is matched by Name: its generated columns carry the
                // DataTable column names, and the SUBSTANCE_TYPE_NAME combo column matches no
                // case, so it stays shown.
                switch (col.Name)
                {
                    case "SUBSTANCE_ID":
                    case "SUBSTANCE_TYPE_ID":
                        // The same flag is read on Load, so calling this after the setting changes
                        // gives the grids the look a fresh Load would.
                        col.Visible = bVisible;
                        break;
                }
            }
            foreach (DataGridViewColumn col in TabulationsDataGridView.Columns)
            {
                // Matching by Name hides only the generated id columns. The combo columns named
                // ABSCISSANAME and ORDINATENAME also bind ABSCISSA_ID and ORDINATE_ID but match no
                // case here, so the readable names stay shown.
                switch (col.Name)
                {
                    case "SUBSTANCE_ID":
                    case "TABULATION_ID":
                    case "ABSCISSA_ID":
                    case "ORDINATE_ID":
                        col.Visible = bVisible;
                        break;
                }
            }
            foreach (DataGridViewColumn col in TabulationdataDataGridView.Columns)
            {
                // This grid has no combo columns, so matching by DataPropertyName hits exactly the
                // generated id columns.
                switch (col.DataPropertyName)
                {
                    case "TABULATION_DATA_ID":
                    case "TABULATION_ID":
                        col.Visible = bVisible;
                        break;
                }
            }
        }

        /// <summary>
        /// Инициализирует компонент формы. Создает навигатор данных, источники (bindings), View-вки для элементов. 
        /// </summary>
        private void SubstancesPropertiesForm_Load(object sender, EventArgs e)
        {
            // расширяем окно програмы на ВЕСЬ экран
            this.WindowState = FormWindowState.Maximized;

            //Определяем видимость в зависомости от флага
            bool bVisible = Properties.Settings.Default.ShowDebugInfoFlag;

            // Задаем заголовок окна
            Text = "Теплофизические характеристики веществ";

            // Построитель строк запросов
            StringBuilder sb = new StringBuilder();

            // 1. Создаем экземпляр DataSet
            ds = new DataSet("SubstanceProperties");

            // 2. Создаем адаптеры для работы с базой данных
            daSubstances = new OleDbDataAdapter();			  // Создаем адаптер для таблицы веществ
            // The two lookup adapters only ever get a SelectCommand; the three editable ones also
            // get commands built from their schema further down.
            daSubstancesTypes = new OleDbDataAdapter();       //адаптер для типов веществ
            daTabulationShortNames = new OleDbDataAdapter();  //адаптер для наименований характеристик
            daTabulations = new OleDbDataAdapter();
            daTabulationdata = new OleDbDataAdapter();

            // One connection serves every adapter and the identity queries. It is not opened here,
            // because Fill and Update open a closed connection for the call and close it again.
            dbCon = MyUtils.DbConnection;

            // The handlers are attached before any Update can run, so every inserted row gets its
            // database key; each handler acts on inserts only.
            daSubstances.RowUpdated += new OleDbRowUpdatedEventHandler(OnSubstancesRowUpdated);
            daTabulations.RowUpdated += new OleDbRowUpdatedEventHandler(OnTabulationsRowUpdated);
            daTabulationdata.RowUpdated += new OleDbRowUpdatedEventHandler(OnTabulationdataRowUpdated);


            //Заполнение файла ADO.NET необходимой информацией
            // 3. Заполняем DataSet таблицами из базы данных
            daSubstancesTypes.SelectCommand = new OleDbCommand("SELECT * FROM SUBSTANCESTYPES;", dbCon);
            // The substance types are loaded once and RefreshRecords does not reload them; they
            // feed the type combo column of the substances grid.
            daSubstancesTypes.Fill(ds, "SUBSTANCESTYPES");

            //Для получения названий характеристик вместе с единицами измерения
            sb.Remove(0, sb.Length);
            // In this Access SQL, the ! operator picks a field of a table and & joins text. For a
            // characteristic with short name T and base unit K, BASENAME reads "T, [K]"; MISCNAME
            // is built the same way from the second unit.
            sb.Append(@"SELECT CHARACTERISTICS.CHARACTERISTIC_ID, [CHARACTERISTICS]![SHORT_NAME] & ', [' & [UNITS]![UNIT_NAME] & ']' AS BASENAME, [CHARACTERISTICS]![SHORT_NAME] & ', [' & [UNITS_1]![UNIT_NAME] & ']' AS MISCNAME ");
            // The inner join on the base unit drops characteristics with no matching base unit.
            // The left join keeps characteristics that have no second unit.
            sb.Append(@"FROM UNITS INNER JOIN (CHARACTERISTICS LEFT JOIN UNITS AS UNITS_1 ON CHARACTERISTICS.MISC_UNIT_ID = UNITS_1.UNIT_ID) ON UNITS.UNIT_ID = CHARACTERISTICS.BASE_UNIT_ID ");
            // Characteristics flagged DONT_SHOW are left out of the lookup, so the combo columns
            // have no name for them.
            sb.Append(@"WHERE (CHARACTERISTICS.DONT_SHOW=False) ");
            // Sorting by short name gives the lookup rows in alphabetical order.
            sb.Append(@"ORDER BY CHARACTERISTICS.SHORT_NAME; ");
            daTabulationShortNames.SelectCommand = new OleDbCommand(sb.ToString(), dbCon);
            // CHARACTERISTICSNAMES exists only as a DataSet table name; both combo columns of the
            // dependencies grid bind to it under that name.
            daTabulationShortNames.Fill(ds, "CHARACTERISTICSNAMES");

            // 4. Создаем по одной SQL-команде SELECT для каждого адаптера da
            SubstancesSelectCmd[0] = new OleDbCommand("SELECT * FROM SUBSTANCES WHERE 0=1;", dbCon);
            // WHERE 0=1 returns no rows but gives Fill the column schema, so SUBSTANCES exists
            // empty and the command builder can read its columns.
            daSubstances.SelectCommand = SubstancesSelectCmd[0];
            // 5. Заполняем таблицу из бд, так что мы сможем ее редактировать
            daSubstances.Fill(ds, "SUBSTANCES");

            // The builder reads the adapter's current SelectCommand, which is still the schema
            // query, and derives parameterised INSERT, DELETE and UPDATE for SUBSTANCES. UPDATE
            // and DELETE can be built only if that select exposes a key column.
            bldrCommandBuilder = new OleDbCommandBuilder(daSubstances);
            daSubstances.InsertCommand = bldrCommandBuilder.GetInsertCommand();
            // Both lets output parameters and a first returned row of each command flow back into
            // the DataRow. The new key itself is set by the RowUpdated handler.
            daSubstances.InsertCommand.UpdatedRowSource = UpdateRowSource.Both;
            daSubstances.DeleteCommand = bldrCommandBuilder.GetDeleteCommand();
            daSubstances.DeleteCommand.UpdatedRowSource = UpdateRowSource.Both;
            daSubstances.UpdateCommand = bldrCommandBuilder.GetUpdateCommand();
            daSubstances.UpdateCommand.UpdatedRowSource = UpdateRowSource.Both;
            // The ordered full select replaces the schema query only after the commands exist.
            // RefreshRecords fills through it, ordering substances by type id, then by name.
            SubstancesSelectCmd[1] = new OleDbCommand("SELECT * FROM SUBSTANCES ORDER BY SUBSTANCE_TYPE_ID, SUBSTANCE_NAME;", dbCon);
            daSubstances.SelectCommand = SubstancesSelectCmd[1];

            //----------------------------------------------------------

            sb.Remove(0, sb.Length);
            // Same order of steps as for SUBSTANCES: empty schema select, fill, build commands,
            // then switch to the full select.
            sb.Append("SELECT * FROM TABULATIONS WHERE 0=1;");
            TabulationsSelectCmd[0] = new OleDbCommand(sb.ToString(), dbCon);
            daTabulations.SelectCommand = TabulationsSelectCmd[0];
            daTabulations.Fill(ds, "TABULATIONS");

            // A new builder is bound to daTabulations; the commands already built for daSubstances
            // stay assigned to that adapter.
            bldrCommandBuilder = new OleDbCommandBuilder(daTabulations);
            daTabulations.InsertCommand = bldrCommandBuilder.GetInsertCommand();
            daTabulations.InsertCommand.UpdatedRowSource = UpdateRowSource.Both;
            daTabulations.DeleteCommand = bldrCommandBuilder.GetDeleteCommand();
            daTabulations.DeleteCommand.UpdatedRowSource = UpdateRowSource.Both;
            daTabulations.UpdateCommand = bldrCommandBuilder.GetUpdateCommand();
            daTabulations.UpdateCommand.UpdatedRowSource = UpdateRowSource.Both;

            sb.Remove(0, sb.Length);
            sb.Append(@"SELECT * ");
            // Fetches dependencies of every substance, ordered by name; the grid narrows them by
            // filter in RefilterDetails.
            sb.Append(@"FROM TABULATIONS ORDER BY TABULATIONS.TABULATION_NAME;");
            TabulationsSelectCmd[1] = new OleDbCommand(sb.ToString(), dbCon);
            daTabulations.SelectCommand = TabulationsSelectCmd[1];

            //----------------------------------------------------------
            sb.Remove(0, sb.Length);
            sb.Append(@"SELECT * ");
            sb.Append(@"FROM TABULATIONDATA ");
            // The empty select again supplies only the TABULATIONDATA schema, with no rows.
            sb.Append(@"WHERE 0=1;");

            TabulationsDataSelectCmd[0] = new OleDbCommand(sb.ToString(), dbCon);
            daTabulationdata.SelectCommand = TabulationsDataSelectCmd[0];
            daTabulationdata.Fill(ds, "TABULATIONDATA");

            // A third builder, this time for the point table; its commands come from the empty
            // schema query above.
            bldrCommandBuilder = new OleDbCommandBuilder(daTabulationdata);
            daTabulationdata.InsertCommand = bldrCommandBuilder.GetInsertCommand();
            daTabulationdata.InsertCommand.UpdatedRowSource = UpdateRowSource.Both;
            daTabulationdata.UpdateCommand = bldrCommandBuilder.GetUpdateCommand();
            daTabulationdata.UpdateCommand.UpdatedRowSource = UpdateRowSource.Both;
            daTabulationdata.DeleteCommand = bldrCommandBuilder.GetDeleteCommand();
            daTabulationdata.DeleteCommand.UpdatedRowSource = UpdateRowSource.Both;

            sb.Remove(0, sb.Length);
            sb.Append(@"SELECT * ");
            sb.Append(@"FROM TABULATIONDATA ");
            // Points are ordered by X, so each dependency's rows come in ascending X after a
            // reload; rows added later are appended to the table.
            sb.Append(@"ORDER BY TABULATIONDATA.TABULATION_DATA_X;");
            TabulationsDataSelectCmd[1] = new OleDbCommand(sb.ToString(), dbCon);
            daTabulationdata.SelectCommand = TabulationsDataSelectCmd[1];


            // 5. Создаем отношения между таблицами
            ds.Relations.Add("FK_SUBSTANCES_TABULATIONS",
                ds.Tables["SUBSTANCES"].Columns["SUBSTANCE_ID"],
                ds.Tables["TABULATIONS"].Columns["SUBSTANCE_ID"]);

            // Adding the relation also adds a foreign key constraint on TABULATIONS.SUBSTANCE_ID;
            // the constraint's rules are set here.
            ForeignKeyConstraint fkc =
                (ForeignKeyConstraint)ds.Relations
                   ["FK_SUBSTANCES_TABULATIONS"].ChildKeyConstraint;
            // With Rule.None, deleting a substance in the DataSet does nothing to its
            // dependencies. The enforced constraint then makes the delete throw while any
            // dependency of it is loaded, which the delete handler catches and reports.
            fkc.DeleteRule = Rule.None;
            // Cascade copies a changed SUBSTANCE_ID into the related dependency rows, for example
            // when OnSubstancesRowUpdated replaces a temporary key with the database key.
            fkc.UpdateRule = Rule.Cascade;
            // AcceptChanges and RejectChanges on a substance row also act on its related
            // dependency rows.
            fkc.AcceptRejectRule = AcceptRejectRule.Cascade;

            // Make it an autoincrement field.
            ds.Tables["SUBSTANCES"].Columns["SUBSTANCE_ID"].AutoIncrement = true;
            // Seed 0 and step -1 give locally added rows the keys 0, -1, -2 and so on, until the
            // insert writes the database key back.
            ds.Tables["SUBSTANCES"].Columns["SUBSTANCE_ID"].AutoIncrementSeed = 0;
            ds.Tables["SUBSTANCES"].Columns["SUBSTANCE_ID"].AutoIncrementStep = -1;
            // Unique makes a second row with the same key fail in the DataSet itself, before
            // anything reaches the database.
            ds.Tables["SUBSTANCES"].Columns["SUBSTANCE_ID"].Unique = true;

            // 6. Create relations between the tables
            ds.Relations.Add("FK_TABULATIONS_TABULATIONS_DATA",
                ds.Tables["TABULATIONS"].Columns["TABULATION_ID"],
                ds.Tables["TABULATIONDATA"].Columns["TABULATION_ID"]);

            // The same kind of constraint, now between a dependency and its data points.
            fkc = (ForeignKeyConstraint)ds.Relations
                    ["FK_TABULATIONS_TABULATIONS_DATA"].ChildKeyConstraint;
            // A TABULATION_ID written back after an insert is copied into that dependency's point
            // rows.
            fkc.UpdateRule = Rule.Cascade;
            fkc.AcceptRejectRule = AcceptRejectRule.Cascade;
            /*Выбираем, УДАЛЯТЬ все значения характеристики при удалении 
            связанной характеристики (Cascade) или НИЧЕГО не делать (None)*/
            fkc.DeleteRule = Rule.None;

            // Make it an autoincrement field.
            ds.Tables["TABULATIONS"].Columns["TABULATION_ID"].AutoIncrement = true;
            // Temporary dependency keys also count down from 0 until the database key arrives.
            ds.Tables["TABULATIONS"].Columns["TABULATION_ID"].AutoIncrementSeed = 0;
            ds.Tables["TABULATIONS"].Columns["TABULATION_ID"].AutoIncrementStep = -1;
            ds.Tables["TABULATIONS"].Columns["TABULATION_ID"].Unique = true;

            // Сочетание вещества, определяющей и зависимой характеристик должно быть уникальным
            DataColumn[] andCols = new DataColumn[3];
            // Example: a second dependency of substance 7 with the same abscissa and ordinate ids
            // throws a ConstraintException at Rows.Add, which the add handlers catch and report.
            // The same pair for a different substance is allowed.
            andCols[0] = ds.Tables["TABULATIONS"].Columns["SUBSTANCE_ID"];
            andCols[1] = ds.Tables["TABULATIONS"].Columns["ABSCISSA_ID"];
            andCols[2] = ds.Tables["TABULATIONS"].Columns["ORDINATE_ID"];
            ds.Tables["TABULATIONS"].Constraints.Add(new UniqueConstraint(andCols));

            /*It is important to know that the relations you create using 
                the Relations collection are not the same as the relations 
                or constraints created in the database. These relations 
                only exist within the lifetime of the DataSet object.*/

            ds.Tables["TABULATIONDATA"].Columns["TABULATION_DATA_ID"].AutoIncrement = true;
            // Temporary point keys count down from 0, as for the other two tables.
            ds.Tables["TABULATIONDATA"].Columns["TABULATION_DATA_ID"].AutoIncrementSeed = 0;
            ds.Tables["TABULATIONDATA"].Columns["TABULATION_DATA_ID"].AutoIncrementStep = -1;
            ds.Tables["TABULATIONDATA"].Columns["TABULATION_DATA_ID"].Unique = true;
            DataColumn[] ac = new DataColumn[3];
            ac[0] = ds.Tables["TABULATIONDATA"].Columns["TABULATION_ID"];
            // Two points of one dependency may share X if their Y differs; only an identical
            // triple of dependency, X and Y is rejected.
            ac[1] = ds.Tables["TABULATIONDATA"].Columns["TABULATION_DATA_X"];
            ac[2] = ds.Tables["TABULATIONDATA"].Columns["TABULATION_DATA_Y"];
            ds.Tables["TABULATIONDATA"].Constraints.Add(new UniqueConstraint(ac));

            // Устанавливаем свойства источников данных (bindings settings)
            SubstancesBindingSource.DataSource = ds;
            // SUBSTANCES is the master list; its CurrentChanged and ListChanged events drive
            // RefilterDetails.
            SubstancesBindingSource.DataMember = "SUBSTANCES";

            // Связывание данных   Это  действие  избыточно   и   может   отсутствовать    для   модели   Visual   Studio.
            SubstancesDataGridView.DataSource = SubstancesBindingSource;

            // The combo column stores SUBSTANCE_TYPE_ID in the row and shows the matching
            // SUBSTANCE_TYPE_NAME from the SUBSTANCESTYPES lookup.
            DataGridViewComboBoxColumn SubstancesTypeNameComboBoxColumn = new DataGridViewComboBoxColumn();
            SubstancesTypeNameComboBoxColumn.Name = "SUBSTANCE_TYPE_NAME";
            SubstancesTypeNameComboBoxColumn.HeaderText = "Назначение вещества";
            SubstancesTypeNameComboBoxColumn.DataPropertyName = "SUBSTANCE_TYPE_ID";
            SubstancesTypeNameComboBoxColumn.DataSource = ds.Tables["SUBSTANCESTYPES"];
            SubstancesTypeNameComboBoxColumn.DisplayMember = "SUBSTANCE_TYPE_NAME";
            SubstancesTypeNameComboBoxColumn.ValueMember = "SUBSTANCE_TYPE_ID";
            SubstancesTypeNameComboBoxColumn.FlatStyle = FlatStyle.Flat;
            // With DisplayStyle Nothing no drop-down button is drawn, so the cell looks like plain
            // text in the read-only grid.
            SubstancesTypeNameComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            SubstancesTypeNameComboBoxColumn.Width = 100;
            // Display index 4 puts it after the four generated columns, which the loop below
            // orders 0 to 3.
            SubstancesTypeNameComboBoxColumn.DisplayIndex = 4;
            SubstancesTypeNameComboBoxColumn.Visible = true;

            // The loop runs over the columns generated from SUBSTANCES before the combo column is
            // added. It sets widths, headers and order for those columns only, and shows the raw
            // id columns only when the debug flag is set.
            foreach (DataGridViewColumn col in SubstancesDataGridView.Columns)
            {
                switch (col.Name)
                {
                    case "SUBSTANCE_ID":
                        col.Width = 30;
                        col.DisplayIndex = 0;
                        col.HeaderText = "Идентификатор";
                        col.Visible = bVisible;
                        break;
                    case "SUBSTANCE_NAME":
                        col.Width = 300;
                        col.HeaderText = "Наименование вещества";
                        col.DisplayIndex = 1;
                        break;
                    case "SUBSTANCE_TYPE_ID":
                        col.Width = 30;
                        col.HeaderText = "Тип вещества";
                        col.DisplayIndex = 2;
                        col.Visible = bVisible;
                        break;
                    case "DONT_SHOW":
                        col.Width = 75;
                        col.DisplayIndex = 3;
                        col.HeaderText = "Не отображать?";
                        break;
                }
            }
            // Added after the loop, so none of the cases above touch it.
            SubstancesDataGridView.Columns.Add(SubstancesTypeNameComboBoxColumn);

            //Запрещаем добавлять и удалять строки и редактировать таблицу напрямую
            SubstancesDataGridView.AllowUserToAddRows = false;
            // Full row selection makes Current match the row the user clicks, which the edit,
            // delete and export handlers rely on.
            SubstancesDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid only displays: rows are added, changed and removed through the navigator
            // buttons and their dialogs, which also send each change to the database.
            SubstancesDataGridView.ReadOnly = true;
            SubstancesDataGridView.AllowUserToDeleteRows = false;

            //----------------------------------------------------------
            // A detail list: the grid shows only the dependencies of the current substance and
            // follows the substance grid's position (filtered in RefilterDetails, see there).
            TabulationsBindingSource.DataSource = ds;
            // Bound to the whole TABULATIONS table; RefilterDetails narrows it to the current
            // substance.
            TabulationsBindingSource.DataMember = "TABULATIONS";

            // Связывание данных
            TabulationsDataGridView.DataSource = TabulationsBindingSource;

            // Stores ABSCISSA_ID in the row and shows the BASENAME of the matching characteristic,
            // a name with its unit.
            DataGridViewComboBoxColumn AbscissaComboBoxColumn = new DataGridViewComboBoxColumn();
            AbscissaComboBoxColumn.Name = "ABSCISSANAME";
            AbscissaComboBoxColumn.HeaderText = "Определяющая характеристика";
            AbscissaComboBoxColumn.DataPropertyName = "ABSCISSA_ID";
            AbscissaComboBoxColumn.DataSource = ds.Tables["CHARACTERISTICSNAMES"];
            AbscissaComboBoxColumn.DisplayMember = "BASENAME";
            AbscissaComboBoxColumn.ValueMember = "CHARACTERISTIC_ID";
            AbscissaComboBoxColumn.FlatStyle = FlatStyle.Flat;
            AbscissaComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            AbscissaComboBoxColumn.Width = 90;
            AbscissaComboBoxColumn.DisplayIndex = 5;
            AbscissaComboBoxColumn.Visible = true;

            // Matched by DataPropertyName. This loop runs before either combo column is added, so
            // the combo columns are not hidden along with the raw ABSCISSA_ID and ORDINATE_ID
            // columns.
            foreach (DataGridViewColumn col in TabulationsDataGridView.Columns)
            {
                switch (col.DataPropertyName)
                {
                    case "SUBSTANCE_ID":
                        col.Width = 30;
                        col.Visible = bVisible;
                        col.DisplayIndex = 1;
                        col.HeaderText = "Идентификатор вещества";
                        break;
                    case "TABULATION_ID":
                        col.DisplayIndex = 0;
                        col.Width = 30;
                        col.Visible = bVisible;
                        col.HeaderText = "Идентификатор зависимости";
                        break;
                    case "TABULATION_NAME":
                        col.Width = 300;
                        col.HeaderText = "Наименование зависимости";
                        col.DisplayIndex = 2;
                        break;
                    case "ABSCISSA_ID":
                        col.Visible = bVisible;
                        col.DisplayIndex = 3;
                        col.HeaderText = "Определяющая характеристика";
                        col.Width = 30;
                        break;
                    case "ORDINATE_ID":
                        col.Visible = bVisible;
                        col.DisplayIndex = 4;
                        col.HeaderText = "Зависящая характеристика";
                        col.Width = 30;
                        break;
                }
            }
            // The abscissa combo lands at display index 5, right after the five generated columns
            // ordered 0 to 4.
            TabulationsDataGridView.Columns.Add(AbscissaComboBoxColumn);


            // Built like the abscissa combo, but on ORDINATE_ID, and added at display index 6.
            DataGridViewComboBoxColumn OrdinateComboBoxColumn = new DataGridViewComboBoxColumn();
            OrdinateComboBoxColumn.Name = "ORDINATENAME";
            OrdinateComboBoxColumn.HeaderText = "Зависимая характеристика";
            OrdinateComboBoxColumn.DataPropertyName = "ORDINATE_ID";
            OrdinateComboBoxColumn.DataSource = ds.Tables["CHARACTERISTICSNAMES"];
            OrdinateComboBoxColumn.DisplayMember = "BASENAME";
            OrdinateComboBoxColumn.ValueMember = "CHARACTERISTIC_ID";
            OrdinateComboBoxColumn.FlatStyle = FlatStyle.Flat;
            OrdinateComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            OrdinateComboBoxColumn.Width = 90;
            OrdinateComboBoxColumn.DisplayIndex = 6;
            OrdinateComboBoxColumn.Visible = true;
            TabulationsDataGridView.Columns.Add(OrdinateComboBoxColumn);

            //Запрещаем добавлять и удалять строки и редактировать таблицу напрямую
            TabulationsDataGridView.AllowUserToAddRows = false;
            // Same read-only setup as the substances grid; dependencies change only through the
            // dialogs.
            TabulationsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            TabulationsDataGridView.ReadOnly = true;
            TabulationsDataGridView.AllowUserToDeleteRows = false;

            //----------------------------------------------------------
            // Detail list again: only the data points of the current dependency are shown.
            TabulationdataBindingSource.DataSource = ds;
            // Bound to the whole TABULATIONDATA table; RefilterDetails narrows it to the current
            // dependency.
            TabulationdataBindingSource.DataMember = "TABULATIONDATA";
            // Both events are needed. CurrentChanged covers moving to another substance;
            // ListChanged covers changes to the rows themselves, such as a refill or a key written
            // back after an insert.
            SubstancesBindingSource.CurrentChanged += new EventHandler(RefilterDetails);
            SubstancesBindingSource.ListChanged += new ListChangedEventHandler(RefilterDetails);
            // The dependencies' own events carry the refilter down to the points. Setting the
            // dependency filter raises them again, and the equality checks in RefilterDetails end
            // that second pass.
            TabulationsBindingSource.CurrentChanged += new EventHandler(RefilterDetails);
            TabulationsBindingSource.ListChanged += new ListChangedEventHandler(RefilterDetails);

            // Связывание данных
            TabulationdataDataGridView.DataSource = TabulationdataBindingSource;

            // Matched by DataPropertyName; the id columns show only with the debug flag, and X and
            // Y get short headers.
            foreach (DataGridViewColumn col in TabulationdataDataGridView.Columns)
            {
                switch (col.DataPropertyName)
                {
                    case "TABULATION_DATA_ID":
                        col.Width = 30;
                        col.Visible = bVisible;
                        col.HeaderText = "Идентификатор данных";
                        break;
                    case "TABULATION_ID":
                        col.Width = 30;
                        col.Visible = bVisible;
                        col.HeaderText = "Идентификатор зависимости";
                        break;
                    case "TABULATION_DATA_X":
                        col.Width = 100;
                        col.HeaderText = "X";
                        break;
                    case "TABULATION_DATA_Y":
                        col.Width = 100;
                        col.HeaderText = "Y(X)";
                        break;
                }
            }
            //Запрещаем добавлять и удалять строки и редактировать таблицу напрямую
            TabulationdataDataGridView.AllowUserToAddRows = false;
            // Points are also added, edited and removed only through their dialogs.
            TabulationdataDataGridView.AllowUserToDeleteRows = false;
            TabulationdataDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            TabulationdataDataGridView.ReadOnly = true;


            // Обладать необходимыми свойствами и работать вместе должны еще и источники даных и таблицы, навигаторы и панель инструментов,
            //кроме того, должны быть сформулированы их подсказки

            SetBindingNavigatorItemsProperties(SubstancesBindingNavigator);
            // Each navigator gets the same tooltips and count format; the call needs only the
            // navigator's items, not the data.
            SetBindingNavigatorItemsProperties(TabulationsBindingNavigator);
            SetBindingNavigatorItemsProperties(TabulationdataBindingNavigator);

            // First real load: the empty tables are filled through the ordered selects, and the
            // handlers attached above set the detail filters as the rows arrive.
            RefreshRecords("SUBSTANCES");
        }

        /// <summary>
        /// Filters the detail lists by the keys of the current substance and dependency. Under Mono
        /// a BindingSource bound to a relation of another relation-bound BindingSource throws when
        /// that parent list is empty, so the details are the whole tables filtered here, again
        /// whenever a parent's position or rows (also a key written back after an insert) change.
        /// </summary>
        private void RefilterDetails(object sender, EventArgs e)
        {
            // Current is null when the substance list is empty; the filter then uses key 0.
            DataRowView subst = (DataRowView)SubstancesBindingSource.Current;
            // Example: current substance 7 gives "SUBSTANCE_ID = 7"; a temporary key gives
            // "SUBSTANCE_ID = -1", which is still a valid filter expression.
            string filter = "SUBSTANCE_ID = " + (subst == null ? "0" : subst["SUBSTANCE_ID"].ToString());
            // The comparison skips setting an unchanged filter. Setting it would raise ListChanged
            // and re-enter this handler with no end.
            if (TabulationsBindingSource.Filter != filter) TabulationsBindingSource.Filter = filter;
            // Read after the dependency filter has been applied, so the points follow the first
            // dependency of the new substance, or key 0 when it has none.
            DataRowView tab = (DataRowView)TabulationsBindingSource.Current;
            filter = "TABULATION_ID = " + (tab == null ? "0" : tab["TABULATION_ID"].ToString());
            if (TabulationdataBindingSource.Filter != filter) TabulationdataBindingSource.Filter = filter;
        }

        /// <summary>
        /// Обновляет Dataset - обработчик обновления строки для таблицы свойств веществ, материалов, сред
        /// </summary>
        private void OnSubstancesRowUpdated(object sender,
            OleDbRowUpdatedEventArgs e)
        {
            // Only inserts need work: updates and deletes keep the key the row already has.
            if (e.StatementType == StatementType.Insert)
            {
                // SELECT @@IDENTITY returns the last autonumber made on this connection. It runs
                // inside Update while the connection is still open after the INSERT, so it reads
                // that insert's key.
                OleDbCommand identityCmd = new OleDbCommand("SELECT @@IDENTITY", dbCon);
                // Writing the key replaces the row's temporary value, and the cascade rule copies
                // it into any related dependency rows.
                e.Row["SUBSTANCE_ID"] = (int)identityCmd.ExecuteScalar();
                // SkipCurrentRow keeps the adapter from accepting the row itself; the caller's
                // AcceptChanges after Update commits it.
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Обновляет Dataset - обработчик обновления строки для таблицы табл. зависимостей
        /// </summary>
        private void OnTabulationsRowUpdated(object sender,
            OleDbRowUpdatedEventArgs e)
        {
            // Same scheme as for substances, for the dependency key.
            if (e.StatementType == StatementType.Insert)
            {
                OleDbCommand identityCmd = new OleDbCommand("SELECT @@IDENTITY", dbCon);
                // The new TABULATION_ID cascades to any point rows that still carry the temporary
                // key.
                e.Row["TABULATION_ID"] = (int)identityCmd.ExecuteScalar();
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Обновляет Dataset - обработчик обновления строки для таблицы значений 
        /// табл. зависимостей
        /// </summary>
        private void OnTabulationdataRowUpdated(object sender,
            OleDbRowUpdatedEventArgs e)
        {
            // Same scheme for points; the point table is not a parent in any relation, so nothing
            // cascades from here.
            if (e.StatementType == StatementType.Insert)
            {
                OleDbCommand identityCmd = new OleDbCommand("SELECT @@IDENTITY", dbCon);
                e.Row["TABULATION_DATA_ID"] = (int)identityCmd.ExecuteScalar();
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Устанавливает свойства BindingNavigator
        /// </summary>
        /// <param name="bn"></param>
        private void SetBindingNavigatorItemsProperties(BindingNavigator bn)
        {
            //Устанавливаем всплывающие подсказки для кнопок перемещения, которые окружают поле ввода текущей позиции

            bn.MoveFirstItem.ToolTipText = "Первая запись";
            // Each navigator has all four move buttons assigned in InitializeComponent, so these
            // properties are never null here.
            bn.MovePreviousItem.ToolTipText = "Предыдущая запись";
            bn.MoveNextItem.ToolTipText = "Следующая запись";
            bn.MoveLastItem.ToolTipText = "Последняя запись";

            bn.PositionItem.ToolTipText = "Текущая запись";
            //Устанавливаем формат числа записей ("из {0})
            bn.CountItem.ToolTipText = "Всего записей";
            // The navigator fills {0} with the record count, so a list of 12 rows shows "из 12"
            // next to the position box.
            bn.CountItemFormat = "из {0}";
            //Устанавливаем всплывающие подсказки для всех остальных кнопок навигатора
            foreach (ToolStripItem tbtn in bn.Items)
            {
                // Buttons are matched by the English Text set in InitializeComponent. The Excel
                // button's text matches no case, so its tooltip is left alone; changing a button's
                // Text takes it out of this switch.
                switch (tbtn.Text)
                {
                    case "Add new":
                        tbtn.ToolTipText = "Новая запись";
                        break;

                    case "Delete":
                        tbtn.ToolTipText = "Удалить запись";
                        break;

                    case "Edit":
                        tbtn.ToolTipText = "Редактировать запись";
                        break;

                    case "Refresh":
                        tbtn.ToolTipText = "Обновить записи";
                        break;

                    // Only the dependencies navigator has this button and only the points
                    // navigator has Interpolate; on the other navigators these cases just never
                    // match.
                    case "Add Standard Items":
                        tbtn.ToolTipText = "Добавить стандартные зависимости";
                        break;

                    case "Interpolate":
                        tbtn.ToolTipText = "Интерполировать значение";
                        break;
                }
            }
        }

        /// <summary>
        /// Обработчик события - обновляет записи
        /// </summary>
        private void bindingNavigatorRefreshItem_Click(object sender,
            EventArgs e)
        {
            // Refresh the contents of the Dataset Table object.
            RefreshRecords("SUBSTANCES");
        }

        /// <summary>
        /// Обработчик события - обновляет табличные зависимости
        /// </summary>
        private void BindingNavigatorRefreshItem1_Click(object sender, EventArgs e)
        {
            // Refresh the contents of the Dataset Table object.
            RefreshRecords("TABULATIONS");
        }

        /// <summary>
        /// Обработчик события - обновляет записи
        /// </summary>
        private void bindingNavigatorRefreshItem2_Click(object sender,
            EventArgs e)
        {
            // Refresh the contents of the Dataset Table object.
            RefreshRecords("TABULATIONDATA");
        }

        /// <summary>
        /// Вызывает диалог "Вещество"
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender,
            System.EventArgs e)
        {
            // A new dialog is made on every click, so no values remain from an earlier add.
            SubstanseDlgForm subsDlg = new SubstanseDlgForm();
            subsDlg.dbCon = MyUtils.DbConnection;
            subsDlg.Text = "Добавление нового вещества";
            // Добавляем новое вещество в DataSet            
            if (subsDlg.ShowDialog() == DialogResult.OK)
            {
                // Adds a new row to the Dataset Table object
                DataRow dbrow = ds.Tables["SUBSTANCES"].NewRow();
                // NewRow has already given the row a temporary key from the autoincrement column.
                // Every step below, the database update included, runs inside the try, so any
                // failure is undone by RejectChanges.
                try
                {
                    // Обновляем значения строк
                    dbrow["SUBSTANCE_NAME"] = subsDlg.SubstanceNameTextBox.Text;
                    dbrow["SUBSTANCE_TYPE_ID"] = subsDlg.SubstanceTypeComboBox.SelectedValue;
                    // The three assignments set every column the dialog provides; the key is left
                    // to the autoincrement column and then to the RowUpdated handler.
                    dbrow["DONT_SHOW"] = subsDlg.DontShowCheckBox.Checked;
                    // Добавляем строки в DataSet
                    ds.Tables["SUBSTANCES"].Rows.Add(dbrow);
                    // Обновляем DataBase
                    daSubstances.Update(ds.Tables["SUBSTANCES"]);

                    // После успешного обновления в базе данных можно подтвердить 
                    // изменения в DataSet
                    ds.Tables["SUBSTANCES"].AcceptChanges();
                    // Перемещаем текущую позицию на добавленную запись
                    PropertyDescriptorCollection pcol = SubstancesBindingSource.CurrencyManager.GetItemProperties();
                    // Find looks for the database key that OnSubstancesRowUpdated wrote back, so
                    // the new substance becomes current and the detail grids refilter to it; -1
                    // leaves the position as it was.
                    int nIndex = SubstancesBindingSource.Find(pcol["SUBSTANCE_ID"], dbrow["SUBSTANCE_ID"]);
                    if (nIndex >= 0) SubstancesBindingSource.Position = nIndex;
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Ошибка добавления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // RejectChanges drops the added row from the DataSet, along with any other
                    // change to SUBSTANCES not yet accepted.
                    ds.Tables["SUBSTANCES"].RejectChanges();
                }
            }
        }

        /// <summary>
        /// Вызывает диалог добавления новой зависимости в набор табличных зависимостей
        /// </summary>
        private void bindingNavigatorAddNewItem1_Click(object sender,
            EventArgs e)
        {
            // Создаем диалог зависимости
            TabulationDlgForm tabDlg = new TabulationDlgForm();
            tabDlg.dbCon = MyUtils.DbConnection;

            // The dialog is created before the check below but shown only when a substance is
            // current.
            tabDlg.Text = "Добавление табличной зависимости";
            // Получаем текущую строку таблицы веществ
            DataRowView currentRow = (DataRowView)SubstancesBindingSource.Current;
            // Without a current substance no dialog is shown and nothing is added.
            if (currentRow != null)
            {
                if (tabDlg.ShowDialog() == DialogResult.OK)
                {
                    // Добавляем новую строку к DataSet-у
                    DataRow dbrow = ds.Tables["TABULATIONS"].NewRow();
                    //Пытаемся сохранить данные в бд
                    try
                    {
                        // Обновляем поля названия зависмости, характеристик-определяющей и зависимой
                        dbrow["TABULATION_NAME"] = tabDlg.TabulationNameTextBox.Text;
                        dbrow["ABSCISSA_ID"] = tabDlg.AbscissaTypeComboBox.SelectedValue;
                        // The combos' SelectedValue objects go straight into the id columns.
                        dbrow["ORDINATE_ID"] = tabDlg.OrdinateTypeComboBox.SelectedValue;

                        //Для того чтобы свйзать зависимость с табл. свойств и запоминаем iD вещества
                        dbrow["SUBSTANCE_ID"] = (int)currentRow.Row["SUBSTANCE_ID"];

                        // Добавляем новую строку в DataSet.
                        ds.Tables["TABULATIONS"].Rows.Add(dbrow);
                        // Update the data source.
                        daTabulations.Update(ds.Tables["TABULATIONS"]);
                        // After successfully updating the data source, call 
                        // the AcceptChanges method of the Dataset or Datatable
                        // object to commit the changes.
                        ds.Tables["TABULATIONS"].AcceptChanges();


                        //Перемещаем текущую позицию на добавленную запись
                        PropertyDescriptorCollection pcol = TabulationsBindingSource.CurrencyManager.GetItemProperties();
                        // The new dependency carries the current substance's id, so it passes the
                        // current filter and Find can locate it by its written-back key.
                        int nIndex = TabulationsBindingSource.Find(pcol["TABULATION_ID"], dbrow["TABULATION_ID"]);
                        if (nIndex >= 0) TabulationsBindingSource.Position = nIndex;
                    }
                    // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                    catch (System.Exception excep)
                    {
                        // A duplicate of substance, abscissa and ordinate ends up here as a
                        // constraint error from Rows.Add.
                        MessageBox.Show(excep.Message, "Ошибка добавления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ds.Tables["TABULATIONS"].RejectChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Вызывает диалог добавления новых значений характеристики
        /// </summary>
        private void bindingNavigatorAddNewItem2_Click(object sender,
            EventArgs e)
        {
            // Навзание окна диалога
            TabulationdataDlgForm tabDataDlg = new TabulationdataDlgForm();
            // One dialog instance is reused for every point entered in the loop below.
            tabDataDlg.Text = "Добавление значения характеристики";
            // Получаем текущую строку таблицы зависимостей
            DataRowView currentRow = (DataRowView)TabulationsBindingSource.Current;
            // A current dependency is required; with none, no dialog is shown.
            if (currentRow != null)
            {
                //Повторяем ввод, пока пользователь подтверждает диалог
                while (tabDataDlg.ShowDialog() == DialogResult.OK)
                {
                    // Добавляем новую строку к DataSet
                    DataRow dbrow = ds.Tables["TABULATIONDATA"].NewRow();
                    //Пытаемся сохранить данные в бд
                    try
                    {
                        // Обновляем значения X и Y
                        dbrow["TABULATION_DATA_X"] = tabDataDlg.XTextBox.Text;
                        // X and Y are given to the row as text and converted to the column types
                        // on assignment; text that does not convert throws and is reported below.
                        // Each pass saves one point for the current dependency, until the user
                        // cancels the dialog.
                        dbrow["TABULATION_DATA_Y"] = tabDataDlg.YTextBox.Text;

                        //Для того чтобы свйзать значение с табличной зависимостью, 
                        //запоминаем iD зависимости
                        dbrow["TABULATION_ID"] = (int)currentRow.Row["TABULATION_ID"];

                        // Добавляем новую строку в DataSet.
                        ds.Tables["TABULATIONDATA"].Rows.Add(dbrow);
                        // Update the data source.
                        daTabulationdata.Update(ds.Tables["TABULATIONDATA"]);
                        // After successfully updating the data source, call 
                        // the AcceptChanges method of the Dataset or Datatable
                        // object to commit the changes.
                        ds.Tables["TABULATIONDATA"].AcceptChanges();

                        //Перемещаем текущую позицию на добавленную запись
                        PropertyDescriptorCollection pcol = TabulationdataBindingSource.CurrencyManager.GetItemProperties();
                        int nIndex = TabulationdataBindingSource.Find(pcol["TABULATION_DATA_ID"], dbrow["TABULATION_DATA_ID"]);
                        // The new point becomes current when Find returns its index.
                        if (nIndex >= 0) TabulationdataBindingSource.Position = nIndex;
                    }
                    // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                    catch (System.Exception excep)
                    {
                        // A failed point is rolled back, but the loop goes on, so the user can try
                        // again in the same dialog.
                        MessageBox.Show(excep.Message, "Ошибка добавления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ds.Tables["TABULATIONDATA"].RejectChanges();
                    }
                    // The fields are cleared and X gets focus before the dialog is shown again for
                    // the next point.
                    tabDataDlg.XTextBox.Clear(); //Очищает поле ввода X
                    tabDataDlg.YTextBox.Clear(); //Очищает поле ввода Y
                    tabDataDlg.XTextBox.Focus(); //фокус на X
                    tabDataDlg.XTextBox.Select(); //выбор всего текста
                }
            }
        }

        /// <summary>
        /// Удаляет текущую запись (для таблицы веществ)
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender,
            EventArgs e)
        {
            // Only an answer of Yes goes on to the delete.
            if (MessageBox.Show("Текущая запись будет удалена!" + Environment.NewLine +
                "Вы уверены?", "Удаление текущей записи",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    //Удаляем текущую строку
                    SubstancesBindingSource.RemoveCurrent();
                    // RemoveCurrent only marks the row Deleted; Update sends the DELETE and
                    // AcceptChanges then drops the row for good. With no current row, or while the
                    // substance still has dependencies in the DataSet, RemoveCurrent throws and
                    // nothing reaches the database.
                    daSubstances.Update(ds.Tables["SUBSTANCES"]);
                    ds.Tables["SUBSTANCES"].AcceptChanges();
                }
                // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Ошибка удаления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // RejectChanges brings the row marked Deleted back when the database refuses
                    // the delete.
                    ds.Tables["SUBSTANCES"].RejectChanges();
                }
            }
        }

        /// <summary>
        /// Удаляет текущую запись (для таблицы зависимостей)
        /// </summary>
        private void bindingNavigatorDeleteItem1_Click(object sender,
            EventArgs e)
        {
            if (MessageBox.Show("Текущая запись будет удалена!" + Environment.NewLine +
                "Вы уверены?", "Удаление текущей записи",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // A dependency that still has points in the DataSet cannot be removed, because
                    // its relation's delete rule is None; the exception lands in the catch below.
                    TabulationsBindingSource.RemoveCurrent();
                    daTabulations.Update(ds.Tables["TABULATIONS"]);
                    ds.Tables["TABULATIONS"].AcceptChanges();
                }
                // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                catch (System.Exception exc)
                {
                    MessageBox.Show(exc.Message, "Ошибка удаления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Undoes the Deleted mark, so the dependency stays in the grid with its
                    // points.
                    ds.Tables["TABULATIONS"].RejectChanges();
                }
            }
        }

        /// <summary>
        /// Удаляет текущую запись (для таблицы значений зав-ти)
        /// </summary>
        private void bindingNavigatorDeleteItem2_Click(object sender,
            EventArgs e)
        {
            if (MessageBox.Show("Текущая запись будет удалена!" + Environment.NewLine +
                "Вы уверены?", "Удаление текущей записи",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // The point table is not a parent in any relation, so no delete rule blocks
                    // this RemoveCurrent.
                    TabulationdataBindingSource.RemoveCurrent();
                    daTabulationdata.Update(ds.Tables["TABULATIONDATA"]);
                    ds.Tables["TABULATIONDATA"].AcceptChanges();
                }
                // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Ошибка удаления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restores the point after a failed delete so the grid and the database stay
                    // alike.
                    ds.Tables["TABULATIONDATA"].RejectChanges();
                }
            }
        }

        /// <summary>
        /// Вызыввет меню редактирования текущей записи(для таблицы веществ)
        /// </summary>
        private void bindingNavigatorEditItem_Click(object sender,
            System.EventArgs e)
        {
            // Создаем диалог вещества

            SubstanseDlgForm subsDlg = new SubstanseDlgForm();
            // The row under edit is the current substance; with none, nothing happens.
            DataRowView currentRow = (DataRowView)SubstancesBindingSource.Current;
            if (currentRow != null)
            {
                DataRow dbrow = currentRow.Row;
                subsDlg.dbCon = MyUtils.DbConnection;
                subsDlg.Text = "Редактирование вещества";
                // The dialog is prefilled with the row's stored name, type id and flag.
                subsDlg.SubstanceNameTextBox.Text = (string)dbrow["SUBSTANCE_NAME"];
                subsDlg.SelectedSubstancesType = (int)dbrow["SUBSTANCE_TYPE_ID"];
                subsDlg.DontShowCheckBox.Checked = (bool)dbrow["DONT_SHOW"];
            
                // Values go back into the same DataRow, so the row keeps its key and position.
                if (subsDlg.ShowDialog() == DialogResult.OK)
                {
                    // Изменяем текущую строку
                    try
                    {
                        dbrow["SUBSTANCE_NAME"] = subsDlg.SubstanceNameTextBox.Text;
                        dbrow["SUBSTANCE_TYPE_ID"] = subsDlg.SubstanceTypeComboBox.SelectedValue;
                        dbrow["DONT_SHOW"] = subsDlg.DontShowCheckBox.Checked;
                        // EndEdit closes any edit still open on the current row before the adapter
                        // sends the UPDATE.
                        SubstancesBindingSource.EndEdit();
                        daSubstances.Update(ds.Tables["SUBSTANCES"]);
                        // AcceptChanges makes the edited values the new original values, so a
                        // later RejectChanges cannot undo this edit.
                        ds.Tables["SUBSTANCES"].AcceptChanges();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Ошибка изменения записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // RejectChanges brings back the values the row had before the edit.
                        ds.Tables["SUBSTANCES"].RejectChanges();
                    }
                }
                else
                {
                    // Cancelling leaves the row's values as they were; CancelEdit ends any edit
                    // left open on the substances list.
                    SubstancesBindingSource.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Вызыввет меню редактирования текущей записи(для таблицы зависимостей)
        /// </summary>
        private void bindingNavigatorEditItem1_Click(object sender,
            System.EventArgs e)
        {
            // Создаем диалог зависимости

            TabulationDlgForm tabDlg = new TabulationDlgForm();
            DataRowView currentRow = (DataRowView)TabulationsBindingSource.Current;
            if (currentRow != null)
            {
                DataRow dbrow = currentRow.Row;
                tabDlg.dbCon = MyUtils.DbConnection;
                tabDlg.Text = "Изменение табличной зависимости";
                tabDlg.TabulationNameTextBox.Text = (string)dbrow["TABULATION_NAME"];
                // The dialog is prefilled with the stored name and both characteristic ids.
                tabDlg.SelectedAbscissaId = (int)dbrow["ABSCISSA_ID"];
                tabDlg.SelectedOrdinateId = (int)dbrow["ORDINATE_ID"];

                if (tabDlg.ShowDialog() == DialogResult.OK)
                {
                    // Изменяем текущую строку
                    try
                    {
                        dbrow["TABULATION_NAME"] = tabDlg.TabulationNameTextBox.Text;
                        dbrow["ABSCISSA_ID"] = tabDlg.AbscissaTypeComboBox.SelectedValue;
                        dbrow["ORDINATE_ID"] = tabDlg.OrdinateTypeComboBox.SelectedValue;
                        // The edited ids must not repeat another dependency of the same substance,
                        // or the unique constraint throws when they are set.
                        TabulationsBindingSource.EndEdit();
                        daTabulations.Update(ds.Tables["TABULATIONS"]);
                        // After this the combo columns show the names for the new ids.
                        ds.Tables["TABULATIONS"].AcceptChanges();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Ошибка изменения записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Restores the name and ids the dependency had before the edit.
                        ds.Tables["TABULATIONS"].RejectChanges();
                    }
                }
                else
                {
                    SubstancesBindingSource.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Вызыввет меню редактирования текущей записи(для таблицы значений зав-ти)
        /// </summary>
        private void bindingNavigatorEditItem2_Click(object sender,
            System.EventArgs e)
        {
            // Создаем диалог значения

            TabulationdataDlgForm tabDataDlg = new TabulationdataDlgForm();
            DataRowView currentRow = (DataRowView)TabulationdataBindingSource.Current;
            if (currentRow != null)
            {
                DataRow dbrow = currentRow.Row;
                tabDataDlg.Text = "Изменение значения характеристики";
                // X and Y are shown as text through ToString and written back as text, which the
                // columns convert on assignment.
                tabDataDlg.XTextBox.Text = dbrow["TABULATION_DATA_X"].ToString();
                tabDataDlg.YTextBox.Text = dbrow["TABULATION_DATA_Y"].ToString();

                if (tabDataDlg.ShowDialog() == DialogResult.OK)
                {
                    // Изменяем текущую строку
                    try
                    {
                        dbrow["TABULATION_DATA_X"] = tabDataDlg.XTextBox.Text;
                        dbrow["TABULATION_DATA_Y"] = tabDataDlg.YTextBox.Text;
                        TabulationdataBindingSource.EndEdit();
                        daTabulationdata.Update(ds.Tables["TABULATIONDATA"]);
                        // A new X does not move the row; the order by X returns only after a
                        // reload.
                        ds.Tables["TABULATIONDATA"].AcceptChanges();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Ошибка изменения записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Restores the point's previous X and Y.
                        ds.Tables["TABULATIONDATA"].RejectChanges();
                    }
                }
                else
                {
                    SubstancesBindingSource.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Вызывает меню добавления новой (стандартной) зависимости в набор табличных зависимостей
        /// </summary>
        private void bindingNavigatorAddStandardItem_Click(object sender,
            EventArgs e)
        {
            // Создаем диалог стандартных зависимостей
            StandardTabulationsDlgForm tabDlg = new StandardTabulationsDlgForm();
            // The dialog gets the shared connection, as the other dialogs do.
            tabDlg.dbCon = MyUtils.DbConnection;

            // Получаем текущую строку таблицы веществ
            DataRowView currentRow = (DataRowView)SubstancesBindingSource.Current;
            // A current substance is required; the checked dependencies are all added to it.
            if (currentRow != null)
            {
                if (tabDlg.ShowDialog() == DialogResult.OK)
                {
                    // Holds the last row created in the loop, used after the update to move to it;
                    // it stays null when nothing was checked, and then the move is skipped.
                    DataRow dbrow = null;
                    //Добавляем все характеристики в таблицу
                    foreach (DataGridViewRow DgvRw in tabDlg.StandardTabulationsDataGridView.Rows)
                    {
                        
                        //Если эта характеристика отмечена
                        if ((DgvRw.Cells["IS_CHECKED"].Value != null) &&
                            ((bool)DgvRw.Cells["IS_CHECKED"].Value))
                        {
                            // Добавляем новую строку к DataSet
                            dbrow = ds.Tables["TABULATIONS"].NewRow();
                            //Пытаемся сохранить данные в бд
                            try
                            {
                                // Обновляем поля названия зависмости, характеристик-определяющей и зависимой
                                dbrow["TABULATION_NAME"] = DgvRw.Cells["STANDARDTABULATION_NAME"].Value;
                                // Name and characteristic ids are copied from the checked row of
                                // the dialog's grid; the key is left to the autoincrement column.
                                dbrow["ABSCISSA_ID"] = DgvRw.Cells["ABSCISSA_ID"].Value;
                                dbrow["ORDINATE_ID"] = DgvRw.Cells["ORDINATE_ID"].Value;

                                //Для того чтобы свйзать зависимость с табл. свойств и запоминаем iD вещества
                                dbrow["SUBSTANCE_ID"] = (int)currentRow.Row["SUBSTANCE_ID"];

                                // Добавляем новую строку в DataSet.
                                ds.Tables["TABULATIONS"].Rows.Add(dbrow);
                            }
                            // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                            catch (System.Exception excep)
                            {
                                // A failing row, such as a pair this substance already has, is
                                // reported on its own, and the loop goes on with the next checked
                                // row.
                                MessageBox.Show(excep.Message, "Ошибка добавления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // All rows added in the loop go out in one Update; each insert gets its key
                    // through OnTabulationsRowUpdated.
                    try
                    {
                        // Обновляем базу данных
                        daTabulations.Update(ds.Tables["TABULATIONS"]);
                        // After successfully updating the data source, call 
                        // the AcceptChanges method of the Dataset or Datatable
                        // object to commit the changes.
                        ds.Tables["TABULATIONS"].AcceptChanges();

                        //Перемещаем текущую позицию на последнюю добавленную запись
                        if (dbrow != null)
                        {
                            PropertyDescriptorCollection pcol = TabulationsBindingSource.CurrencyManager.GetItemProperties();
                            // The current position moves to the last checked row; if that row was
                            // the one that could not be added, Find returns -1 and the position
                            // stays.
                            int nIndex = TabulationsBindingSource.Find(pcol["TABULATION_ID"], dbrow["TABULATION_ID"]);
                            if (nIndex >= 0) TabulationsBindingSource.Position = nIndex;
                        }
                    }
                    // Обрабатываем исключения -вывести сообщение об ошибке и вернроо все изменения
                    catch (System.Exception excep)
                    {
                        MessageBox.Show(excep.Message, "Ошибка добавления записи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // RejectChanges drops every dependency row this call added that has not
                        // yet been accepted.
                        ds.Tables["TABULATIONS"].RejectChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Обработчик события нажатия кнопки - вызывает меню интерполяции
        /// </summary>
        private void InterpolateToolStripButton_Click(object sender, EventArgs e)
        {
            int iSubstanceId;
            CharacteristicsCode chX, chY;

            DataRowView rwTabl =
                (DataRowView)TabulationsBindingSource.Current;
            DataRowView rwSubst =
                (DataRowView)SubstancesBindingSource.Current;

            // A current dependency, a current substance and at least one point in the filtered
            // list are required; otherwise the button does nothing.
            if ((rwTabl != null) && (rwSubst != null))
                if (TabulationdataBindingSource.Count > 0)
                {
                    //Узнаем свойства текущей характеристики
                    chX = (CharacteristicsCode)rwTabl.Row["ABSCISSA_ID"];
                    // The stored characteristic ids are unboxed straight into CharacteristicsCode
                    // values.
                    chY = (CharacteristicsCode)rwTabl.Row["ORDINATE_ID"];
                    iSubstanceId = (int)rwSubst.Row["SUBSTANCE_ID"];

                    Characteristic ch = new Characteristic(chX, chY);
                    // The series is read from the database for this substance and the two
                    // characteristic codes, not taken from the rows in the grid.
                    ch.ReadDataSeriesFromDB(MyUtils.DbConnection, iSubstanceId);

                    InterpolationDlgForm ChForm = new InterpolationDlgForm();
                    ChForm.Charact = ch;
                    // Shown modally; nothing from the dialog is written back to this form.
                    ChForm.ShowDialog();
                }
        }

        /// <summary>
        /// Выводит текущую табличную зависимость с графиком в MS Excel
        /// </summary>
        private void bindingNavigatorSendToExcelItem_Click(object sender, EventArgs e)
        {
            MSO.Excel.Excel ExcelApp;

            int iSubstanceId;
            CharacteristicsCode chX, chY;
            // Stays null unless both current rows and at least one point exist.
            Characteristic ch = null;

            DataRowView rwTabl =
                (DataRowView)TabulationsBindingSource.Current;
            DataRowView rwSubst =
                (DataRowView)SubstancesBindingSource.Current;

            int iSize;
            int iRow;

            //Если они существуют и в таблице зависимостей есть данные
            if ((rwTabl != null) && (rwSubst != null))
                //Узнаем свойства текущей характеристики
                if (TabulationdataBindingSource.Count > 0)
                {
                    // Same preconditions and id casts as the interpolation handler.
                    chX = (CharacteristicsCode)rwTabl.Row["ABSCISSA_ID"];
                    chY = (CharacteristicsCode)rwTabl.Row["ORDINATE_ID"];
                    iSubstanceId = (int)rwSubst.Row["SUBSTANCE_ID"];
                    // TabName is read here and overwritten below with the name from the grid's
                    // selected row.
                    string TabName = (string)rwTabl.Row["TABULATION_NAME"];

                    ch = new Characteristic(chX, chY);
                    // This reads through the form's own connection field, which on Load was set to
                    // the same shared connection the interpolation handler uses.
                    ch.ReadDataSeriesFromDB(dbCon, iSubstanceId);

                    //Создаем экземпляр класса Excel
                    try
                    {
                        // If the Excel wrapper cannot be created, a message is shown and the
                        // export stops before any cell is written.
                        ExcelApp = new MSO.Excel.Excel();
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка запуска Microsoft Excel", "Ошибка!", MessageBoxButtons.OK);
                        return;
                    }

                    //Устанавливаем видимость Excel-евского окна
                    //Обязательно!!!
                    ExcelApp.Visible = true; //Если стоит false, ничего выведено не будет
                    //Создаем новый документ Excel
                    ExcelApp.NewDocument();
                    //Получаем число значений зависимости
                    iSize = ch.DSeries.Size;

                    // Headers and the chart title come from the grid's selected row; the combo
                    // columns' formatted text gives names with units rather than ids.
                    TabName = TabulationsDataGridView.SelectedRows[0].Cells["TABULATION_NAME"].Value.ToString();
                    string chXName = TabulationsDataGridView.SelectedRows[0].Cells["ABSCISSANAME"].FormattedValue.ToString();
                    string chYName = TabulationsDataGridView.SelectedRows[0].Cells["ORDINATENAME"].FormattedValue.ToString();
                    ExcelApp.SetValue("A1", chXName);
                    ExcelApp.SetValue("B1", chYName);
                    // Row 1 holds the two header cells, in bold; data starts on row 2.
                    ExcelApp.SetFontBold("A1:B1", true);
                    // Point i goes to row i + 2: with three points, rows 2, 3 and 4 get indices 0,
                    // 1 and 2.
                    for (iRow = 2; iRow <= iSize + 1; iRow++)
                    {
                        ExcelApp.SetValue("A" + iRow.ToString(), ch.DSeries.GetDataX(iRow - 2).ToString());
                        ExcelApp.SetValue("B" + iRow.ToString(), ch.DSeries.GetDataY(iRow - 2).ToString());
                    }
                    // The chart range runs from row 2 to row iSize + 1, so the headers stay out of
                    // the plotted data; three points give "A2:B4".
                    ExcelApp.AddNewChart(MSO.Excel.Excel.XlChartType.xlLine, "A2:B" + (iSize + 1).ToString(),
                        TabName, chXName, chYName);
                    // Column widths are fitted over headers and data together.
                    ExcelApp.SetAutoColumnWidth("A1:B" + (iSize + 1).ToString());

                    //Делаем переменную состояния файла "сохранен"
                    ExcelApp.ActiveWorkBookSaved = true;
                    // The wrapper is disposed only at the end of a finished export.
                    ExcelApp.Dispose();
                }
        }

        /// <summary>
        /// Освобождает используемые ресурсы
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is released here; it holds the navigators and binding sources
            // created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form's controls, the three grids among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Создает и размещает элементы управления формы
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubstancesPropertiesForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            SubstancesDataGridView = new DataGridView();
            TabulationsDataGridView = new DataGridView();
            TabulationdataDataGridView = new DataGridView();
            SubstancesBindingNavigator = new BindingNavigator(components);
            SubstancesBindingSource = new BindingSource(components);
            bindingNavigatorCountItem = new ToolStripLabel();
            bindingNavigatorMoveFirstItem = new ToolStripButton();
            bindingNavigatorMovePreviousItem = new ToolStripButton();
            bindingNavigatorSeparator = new ToolStripSeparator();
            bindingNavigatorPositionItem = new ToolStripTextBox();
            bindingNavigatorSeparator1 = new ToolStripSeparator();
            bindingNavigatorMoveNextItem = new ToolStripButton();
            bindingNavigatorMoveLastItem = new ToolStripButton();
            bindingNavigatorSeparator2 = new ToolStripSeparator();
            bindingNavigatorAddNewItem = new ToolStripButton();
            bindingNavigatorEditItem = new ToolStripButton();
            bindingNavigatorDeleteItem = new ToolStripButton();
            bindingNavigatorRefreshItem = new ToolStripButton();
            TabulationsBindingNavigator = new BindingNavigator(components);
            TabulationsBindingSource = new BindingSource(components);
            bindingNavigatorCountItem1 = new ToolStripLabel();
            bindingNavigatorMoveFirstItem1 = new ToolStripButton();
            bindingNavigatorMovePreviousItem1 = new ToolStripButton();
            bindingNavigatorSeparator3 = new ToolStripSeparator();
            bindingNavigatorPositionItem1 = new ToolStripTextBox();
            bindingNavigatorSeparator4 = new ToolStripSeparator();
            bindingNavigatorMoveNextItem1 = new ToolStripButton();
            bindingNavigatorMoveLastItem1 = new ToolStripButton();
            bindingNavigatorSeparator5 = new ToolStripSeparator();
            bindingNavigatorAddNewItem1 = new ToolStripButton();
            bindingNavigatorEditItem1 = new ToolStripButton();
            bindingNavigatorDeleteItem1 = new ToolStripButton();
            BindingNavigatorRefreshItem1 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            bindingNavigatorAddStandardItem = new ToolStripButton();
            bindingNavigatorSendToExcelItem = new ToolStripButton();
            TabulationdataBindingNavigator = new BindingNavigator(components);
            TabulationdataBindingSource = new BindingSource(components);
            bindingNavigatorCountItem2 = new ToolStripLabel();
            bindingNavigatorMoveFirstItem2 = new ToolStripButton();
            bindingNavigatorMovePreviousItem2 = new ToolStripButton();
            bindingNavigatorSeparator6 = new ToolStripSeparator();
            bindingNavigatorPositionItem2 = new ToolStripTextBox();
            bindingNavigatorSeparator7 = new ToolStripSeparator();
            bindingNavigatorMoveNextItem2 = new ToolStripButton();
            bindingNavigatorMoveLastItem2 = new ToolStripButton();
            bindingNavigatorSeparator8 = new ToolStripSeparator();
            bindingNavigatorAddNewItem2 = new ToolStripButton();
            bindingNavigatorEditItem2 = new ToolStripButton();
            bindingNavigatorDeleteItem2 = new ToolStripButton();
            bindingNavigatorRefreshItem2 = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            InterpolateToolStripButton = new ToolStripButton();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)SubstancesDataGridView).BeginInit();
            ((ISupportInitialize)TabulationsDataGridView).BeginInit();
            ((ISupportInitialize)TabulationdataDataGridView).BeginInit();
            ((ISupportInitialize)SubstancesBindingNavigator).BeginInit();
            SubstancesBindingNavigator.SuspendLayout();
            ((ISupportInitialize)SubstancesBindingSource).BeginInit();
            ((ISupportInitialize)TabulationsBindingNavigator).BeginInit();
            TabulationsBindingNavigator.SuspendLayout();
            ((ISupportInitialize)TabulationsBindingSource).BeginInit();
            ((ISupportInitialize)TabulationdataBindingNavigator).BeginInit();
            TabulationdataBindingNavigator.SuspendLayout();
            ((ISupportInitialize)TabulationdataBindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26F));
            tableLayoutPanel1.Controls.Add(SubstancesDataGridView, 0, 1);
            tableLayoutPanel1.Controls.Add(TabulationsDataGridView, 1, 1);
            tableLayoutPanel1.Controls.Add(TabulationdataDataGridView, 2, 1);
            tableLayoutPanel1.Controls.Add(SubstancesBindingNavigator, 0, 0);
            tableLayoutPanel1.Controls.Add(TabulationsBindingNavigator, 1, 0);
            tableLayoutPanel1.Controls.Add(TabulationdataBindingNavigator, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1335, 654);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // SubstancesDataGridView
            // 
            SubstancesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            SubstancesDataGridView.Dock = DockStyle.Fill;
            SubstancesDataGridView.Location = new Point(5, 33);
            SubstancesDataGridView.Margin = new Padding(4, 4, 4, 4);
            SubstancesDataGridView.Name = "SubstancesDataGridView";
            SubstancesDataGridView.Size = new Size(484, 616);
            SubstancesDataGridView.TabIndex = 0;
            // 
            // TabulationsDataGridView
            // 
            TabulationsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            TabulationsDataGridView.Dock = DockStyle.Fill;
            TabulationsDataGridView.Location = new Point(498, 33);
            TabulationsDataGridView.Margin = new Padding(4, 4, 4, 4);
            TabulationsDataGridView.Name = "TabulationsDataGridView";
            TabulationsDataGridView.Size = new Size(484, 616);
            TabulationsDataGridView.TabIndex = 1;
            // 
            // TabulationdataDataGridView
            // 
            TabulationdataDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            TabulationdataDataGridView.Dock = DockStyle.Fill;
            TabulationdataDataGridView.Location = new Point(991, 33);
            TabulationdataDataGridView.Margin = new Padding(4, 4, 4, 4);
            TabulationdataDataGridView.Name = "TabulationdataDataGridView";
            TabulationdataDataGridView.Size = new Size(339, 616);
            TabulationdataDataGridView.TabIndex = 2;
            // 
            // SubstancesBindingNavigator
            // 
            SubstancesBindingNavigator.AddNewItem = null;
            SubstancesBindingNavigator.BindingSource = SubstancesBindingSource;
            SubstancesBindingNavigator.CountItem = bindingNavigatorCountItem;
            SubstancesBindingNavigator.DeleteItem = null;
            SubstancesBindingNavigator.Items.AddRange(new ToolStripItem[] {
                bindingNavigatorMoveFirstItem,
                bindingNavigatorMovePreviousItem,
                bindingNavigatorSeparator,
                bindingNavigatorPositionItem,
                bindingNavigatorCountItem,
                bindingNavigatorSeparator1,
                bindingNavigatorMoveNextItem,
                bindingNavigatorMoveLastItem,
                bindingNavigatorSeparator2,
                bindingNavigatorAddNewItem,
                bindingNavigatorEditItem,
                bindingNavigatorDeleteItem,
                bindingNavigatorRefreshItem});
            SubstancesBindingNavigator.Location = new Point(1, 1);
            SubstancesBindingNavigator.MoveFirstItem = bindingNavigatorMoveFirstItem;
            SubstancesBindingNavigator.MoveLastItem = bindingNavigatorMoveLastItem;
            SubstancesBindingNavigator.MoveNextItem = bindingNavigatorMoveNextItem;
            SubstancesBindingNavigator.MovePreviousItem = bindingNavigatorMovePreviousItem;
            SubstancesBindingNavigator.Name = "SubstancesBindingNavigator";
            SubstancesBindingNavigator.PositionItem = bindingNavigatorPositionItem;
            SubstancesBindingNavigator.Size = new Size(492, 27);
            SubstancesBindingNavigator.TabIndex = 6;
            SubstancesBindingNavigator.Text = "SubstancesBindingNavigator";
            // 
            // bindingNavigatorCountItem
            // 
            bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            bindingNavigatorCountItem.Size = new Size(45, 24);
            bindingNavigatorCountItem.Text = "of {0}";
            bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
            bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem.Size = new Size(23, 24);
            bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
            bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem.Size = new Size(23, 24);
            bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            bindingNavigatorSeparator.Size = new Size(6, 27);
            // 
            // bindingNavigatorPositionItem
            // 
            bindingNavigatorPositionItem.AccessibleName = "Position";
            bindingNavigatorPositionItem.AutoSize = false;
            bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            bindingNavigatorPositionItem.Size = new Size(65, 27);
            bindingNavigatorPositionItem.Text = "0";
            bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            bindingNavigatorSeparator1.Size = new Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem
            // 
            bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
            bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem.Size = new Size(23, 24);
            bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
            bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem.Size = new Size(23, 24);
            bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            bindingNavigatorSeparator2.Size = new Size(6, 27);
            // 
            // bindingNavigatorAddNewItem
            // 
            bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem.Image");
            bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorAddNewItem.Size = new Size(23, 24);
            bindingNavigatorAddNewItem.Text = "Add new";
            bindingNavigatorAddNewItem.Click += new EventHandler(bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorEditItem
            // 
            bindingNavigatorEditItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorEditItem.Image = Properties.Resources.EditTableHS;
            bindingNavigatorEditItem.ImageTransparentColor = Color.Magenta;
            bindingNavigatorEditItem.Name = "bindingNavigatorEditItem";
            bindingNavigatorEditItem.Size = new Size(23, 24);
            bindingNavigatorEditItem.Text = "Edit";
            bindingNavigatorEditItem.Click += new EventHandler(bindingNavigatorEditItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
            bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorDeleteItem.Size = new Size(23, 24);
            bindingNavigatorDeleteItem.Text = "Delete";
            bindingNavigatorDeleteItem.Click += new EventHandler(bindingNavigatorDeleteItem_Click);
            // 
            // bindingNavigatorRefreshItem
            // 
            bindingNavigatorRefreshItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorRefreshItem.Image = Properties.Resources.RefreshDocViewHS;
            bindingNavigatorRefreshItem.ImageTransparentColor = Color.Magenta;
            bindingNavigatorRefreshItem.Name = "bindingNavigatorRefreshItem";
            bindingNavigatorRefreshItem.Size = new Size(23, 24);
            bindingNavigatorRefreshItem.Text = "Refresh";
            bindingNavigatorRefreshItem.Click += new EventHandler(bindingNavigatorRefreshItem_Click);
            // 
            // TabulationsBindingNavigator
            // 
            TabulationsBindingNavigator.AddNewItem = null;
            TabulationsBindingNavigator.BindingSource = TabulationsBindingSource;
            TabulationsBindingNavigator.CountItem = bindingNavigatorCountItem1;
            TabulationsBindingNavigator.DeleteItem = null;
            TabulationsBindingNavigator.Items.AddRange(new ToolStripItem[] {
                bindingNavigatorMoveFirstItem1,
                bindingNavigatorMovePreviousItem1,
                bindingNavigatorSeparator3,
                bindingNavigatorPositionItem1,
                bindingNavigatorCountItem1,
                bindingNavigatorSeparator4,
                bindingNavigatorMoveNextItem1,
                bindingNavigatorMoveLastItem1,
                bindingNavigatorSeparator5,
                bindingNavigatorAddNewItem1,
                bindingNavigatorEditItem1,
                bindingNavigatorDeleteItem1,
                BindingNavigatorRefreshItem1,
                toolStripSeparator1,
                bindingNavigatorAddStandardItem,
                bindingNavigatorSendToExcelItem});
            TabulationsBindingNavigator.Location = new Point(494, 1);
            TabulationsBindingNavigator.MoveFirstItem = bindingNavigatorMoveFirstItem1;
            TabulationsBindingNavigator.MoveLastItem = bindingNavigatorMoveLastItem1;
            TabulationsBindingNavigator.MoveNextItem = bindingNavigatorMoveNextItem1;
            TabulationsBindingNavigator.MovePreviousItem = bindingNavigatorMovePreviousItem1;
            TabulationsBindingNavigator.Name = "TabulationsBindingNavigator";
            TabulationsBindingNavigator.PositionItem = bindingNavigatorPositionItem1;
            TabulationsBindingNavigator.Size = new Size(492, 27);
            TabulationsBindingNavigator.TabIndex = 7;
            TabulationsBindingNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem1
            // 
            bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            bindingNavigatorCountItem1.Size = new Size(45, 24);
            bindingNavigatorCountItem1.Text = "of {0}";
            bindingNavigatorCountItem1.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            bindingNavigatorMoveFirstItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem1.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem1.Image");
            bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem1.Size = new Size(23, 24);
            bindingNavigatorMoveFirstItem1.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            bindingNavigatorMovePreviousItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem1.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem1.Image");
            bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem1.Size = new Size(23, 24);
            bindingNavigatorMovePreviousItem1.Text = "Move previous";
            // 
            // bindingNavigatorSeparator3
            // 
            bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            bindingNavigatorSeparator3.Size = new Size(6, 27);
            // 
            // bindingNavigatorPositionItem1
            // 
            bindingNavigatorPositionItem1.AccessibleName = "Position";
            bindingNavigatorPositionItem1.AutoSize = false;
            bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            bindingNavigatorPositionItem1.Size = new Size(65, 27);
            bindingNavigatorPositionItem1.Text = "0";
            bindingNavigatorPositionItem1.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator4
            // 
            bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            bindingNavigatorSeparator4.Size = new Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            bindingNavigatorMoveNextItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem1.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem1.Image");
            bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem1.Size = new Size(23, 24);
            bindingNavigatorMoveNextItem1.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            bindingNavigatorMoveLastItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem1.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem1.Image");
            bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem1.Size = new Size(23, 24);
            bindingNavigatorMoveLastItem1.Text = "Move last";
            // 
            // bindingNavigatorSeparator5
            // 
            bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            bindingNavigatorSeparator5.Size = new Size(6, 27);
            // 
            // bindingNavigatorAddNewItem1
            // 
            bindingNavigatorAddNewItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem1.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem1.Image");
            bindingNavigatorAddNewItem1.Name = "bindingNavigatorAddNewItem1";
            bindingNavigatorAddNewItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorAddNewItem1.Size = new Size(23, 24);
            bindingNavigatorAddNewItem1.Text = "Add new";
            bindingNavigatorAddNewItem1.Click += new EventHandler(bindingNavigatorAddNewItem1_Click);
            // 
            // bindingNavigatorEditItem1
            // 
            bindingNavigatorEditItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorEditItem1.Image = Properties.Resources.EditTableHS;
            bindingNavigatorEditItem1.ImageTransparentColor = Color.Magenta;
            bindingNavigatorEditItem1.Name = "bindingNavigatorEditItem1";
            bindingNavigatorEditItem1.Size = new Size(23, 24);
            bindingNavigatorEditItem1.Text = "Edit";
            bindingNavigatorEditItem1.Click += new EventHandler(bindingNavigatorEditItem1_Click);
            // 
            // bindingNavigatorDeleteItem1
            // 
            bindingNavigatorDeleteItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorDeleteItem1.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem1.Image");
            bindingNavigatorDeleteItem1.Name = "bindingNavigatorDeleteItem1";
            bindingNavigatorDeleteItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorDeleteItem1.Size = new Size(23, 24);
            bindingNavigatorDeleteItem1.Text = "Delete";
            bindingNavigatorDeleteItem1.Click += new EventHandler(bindingNavigatorDeleteItem1_Click);
            // 
            // BindingNavigatorRefreshItem1
            // 
            BindingNavigatorRefreshItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BindingNavigatorRefreshItem1.Image = Properties.Resources.RefreshDocViewHS;
            BindingNavigatorRefreshItem1.ImageTransparentColor = Color.Magenta;
            BindingNavigatorRefreshItem1.Name = "BindingNavigatorRefreshItem1";
            BindingNavigatorRefreshItem1.Size = new Size(23, 24);
            BindingNavigatorRefreshItem1.Text = "Refresh";
            BindingNavigatorRefreshItem1.Click += new EventHandler(BindingNavigatorRefreshItem1_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 27);
            // 
            // bindingNavigatorAddStandardItem
            // 
            bindingNavigatorAddStandardItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddStandardItem.Image = Properties.Resources.AddTableHS;
            bindingNavigatorAddStandardItem.ImageTransparentColor = Color.Magenta;
            bindingNavigatorAddStandardItem.Name = "bindingNavigatorAddStandardItem";
            bindingNavigatorAddStandardItem.Size = new Size(23, 24);
            bindingNavigatorAddStandardItem.Text = "Add Standard Items";
            bindingNavigatorAddStandardItem.Click += new EventHandler(bindingNavigatorAddStandardItem_Click);
            // 
            // bindingNavigatorSendToExcelItem
            // 
            bindingNavigatorSendToExcelItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorSendToExcelItem.Image = Properties.Resources.msexcel;
            bindingNavigatorSendToExcelItem.ImageTransparentColor = Color.Magenta;
            bindingNavigatorSendToExcelItem.Name = "bindingNavigatorSendToExcelItem";
            bindingNavigatorSendToExcelItem.Size = new Size(23, 24);
            bindingNavigatorSendToExcelItem.Text = "Передать в MS Excel";
            bindingNavigatorSendToExcelItem.Click += new EventHandler(bindingNavigatorSendToExcelItem_Click);
            // 
            // TabulationdataBindingNavigator
            // 
            TabulationdataBindingNavigator.AddNewItem = null;
            TabulationdataBindingNavigator.BindingSource = TabulationdataBindingSource;
            TabulationdataBindingNavigator.CountItem = bindingNavigatorCountItem2;
            TabulationdataBindingNavigator.DeleteItem = null;
            TabulationdataBindingNavigator.Items.AddRange(new ToolStripItem[] {
                bindingNavigatorMoveFirstItem2,
                bindingNavigatorMovePreviousItem2,
                bindingNavigatorSeparator6,
                bindingNavigatorPositionItem2,
                bindingNavigatorCountItem2,
                bindingNavigatorSeparator7,
                bindingNavigatorMoveNextItem2,
                bindingNavigatorMoveLastItem2,
                bindingNavigatorSeparator8,
                bindingNavigatorAddNewItem2,
                bindingNavigatorEditItem2,
                bindingNavigatorDeleteItem2,
                bindingNavigatorRefreshItem2,
                toolStripSeparator2,
                InterpolateToolStripButton});
            TabulationdataBindingNavigator.Location = new Point(987, 1);
            TabulationdataBindingNavigator.MoveFirstItem = bindingNavigatorMoveFirstItem2;
            TabulationdataBindingNavigator.MoveLastItem = bindingNavigatorMoveLastItem2;
            TabulationdataBindingNavigator.MoveNextItem = bindingNavigatorMoveNextItem2;
            TabulationdataBindingNavigator.MovePreviousItem = bindingNavigatorMovePreviousItem2;
            TabulationdataBindingNavigator.Name = "TabulationdataBindingNavigator";
            TabulationdataBindingNavigator.PositionItem = bindingNavigatorPositionItem2;
            TabulationdataBindingNavigator.Size = new Size(347, 27);
            TabulationdataBindingNavigator.TabIndex = 8;
            TabulationdataBindingNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem2
            // 
            bindingNavigatorCountItem2.Name = "bindingNavigatorCountItem2";
            bindingNavigatorCountItem2.Size = new Size(45, 24);
            bindingNavigatorCountItem2.Text = "of {0}";
            bindingNavigatorCountItem2.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem2
            // 
            bindingNavigatorMoveFirstItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem2.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem2.Image");
            bindingNavigatorMoveFirstItem2.Name = "bindingNavigatorMoveFirstItem2";
            bindingNavigatorMoveFirstItem2.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem2.Size = new Size(23, 24);
            bindingNavigatorMoveFirstItem2.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem2
            // 
            bindingNavigatorMovePreviousItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem2.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem2.Image");
            bindingNavigatorMovePreviousItem2.Name = "bindingNavigatorMovePreviousItem2";
            bindingNavigatorMovePreviousItem2.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem2.Size = new Size(23, 24);
            bindingNavigatorMovePreviousItem2.Text = "Move previous";
            // 
            // bindingNavigatorSeparator6
            // 
            bindingNavigatorSeparator6.Name = "bindingNavigatorSeparator6";
            bindingNavigatorSeparator6.Size = new Size(6, 27);
            // 
            // bindingNavigatorPositionItem2
            // 
            bindingNavigatorPositionItem2.AccessibleName = "Position";
            bindingNavigatorPositionItem2.AutoSize = false;
            bindingNavigatorPositionItem2.Name = "bindingNavigatorPositionItem2";
            bindingNavigatorPositionItem2.Size = new Size(65, 27);
            bindingNavigatorPositionItem2.Text = "0";
            bindingNavigatorPositionItem2.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator7
            // 
            bindingNavigatorSeparator7.Name = "bindingNavigatorSeparator7";
            bindingNavigatorSeparator7.Size = new Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem2
            // 
            bindingNavigatorMoveNextItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem2.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem2.Image");
            bindingNavigatorMoveNextItem2.Name = "bindingNavigatorMoveNextItem2";
            bindingNavigatorMoveNextItem2.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem2.Size = new Size(23, 24);
            bindingNavigatorMoveNextItem2.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem2
            // 
            bindingNavigatorMoveLastItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem2.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem2.Image");
            bindingNavigatorMoveLastItem2.Name = "bindingNavigatorMoveLastItem2";
            bindingNavigatorMoveLastItem2.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem2.Size = new Size(23, 24);
            bindingNavigatorMoveLastItem2.Text = "Move last";
            // 
            // bindingNavigatorSeparator8
            // 
            bindingNavigatorSeparator8.Name = "bindingNavigatorSeparator8";
            bindingNavigatorSeparator8.Size = new Size(6, 27);
            // 
            // bindingNavigatorAddNewItem2
            // 
            bindingNavigatorAddNewItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem2.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem2.Image");
            bindingNavigatorAddNewItem2.Name = "bindingNavigatorAddNewItem2";
            bindingNavigatorAddNewItem2.RightToLeftAutoMirrorImage = true;
            bindingNavigatorAddNewItem2.Size = new Size(23, 24);
            bindingNavigatorAddNewItem2.Text = "Add new";
            bindingNavigatorAddNewItem2.Click += new EventHandler(bindingNavigatorAddNewItem2_Click);
            // 
            // bindingNavigatorEditItem2
            // 
            bindingNavigatorEditItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorEditItem2.Image = Properties.Resources.EditTableHS;
            bindingNavigatorEditItem2.ImageTransparentColor = Color.Magenta;
            bindingNavigatorEditItem2.Name = "bindingNavigatorEditItem2";
            bindingNavigatorEditItem2.Size = new Size(23, 24);
            bindingNavigatorEditItem2.Text = "Edit";
            bindingNavigatorEditItem2.Click += new EventHandler(bindingNavigatorEditItem2_Click);
            // 
            // bindingNavigatorDeleteItem2
            // 
            bindingNavigatorDeleteItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorDeleteItem2.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem2.Image");
            bindingNavigatorDeleteItem2.Name = "bindingNavigatorDeleteItem2";
            bindingNavigatorDeleteItem2.RightToLeftAutoMirrorImage = true;
            bindingNavigatorDeleteItem2.Size = new Size(23, 24);
            bindingNavigatorDeleteItem2.Text = "Delete";
            bindingNavigatorDeleteItem2.Click += new EventHandler(bindingNavigatorDeleteItem2_Click);
            // 
            // bindingNavigatorRefreshItem2
            // 
            bindingNavigatorRefreshItem2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorRefreshItem2.Image = Properties.Resources.RefreshDocViewHS;
            bindingNavigatorRefreshItem2.ImageTransparentColor = Color.Magenta;
            bindingNavigatorRefreshItem2.Name = "bindingNavigatorRefreshItem2";
            bindingNavigatorRefreshItem2.Size = new Size(23, 24);
            bindingNavigatorRefreshItem2.Text = "Refresh";
            bindingNavigatorRefreshItem2.Click += new EventHandler(bindingNavigatorRefreshItem2_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 27);
            // 
            // InterpolateToolStripButton
            // 
            InterpolateToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            InterpolateToolStripButton.Image = Properties.Resources.FormRunHS;
            InterpolateToolStripButton.ImageTransparentColor = Color.Magenta;
            InterpolateToolStripButton.Name = "InterpolateToolStripButton";
            InterpolateToolStripButton.Size = new Size(23, 20);
            InterpolateToolStripButton.Text = "Interpolate";
            InterpolateToolStripButton.Click += new EventHandler(InterpolateToolStripButton_Click);
            // 
            // SubstancesPropertiesForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1335, 654);
            this.Controls.Add(tableLayoutPanel1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "SubstancesPropertiesForm";
            this.Text = "SubstancesPropertiesForm";
            this.Load += new EventHandler(SubstancesPropertiesForm_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)SubstancesDataGridView).EndInit();
            ((ISupportInitialize)TabulationsDataGridView).EndInit();
            ((ISupportInitialize)TabulationdataDataGridView).EndInit();
            ((ISupportInitialize)SubstancesBindingNavigator).EndInit();
            SubstancesBindingNavigator.ResumeLayout(false);
            SubstancesBindingNavigator.PerformLayout();
            ((ISupportInitialize)SubstancesBindingSource).EndInit();
            ((ISupportInitialize)TabulationsBindingNavigator).EndInit();
            TabulationsBindingNavigator.ResumeLayout(false);
            TabulationsBindingNavigator.PerformLayout();
            ((ISupportInitialize)TabulationsBindingSource).EndInit();
            ((ISupportInitialize)TabulationdataBindingNavigator).EndInit();
            TabulationdataBindingNavigator.ResumeLayout(false);
            TabulationdataBindingNavigator.PerformLayout();
            ((ISupportInitialize)TabulationdataBindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
