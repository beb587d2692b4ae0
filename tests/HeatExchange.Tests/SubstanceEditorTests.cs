/*
 * Tests the property grid editors for substances and mixtures by driving their modal dialogs.
 * EditValue and EditMixture block while a dialog is shown, so each test arms WhenOpen timers
 * before the blocking call. The timers' ticks are handled by the dialog's message loop, which lets
 * them find the dialog by type and click through it as a user would. PickInView does this for the
 * SubstancesView chooser. Assertions cover the returned substance, the mixture's components and
 * values, the change event, and whether cancelling keeps the mixture unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using HeatExchange.Forms;
using HeatExchange.PropertyGridUtils;
using Xunit;

namespace HeatExchange.Tests
{
    public class SubstanceEditorTests : FreshDatabase
    {
        // Runs the action once a form of type T is open (as a user would act on a dialog).
        private static void WhenOpen<T>(Action<T> action) where T : Form
        {
            // The Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // loop runs and can poll every 50 ms for the form.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null) return;
                // Stopping before acting makes the action run once, even when it opens another
                // modal dialog and the form stays open.
                timer.Stop();
                action(form);
            };
            timer.Start();
        }

        // Picks the row whose name starts with the given text in the open SubstancesView.
        private static void PickInView(string name)
        {
            WhenOpen<SubstancesView>(v =>
            {
                DataGridView grid = v.Controls.OfType<DataGridView>().First();
                // Column 1 holds the name; First throws if no row starts with the given text.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells[1].Value).StartsWith(name));
                grid.CurrentCell = row.Cells[1];
                v.OK_Button.PerformClick();
            });
        }

        [Fact]
        public void WallMaterialChosenInDialogComesBackWithItsLambdaCurve()
        {
            PickInView("Сталь");
            WhenOpen<SubstanceForm>(f => { f.SelectButton.PerformClick(); f.OK_Button.PerformClick(); });

            // This blocks until the dialogs close, and the timers armed above close them.
            Substance wall = (Substance)new SubstancesEditor().EditValue(null, null, new Substance(2));

            Assert.NotEqual(0, wall.SubstanceID);
            Assert.StartsWith("Сталь", wall.ToString());
            Assert.InRange(wall.InterpValue(CharacteristicsCode.lambda, 100), 10.0, 60.0);
        }

        [Fact]
        public void WaterAddedToMixtureCarriesItsPropertiesAndRaisesTheEvent()
        {
            SubstancesMixture mix = new SubstancesMixture();
            int raised = 0;
            // The event is static, so the handler is removed after editing to keep the count from
            // leaking into other tests.
            SubstancesMixCollectionEditor.MyPropertyValueChangedEventHandler h = s => raised++;
            SubstancesMixCollectionEditor.MyPropertyValueChanged += h;
            PickInView("Вода");
            WhenOpen<SubstancesMixtureForm>(f => { f.AddButton.PerformClick(); f.OK_Button.PerformClick(); });

            new SubstancesMixCollectionEditor().EditValue(null, null, mix);
            SubstancesMixCollectionEditor.MyPropertyValueChanged -= h;

            Assert.Equal(1, raised);
            Assert.Single(mix);
            // A sole added component takes the whole 100 percent.
            Assert.Equal(100.0, mix[0].MassFractionPercentage);
            Assert.InRange(mix.InterpValue(CharacteristicsCode.ro, 20), 995.0, 1000.0);
        }

        [Fact]
        public void CancelLeavesMixtureAsItWas()
        {
            SubstancesMixture mix = new SubstancesMixture();
            mix.Add(new SubstanceMassFraction { Substance = new Substance(1), MassFractionPercentage = 100 });
            WhenOpen<SubstancesMixtureForm>(f =>
            {
                // The fraction is changed to 40 in the grid and then cancelled, so the mixture
                // must keep 100 and EditMixture must return false.
                f.ComponentsDataGridView.Rows[0].Cells[1].Value = 40.0;
                f.Cancel_Button.PerformClick();
            });

            Assert.False(mix.EditMixture());

            Assert.Single(mix);
            Assert.Equal(100.0, mix[0].MassFractionPercentage);
        }

        [Fact]
        public void CondensingSideShowsRNotBetaAndEnteredDensityReachesMixture()
        {
            SubstancesMixture mix = new SubstancesMixture();
            mix.HeatProcess = BasicHeatExchanger.HeatProcesses.Condensation;
            CharacteristicsCode[] shown = null;
            PickInView("Вода");
            WhenOpen<SubstancesMixtureForm>(f =>
            {
                f.AddButton.PerformClick();
                DataGridView grid = f.CharacteristicsDataGridView;
                // The characteristics listed for a condensation process are recorded here and
                // checked after the dialog closes.
                shown = grid.Rows.Cast<DataGridViewRow>().Select(r => ((Characteristic)r.DataBoundItem).DependentCharactID).ToArray();
                int col = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "DependentPointCharactValue").Index;
                // Array.IndexOf returns -1 when ro is not listed, so this row lookup requires ro
                // to be shown.
                grid.Rows[Array.IndexOf(shown, CharacteristicsCode.ro)].Cells[col].Value = 1100.0;
                f.OK_Button.PerformClick();
            });

            Assert.True(mix.EditMixture());

            Assert.Contains(CharacteristicsCode.r, shown);
            Assert.DoesNotContain(CharacteristicsCode.beta, shown);
            // The entered 1100 must win over the tabulated water density, which the earlier test
            // expects to lie between 995 and 1000 at 20.
            Assert.Equal(1100.0, mix.InterpValue(CharacteristicsCode.ro, 20));
        }
    }
}
