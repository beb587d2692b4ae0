/*
 * UI tests that open the editor forms, press their binding-navigator buttons and script the modal
 * windows those buttons open, then check the result with direct queries. Click starts a WinForms
 * timer before the button click. The click blocks inside each modal window's message loop, and the
 * timer's ticks run there, answering each new modal window with the next step, or Cancel once the
 * steps are used up. Scalar reads one value on the shared connection and leaves it open or closed
 * as it found it.
 */
extern alias SystemData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using SystemData::System.Data;
using HeatExchange.Forms;
using Xunit;

namespace HeatExchange.Tests
{
    public class EditorDialogTests : FreshDatabase
    {
        // Clicks the editor's button; each modal window it opens (dialog or message box) is answered
        // by the next step, in order. Returns the titles of the windows answered.
        private static List<string> Click(Form editor, string navigator, string item, params Action<Form>[] steps)
        {
            List<string> titles = new List<string>();
            // A dialog the editor shows again (its add loops) counts as new once it has been hidden.
            HashSet<Form> answered = new HashSet<Form>();
            // Once an answered dialog hides, it is dropped from the set, so the same Form shown
            // again by an add loop is treated as a new window.
            EventHandler hidden = (o, a) => { if (!((Form)o).Visible) answered.Remove((Form)o); };
            // This is the WinForms timer, whose Tick is dispatched by the message loop, including
            // the modal loop the click below blocks in. That is why it can answer windows while
            // PerformClick has not returned.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Application.OpenForms lists forms in the order they opened, so scanning from the
                // end reaches the newest window first.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (f == editor || !f.Visible || !f.Modal || answered.Contains(f)) continue;
                    answered.Add(f);
                    // Removing the handler first keeps it from being attached twice when the same
                    // dialog is shown again.
                    f.VisibleChanged -= hidden;
                    f.VisibleChanged += hidden;
                    titles.Add(f.Text);
                    // With four steps, windows one to four get steps[0] to steps[3], and a fifth
                    // window would be cancelled.
                    if (titles.Count <= steps.Length) steps[titles.Count - 1](f);
                    else f.DialogResult = DialogResult.Cancel;
                    // Only one window is answered per tick; the next one waits at least another 50
                    // ms tick.
                    return;
                }
            };
            timer.Start();
            Nav(editor, navigator).Items[item].PerformClick();
            // PerformClick returns only after every modal window it opened has closed, so no tick
            // is lost by stopping here.
            timer.Stop();
            return titles;
        }

        private static BindingNavigator Nav(Form editor, string name)
        {
            // Searches nested controls too; a name that is not found makes the [0] index throw.
            return (BindingNavigator)editor.Controls.Find(name, true)[0];
        }

        private static Form Open(Form editor)
        {
            editor.Show();
            // Lets the shown form process its pending messages before the test reads its
            // navigators.
            Application.DoEvents();
            return editor;
        }

        private static object Scalar(string sql)
        {
            OleDbConnection con = MyUtils.DbConnection;
            bool wasClosed = con.State == ConnectionState.Closed;
            if (wasClosed) con.Open();
            object value = new OleDbCommand(sql, con).ExecuteScalar();
            if (wasClosed) con.Close();
            return value;
        }

        [Fact]
        public void EditedSubstanceKeepsItsPreselectedType()
        {
            using (Form spf = Open(new SubstancesPropertiesForm()))
            {
                BindingSource substances = Nav(spf, "SubstancesBindingNavigator").BindingSource;
                // Find gives the index of the first substance whose type is 2, so the edit dialog
                // opens on that row.
                substances.Position = substances.Find("SUBSTANCE_TYPE_ID", 2);
                Click(spf, "SubstancesBindingNavigator", "bindingNavigatorEditItem", d =>
                {
                    ((SubstanseDlgForm)d).SubstanceNameTextBox.Text = "Сталь переименованная";
                    d.DialogResult = DialogResult.OK;
                });
            }

            // The renamed substance must still carry type 2, the type it had when selected.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT SUBSTANCE_TYPE_ID FROM SUBSTANCES WHERE SUBSTANCE_NAME='Сталь переименованная'")));
        }

        [Fact]
        public void DataPointIsAddedOnceAndItsRepeatIsRefused()
        {
            int before = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TABULATIONDATA"));
            Action<Form> point = d =>
            {
                ((TabulationdataDlgForm)d).XTextBox.Text = (1234.5).ToString();
                ((TabulationdataDlgForm)d).YTextBox.Text = (6.5).ToString();
                d.DialogResult = DialogResult.OK;
            };
            List<string> titles;
            using (Form spf = Open(new SubstancesPropertiesForm()))
            {
                // The add button loops. The first point is saved, the identical second one is
                // refused with a message box that is closed, and the dialog shown once more is
                // cancelled, which ends the loop.
                titles = Click(spf, "TabulationdataBindingNavigator", "bindingNavigatorAddNewItem2",
                    point, point, m => m.Close(), d => d.DialogResult = DialogResult.Cancel);
            }

            Assert.Equal("Ошибка добавления записи", titles[2]);
            Assert.Equal(4, titles.Count);
            // Only the first point reached the table, so the count rose by exactly one and the x
            // value appears once.
            Assert.Equal(before + 1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TABULATIONDATA")));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TABULATIONDATA WHERE TABULATION_DATA_X=1234.5")));
        }

        [Fact]
        public void CatalogueUnitEditedAndAddedAsCopyKeepTheChosenTubeLayout()
        {
            using (Form stf = Open(new ShellAndTubeForm()))
            {
                Click(stf, "ShellAndTubeBindingNavigator", "bindingNavigatorEditItem", d =>
                {
                    ((ShellAndTubeDlgForm)d).TypeTextBox.Text = "ТН-изменен";
                    ((ShellAndTubeDlgForm)d).TubeLayoutComboBox.SelectedValue = 2;
                    d.DialogResult = DialogResult.OK;
                });
                // Adding shows the dialog prefilled from the current row. The first copy is saved,
                // and the dialog the add loop shows again is cancelled.
                Click(stf, "ShellAndTubeBindingNavigator", "bindingNavigatorAddNewItem", d =>
                {
                    ((ShellAndTubeDlgForm)d).TypeTextBox.Text = "ТН-копия";
                    d.DialogResult = DialogResult.OK;
                }, d => d.DialogResult = DialogResult.Cancel);
            }

            // Both the edited unit and its copy keep tube layout 2, the layout chosen in the first
            // dialog.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT TUBE_LAYOUT_ID FROM SHELLANDTUBE WHERE TYPE='ТН-изменен'")));
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT TUBE_LAYOUT_ID FROM SHELLANDTUBE WHERE TYPE='ТН-копия'")));
        }
    }
}
