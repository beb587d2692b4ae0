using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HeatExchange.Forms;
using HeatExchange.PropertyGridUtils;
using Xunit;

// The tests share MyUtils.DbConnection and make WinForms controls, so they must not run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HeatExchange.Tests
{
    public class ExchangerTests : FreshDatabase
    {
        // The first substance of the type whose name starts with the given text, with its curves read.
        private static Substance Read(int type, string name)
        {
            Substance s = new Substance(type);
            OleDbCommand cmd = new OleDbCommand("SELECT SUBSTANCE_ID, SUBSTANCE_NAME FROM SUBSTANCES WHERE SUBSTANCE_TYPE_ID=?;", MyUtils.DbConnection);
            cmd.Parameters.Add("SUBSTANCE_TYPE_ID", OleDbType.UnsignedInt);
            cmd.Parameters["SUBSTANCE_TYPE_ID"].Value = type;
            MyUtils.DbConnection.Open();
            OleDbDataReader r = cmd.ExecuteReader();
            while (s.SubstanceID == 0 && r.Read())
                if (((string)r["SUBSTANCE_NAME"]).StartsWith(name))
                {
                    s.SubstanceID = (int)r["SUBSTANCE_ID"];
                    s.SubstanceName = (string)r["SUBSTANCE_NAME"];
                }
            r.Close();
            MyUtils.DbConnection.Close();
            s.ReadCharacteristicsFromDB(MyUtils.DbConnection);
            return s;
        }

        // Water on both sides and a steel wall, as the grid's editors set them.
        private static T WaterAndSteel<T>(T hx) where T : BasicHeatExchanger
        {
            hx.Mix1.Add(new SubstanceMassFraction { Substance = Read(1, "Вода"), MassFractionPercentage = 100 });
            hx.Mix2.Add(new SubstanceMassFraction { Substance = Read(1, "Вода"), MassFractionPercentage = 100 });
            hx.WallMaterialSubstance = Read(2, "Сталь");
            return hx;
        }

        // Расчет > Рассчитать: the exchanger's form calculates into its report box.
        private static string Calculate(BasicHeatExchanger hx)
        {
            using (HeatExchangerForm form = new HeatExchangerForm { HeatExchanger = hx })
            {
                form.Calculate();
                return form.Controls.Find("ResultRichTextBox", true)[0].Text;
            }
        }

        // The number after the tab of the report line that starts with the label.
        private static double Value(string report, string label)
        {
            string line = report.Split('\n').First(l => l.StartsWith(label));
            return double.Parse(line.Substring(line.IndexOf('\t') + 1), CultureInfo.CurrentCulture);
        }

        // An annular tube cooling water with water, checked.
        private static AnnularTube AnnularTubeWaterToWater()
        {
            AnnularTube hx = WaterAndSteel(new AnnularTube());
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
            hx.InitialTemperature1 = 80; hx.FinalTemperature1 = 40; hx.MassFlow1 = 1000;
            hx.InitialTemperature2 = 15; hx.MassFlow2 = 1500;
            hx.InnerTubeInternalDiameter = 25; hx.OuterTubeInternalDiameter = 50; hx.WallThickness = 2;
            return hx;
        }

        [Fact]
        public void AnnularTubeCoolsWaterWithWater()
        {
            AnnularTube hx = AnnularTubeWaterToWater();
            string report = Calculate(hx);

            Assert.DoesNotContain("ОШИБКА", report);
            Assert.InRange(Value(report, "Тепловой поток по продукту, Вт:"), 45000.0, 48000.0);
            Assert.InRange(Value(report, "Требуемая поверхность теплообмена, м.кв.:"), 0.5, 20.0);

            // The annulus is sized by its equivalent diameter D - (d + 2w) = 0.021 m: Re = 4m/(πμ(D + d + 2w)),
            // and in the transitional regime 0.0015·Re^1.09·Pr^0.43·(Pr/Prw)^0.25 = α·0.021/λ.
            double t2 = hx.MeanTemperature2(), tw2 = hx.WallTemperature2, re = Value(report, "Критерий Рейнольдса для внешней трубы:");
            Assert.InRange(re / (4 * hx.RecalcMassFlow2 / (Math.PI * hx.DynamicViscosity2(t2) * 0.079)), 0.999, 1.001);
            double nu = 0.0015 * Math.Pow(re, 1.09) * Math.Pow(hx.Prandtl2(t2), 0.43) * Math.Pow(hx.Prandtl2(t2) / hx.Prandtl2(tw2), 0.25);
            Assert.InRange(hx.Alpha2(tw2) * 0.021 / hx.HeatConductionCoefficient2(t2) / nu, 0.999, 1.001);
            // Gr = gβd³ρ²Δt/μ², Δt being the whole stream-to-wall difference.
            double t1 = hx.MeanTemperature1(), tw1 = hx.WallTemperature1;
            double gr = BasicHeatExchanger.g * hx.CoefficientOfCubicalExpansion1(t1) * Math.Pow(0.025, 3) * Math.Pow(hx.Density1(t1) / hx.DynamicViscosity1(t1), 2) * (t1 - tw1);
            Assert.InRange(hx.Grashof1(t1, tw1) / gr, 0.999, 1.001);
        }

        // A failed base check (here the product flow) stops the calculation, though the substances are valid.
        [Fact]
        public void MissingProductFlowStopsTheCalculation()
        {
            foreach (BasicHeatExchanger hx in new BasicHeatExchanger[] { AnnularTubeWaterToWater(), PlateWaterToWater() })
            {
                hx.MassFlow1 = double.NaN;

                string report = Calculate(hx);

                Assert.Contains("ОШИБКА: Не задан массовый расход продукта", report);
                Assert.DoesNotContain("Требуемая поверхность", report);
            }
        }

        [Fact]
        public void ShellAndTubeCatalogueUnitIsChecked()
        {
            ShellAndTube hx = WaterAndSteel(new ShellAndTube());
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
            hx.InitialTemperature1 = 80; hx.FinalTemperature1 = 40; hx.MassFlow1 = 10000;
            hx.InitialTemperature2 = 15; hx.MassFlow2 = 15000;
            hx.ShellAndTubeCharacteristics.ShellAndTubeID = 1;

            string report = Calculate(hx);

            Assert.DoesNotContain("ОШИБКА", report);
            Assert.Equal(hx.ShellAndTubeCharacteristics.HeatTransferArea, Value(report, "Действительная поверхность теплообмена, м.кв.:"), 3);
            Assert.InRange(Value(report, "Требуемая поверхность теплообмена, м.кв.:"), 1.0, 100.0);
        }

        // A plate exchanger cooling water with water, checked.
        private static Plate PlateWaterToWater()
        {
            Plate hx = WaterAndSteel(new Plate());
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
            hx.InitialTemperature1 = 80; hx.FinalTemperature1 = 40; hx.MassFlow1 = 5000;
            hx.InitialTemperature2 = 15; hx.MassFlow2 = 7500;
            hx.PressureLoss = 0.05; hx.EquivalentDiameter = 8; hx.FlowArea = 0.0011; hx.PlateCount = 40;
            return hx;
        }

        // Steam condensing on the non-product side (its flow field hidden, left from before) takes its flow
        // from the product's load, on either side.
        [Fact]
        public void ShellAndTubeCondensingSideBalancesTheProduct()
        {
            foreach (bool product1 in new[] { true, false })
            {
                ShellAndTube hx = WaterAndSteel(new ShellAndTube());
                hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
                hx.ShellAndTubeCharacteristics.ShellAndTubeID = 1;
                hx.IsProduct1 = product1;
                hx.InitialTemperature1 = hx.InitialTemperature2 = 20; hx.FinalTemperature1 = hx.FinalTemperature2 = 60;
                hx.MassFlow1 = hx.MassFlow2 = 10000;
                if (product1) { hx.HeatProcess2 = BasicHeatExchanger.HeatProcesses.Condensation; hx.Pressure2 = 0.3; }
                else { hx.HeatProcess1 = BasicHeatExchanger.HeatProcesses.Condensation; hx.Pressure1 = 0.3; }

                Assert.DoesNotContain("ОШИБКА", Calculate(hx));
                Assert.InRange(hx.HeatLoad1() / hx.HeatLoad2(), 0.999, 1.001);
            }
        }

        // A product boiling only up to its boiling point needs no superheating: the stages shown make up the total.
        [Fact]
        public void ShellAndTubeBoilingProductAddsOnlyItsStages()
        {
            ShellAndTube hx = WaterAndSteel(new ShellAndTube());
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
            hx.ShellAndTubeCharacteristics.ShellAndTubeID = 1;
            hx.HeatProcess1 = BasicHeatExchanger.HeatProcesses.Vaporation; hx.Pressure1 = 0.1; hx.UseTemperature = true;
            hx.InitialTemperature1 = 20; hx.FinalTemperature1 = 90; hx.MassFlow1 = 100;
            hx.InitialTemperature2 = 180; hx.FinalTemperature2 = 140;

            string report = Calculate(hx);

            Assert.Contains("Конечная температура пара продукта принимается равной температуре кипения.", report);
            double stages = report.Split('\n').Where(l => l.StartsWith("Требуемая поверхность теплообмена, м.кв.:")).Sum(l => Value(l, ""));
            Assert.InRange(Value(report, "Требуемая общая поверхность теплообмена, м.кв.:"), stages * 0.999, stages * 1.001);
        }

        [Fact]
        public void PlateHeatsWaterWithWater()
        {
            string report = Calculate(PlateWaterToWater());

            Assert.DoesNotContain("ОШИБКА", report);
            // The correction factor lowers the mean temperature difference, so it raises the required area.
            double area = Value(report, "Требуемая поверхность теплообмена, м.кв.:"), factor = Value(report, "Коррекция средней разности температур:");
            Assert.InRange(factor, 0.5, 0.99);
            Assert.InRange(Value(report, "Требуемая поверхность теплообмена с учетом коррекции, м.кв.:"), area / factor * 0.995, area / factor * 1.005);
        }

        [Fact]
        public void InternalCoilHeatsAgitatedWater()
        {
            InternalCoil hx = WaterAndSteel(new InternalCoil());
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
            // With the heat flow given, the grid hides the vessel's start temperature.
            hx.InitialTemperature1 = 90; hx.FinalTemperature1 = 70;
            hx.FinalTemperature2 = 60; hx.SetHeatFlow = 50000;
            hx.CoilTubeDiameter = 57; hx.WallThickness = 3; hx.CoilingDiameter = 1000; hx.CoilingStep = 100; hx.RingCount = 10;
            hx.Power = 2; hx.Volume = 2;

            string report = Calculate(hx);

            Assert.DoesNotContain("ОШИБКА", report);
            Assert.InRange(Value(report, "Требуемая поверхность теплообмена, м.кв.:"), 0.1, 20.0);

            // A failed base check stops the calculation.
            hx.FinalTemperature2 = double.NaN;
            Assert.DoesNotContain("Требуемая поверхность теплообмена", Calculate(hx));
        }

        [Fact]
        public void JacketHeatsAgitatedWaterAndSizesItsInsulation()
        {
            Jacket hx = WaterAndSteel(new Jacket());
            hx.InsulationMaterialSubstance = Read(3, "");
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.СheckingСalculation;
            hx.InitialTemperature1 = 90; hx.FinalTemperature1 = 70;
            hx.FinalTemperature2 = 60; hx.SetHeatFlow = 30000;
            hx.CoilTubeDiameter = 76; hx.JacketWallThickness = 4; hx.WallThickness = 8;
            hx.CoilingDiameter = 1200; hx.CoilingStep = 100; hx.RingCount = 10;
            hx.Power = 2; hx.Volume = 2;

            string report = Calculate(hx);

            Assert.DoesNotContain("ОШИБКА", report);
            Assert.InRange(Value(report, "Требуемая поверхность теплообмена, м.кв.:"), 0.1, 20.0);
            Assert.InRange(Value(report, "Толщина слоя изоляции, мм:"), 1.0, 500.0);

            // A channel keeps its height when a tube diameter is set, and its turns are as high as the channel.
            hx.JacketType = Jacket.JaketTypes.Channel; hx.A = 100; hx.B = 50; hx.CoilTubeDiameter = 76;
            report = Calculate(hx);
            Assert.Equal(100.0, Value(report, "Высота швеллера, мм:"));
            Assert.Equal(Math.PI * 1.2 * (10 * 0.1 + 0.1), Value(report, "Обеспечиваемая поверхность теплообмена, м.кв.:"), 3);

            // Sized by its fill height, with an agitator and without one; the grid offers no step or turn count there.
            hx.CalculationType = BasicHeatExchanger.CalculationTypes.ApproximateСalculation; hx.Innage = 1.5;
            hx.CoilingStep = double.NaN; hx.RingCount = double.NaN;
            report = Calculate(hx);
            Assert.InRange(Value(report, "Шаг навивки рубашки, м.:"), 0.1, 1.5);
            Assert.InRange(Value(report, "Толщина слоя изоляции, мм:"), 1.0, 500.0);
            hx.IsWithAgitator = false;
            Assert.InRange(Value(Calculate(hx), "Требуемая поверхность теплообмена, м.кв.:"), 0.1, 20.0);

            // A failed base check stops the calculation.
            hx.FinalTemperature2 = double.NaN;
            Assert.DoesNotContain("Требуемая поверхность теплообмена", Calculate(hx));
        }

        [Fact]
        public void GridListsPropertiesInTheirOrder()
        {
            AnnularTube hx = new AnnularTube();

            string[] names = TypeDescriptor.GetConverter(hx).GetProperties(hx).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();

            string[] side1 = { "IsProduct1", "IsLiquid1", "Mix1", "InitialTemperature1", "FinalTemperature1", "MassFlow1" };
            Assert.Equal(side1, names.Where(side1.Contains));
        }

        [Fact]
        public void CoilApproximateGridOffersWhatItsCalculationNeeds()
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(new InternalCoil());

            Assert.True(pdc["WallThickness"].IsBrowsable);
            Assert.True(pdc["CoilingDiameter"].IsBrowsable);
        }

        [Fact]
        public void EmptyFluidGivesTheReportsErrorLine()
        {
            AnnularTube hx = new AnnularTube();

            string report = Calculate(hx);

            Assert.Contains("ОШИБКА: Для продукта не задано вещество/смесь", report);
        }

        // The report's right-click menu copies and pastes; a selected report can be recalculated and cleared.
        [Fact]
        public void ReportPaneCopiesPastesAndClearsASelection()
        {
            using (HeatExchangerForm form = new HeatExchangerForm { HeatExchanger = AnnularTubeWaterToWater() })
            {
                form.Show();
                form.Calculate();
                RichTextBox report = (RichTextBox)form.Controls.Find("ResultRichTextBox", true)[0];
                ContextMenuStrip menu = report.ContextMenuStrip;

                // With an empty clipboard (Mono then gives no data object) the menu opens with Вставить disabled.
                Clipboard.Clear();
                menu.Show(report, System.Drawing.Point.Empty);
                Assert.False(menu.Items["popupPaste"].Enabled);

                // The last line's value (Mono's RTF garbles copied Cyrillic) is pasted at that line's end,
                // just before the report's closing empty line.
                int start = report.Text.LastIndexOf('\t') + 1, end = report.TextLength - 1;
                report.Select(start, end - start);
                string copied = report.SelectedText;
                menu.Show(report, System.Drawing.Point.Empty);
                Assert.True(menu.Items["popupCopy"].Enabled);
                menu.Items["popupCopy"].PerformClick();
                report.Select(end, 0);
                menu.Show(report, System.Drawing.Point.Empty);
                menu.Items["popupPaste"].PerformClick();
                Assert.EndsWith(copied + copied + "\n", report.Text);

                report.Select(0, report.TextLength);
                form.Calculate();
                Assert.Contains("Требуемая поверхность теплообмена", report.Text);
                report.Select(0, report.TextLength);
                report.ScrollToCaret();
                form.ClearResults();

                Assert.Equal("", report.Text);
            }
        }

        // A closed exchanger window is let go by the mixture editor's static event.
        [Fact]
        public void ClosedFormIsNoLongerHeldByTheMixtureEvent()
        {
            HeatExchangerForm form = new HeatExchangerForm { HeatExchanger = new AnnularTube() };
            form.Show();
            form.Close();

            Delegate handlers = (Delegate)typeof(SubstancesMixCollectionEditor).GetField("MyPropertyValueChanged", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.DoesNotContain(form, handlers == null ? new object[0] : handlers.GetInvocationList().Select(h => h.Target));
        }
    }
}
