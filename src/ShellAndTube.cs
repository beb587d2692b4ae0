using System;
using System.Text;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using HeatExchange.PropertyGridUtils;
using System.ComponentModel;

namespace HeatExchange
{
    /// <summary>
    /// The class is Serializable, but the four recalculated results below are NonSerialized, so a
    /// deserialized instance holds 0 in them until Calculation runs again. The characteristics,
    /// orientation, Phi, the UseTemperature flag and the required count are kept.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [Serializable]
    class ShellAndTube : BasicHeatExchanger
    {
        #region Private Fields

        /// <summary>
        /// Tube-side flow area, copied from TubeFlowArea at the start of every Calculation.
        /// FlowVelocity1 divides by this copy, not by the current characteristics.
        /// </summary>
        [NonSerialized]
        private double _recalcTubeFlowArea;
        /// <summary>
        /// Shell-side counterpart, copied from InterTubeFlowArea at the start of Calculation and
        /// used by FlowVelocity2.
        /// </summary>
        [NonSerialized]
        private double _recalcInterTubeFlowArea;
        /// <summary>
        /// Corrected mean temperature difference (correction factor times log mean difference). The
        /// parent's three-stage loop writes it into each stage copy, and only the short-calculation
        /// branch reads it, as the divisor for the required area.
        /// </summary>
        [NonSerialized]
        private double _totalLMTD;
        /// <summary>
        /// Required heat transfer area from the last Calculation. The three-stage loop sums it
        /// across stages, and the approximate search compares it with the catalogue area of each
        /// row.
        /// </summary>
        [NonSerialized]
        private double _recalcHeatTransferArea;
        /// <summary>
        /// Geometry of the chosen exchanger: tube diameter and length in millimetres, wall
        /// thickness, flow areas, area, layers and layout. The copy constructor builds a new object
        /// from it, so stage and search copies can change it without touching this instance.
        /// </summary>
        private ShellAndTubeCharacteristics _shellAndTubeCharacteristics;
        private bool _isVertical;
        /// <summary>
        /// Liquid choice for shell-side boiling. Alpha2 casts the enum to short and scales it by
        /// 0.6.
        /// </summary>
        private Phi_values _phi;
        /// <summary>
        /// When true and the product changes phase, the setter enables multi-calculation on that
        /// side's mix, and Calculation takes the three-stage path.
        /// </summary>
        private bool _useTemperature;
        /// <summary>
        /// How many fitting catalogue exchangers the approximate search lists before it stops. A
        /// value of 0 lists every fit.
        /// </summary>
        private int _requiredHeatExchangersCount;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Defaults: side 1 is the product, the layout is horizontal, Phi is water, neither side
        /// changes phase, the search wants one exchanger, and the characteristics start empty.
        /// _useTemperature is assigned as a field, so the setter that updates the mixes does not
        /// run here.
        /// </summary>
        public ShellAndTube()
            : base()
        {
            _isProduct1 = true;
            _isVertical = false;
            _phi = Phi_values.Water;
            _useTemperature = true;
            _recalcInterTubeFlowArea = 0.0;
            _recalcTubeFlowArea = 0.0;

            HeatProcess1 = HeatProcesses.NoAggregativeChange;
            HeatProcess2 = HeatProcesses.NoAggregativeChange;
            _requiredHeatExchangersCount = 1;

            _shellAndTubeCharacteristics = new ShellAndTubeCharacteristics();
        }

        /// <summary>
        /// Copies the inputs for the stage and search copies. The recalculated areas, _totalLMTD
        /// and _recalcHeatTransferArea are not copied and start at 0, so Calculation must run on
        /// the copy before those values are read.
        /// </summary>
        public ShellAndTube(ShellAndTube orgShellAndTube)
            : base(orgShellAndTube)
        {
            _isVertical = orgShellAndTube._isVertical;
            _phi = orgShellAndTube._phi;
            _useTemperature = orgShellAndTube._useTemperature;

            // A new characteristics object is built from the original, so a search copy can set
            // its own ShellAndTubeID without changing the exchanger chosen on this instance.
            _shellAndTubeCharacteristics = new ShellAndTubeCharacteristics(orgShellAndTube._shellAndTubeCharacteristics);

            _requiredHeatExchangersCount = orgShellAndTube._requiredHeatExchangersCount;
        }

        #endregion Constructors

        #region Public Properties

        public double TubeExternalDiameter // наружный диаметр трубы, выбранный из справочных данных в БД, выводится здесь [мм]
        {
            get
            {
                return ShellAndTubeCharacteristics.TubeDiameter;
            }
        }

        public double WallThickness // толщина стенки труб, так же выбирается из справочных данных [мм] 
        {
            get
            {
                return _shellAndTubeCharacteristics.WallThiсkness;
            }
        }

        /// <summary>
        /// Result is in metres. A 25 mm tube with 2 mm walls gives (25 − 2·2) / 1000 = 0.021 m. The
        /// property is hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        public double TubeInternalDiameter // внутренний диаметр трубы, рассчитанный из наружного диаметра и толщины стенки, в [м]
        {
            get
            {
                return (TubeExternalDiameter - 2.0 * WallThickness) / 1000.0;
            }
        }

        /// <summary>
        /// Hidden from the property grid, like the other recalculated values that follow. Callers
        /// can only read it; only Calculation writes the field.
        /// </summary>
        [Browsable(false)]
        public double RecalcTubeFlowArea
        {
            get
            {
                return _recalcTubeFlowArea;
            }
        }

        [Browsable(false)]
        public double RecalcInterTubeFlowArea
        {
            get
            {
                return _recalcInterTubeFlowArea;
            }
        }

        [Browsable(false)]
        public double TotalLMTD
        {
            get
            {
                return _totalLMTD;
            }
        }

        [Browsable(false)]
        public double RecalcHeatTransferArea
        {
            get
            {
                return _recalcHeatTransferArea;
            }
        }

        public double TubeFlowArea
        {
            get
            {
                return _shellAndTubeCharacteristics.TubeFlowArea;
            }
        }

        /// <summary>
        /// The shell-side flow area is the larger of the cross-baffle and between-baffle areas, so
        /// 0.020 and 0.025 give 0.025. Validation treats a NaN or zero result as missing.
        /// </summary>
        public double InterTubeFlowArea
        {
            get
            {
                return Math.Max(_shellAndTubeCharacteristics.BaffleFlowArea,
                                _shellAndTubeCharacteristics.InterBaffleFlowArea);
            }
        }

        /// <summary>
        /// The setter stores the reference without copying, so the caller and this instance then
        /// share one characteristics object.
        /// </summary>
        public ShellAndTubeCharacteristics ShellAndTubeCharacteristics
        {
            get
            {
                return _shellAndTubeCharacteristics;
            }
            set
            {
                _shellAndTubeCharacteristics = value;
            }
        }
        #endregion Public Properties

        #region Public
        /// <summary>
        /// Writes the validation report and returns false if any check fails. Every check runs, so
        /// all problems are listed at once. The substance roles and states are printed first, then
        /// the base checks and substance properties, then the exchanger checks for the chosen
        /// calculation type.
        /// </summary>
        public override bool ValidateInputData(RichTextBox tb, RichTextBoxUtils.LinesFormatter linesFormatter)
        {
            bool isOk = true;

            linesFormatter.AddHeader2Line(tb, "Проверка исходных данных");

            linesFormatter.AddConcatStringLine(tb, "Вещество/смесь во внутренней трубе является ", IsProduct1 ? "продуктом" : "теплоносителем/хладагентом");
            if (this.HeatProcess1 == HeatProcesses.NoAggregativeChange)
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid1 ? "жидком" : "газообразном") + " состоянии");
            linesFormatter.AddConcatStringLine(tb, "Вещество/смесь во внешней трубе является ", IsProduct2 ? "продуктом" : "теплоносителем/хладагентом");
            if (this.HeatProcess2 == HeatProcesses.NoAggregativeChange)
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid2 ? "жидком" : "газообразном") + " состоянии");

            isOk = base.ValidateInputData(tb, linesFormatter);
            // The call stands before && isOk so the substance checks still run and print when the
            // base check has already failed.
            isOk = ValidateSubstanceProperties(tb, linesFormatter) && isOk;

            // Geometry checks apply to checking and approximate runs. A run from a given heat
            // transfer coefficient needs only that coefficient, which the else branch checks.
            if (CalculationType != CalculationTypes.ByHeatTransferCoefficient)
            {
                linesFormatter.AddHeader3Line(tb, "Проверка характеристик теплообменника");

                // Wall conductivity is read at 20.0 °C only to see whether the material has data.
                // The result section later reads it at the mean wall temperature.
                if (MyUtils.IsNaNOrZero(WallMaterialHeatConductionCoefficient(20.0)))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопроводности материала стенки");
                    isOk = false;
                }

                // Only a checking run needs a chosen exchanger and its dimensions. The approximate
                // run sets ShellAndTubeID on its copy for each database row and switches that copy
                // to a checking run.
                if (CalculationType == CalculationTypes.СheckingСalculation)
                {
                    if (this.ShellAndTubeCharacteristics.ShellAndTubeID == 0)
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не выбран теплообменник");
                        isOk = false;
                    }
                    if (MyUtils.IsNaNOrZero(WallThickness))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина стенки");
                        isOk = false;
                    }
                    if (MyUtils.IsNaNOrZero(TubeExternalDiameter))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задан диаметр труб теплообменника");
                        isOk = false;
                    }
                    // Tube length is required only for vertical condensation, because only the
                    // vertical condensation formulas in Alpha1 and Alpha2 use Length. Horizontal
                    // condensation uses a diameter instead.
                    if (HeatProcess1 == HeatProcesses.Condensation || HeatProcess2 == HeatProcesses.Condensation)
                    {
                        if (IsVertical && MyUtils.IsNaNOrZero(Length))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задана длина труб теплообменника");
                            isOk = false;
                        }
                    }
                    // A side that changes phase needs no velocity or Reynolds number, so its flow
                    // area is required only when that side keeps its state.
                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange && MyUtils.IsNaNOrZero(TubeFlowArea))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана площадь проходного сечения трубного пространства");
                        isOk = false;
                    }
                    if (HeatProcess2 == HeatProcesses.NoAggregativeChange && MyUtils.IsNaNOrZero(InterTubeFlowArea))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана площадь проходного сечения межтрубного пространства");
                        isOk = false;
                    }
                }

                // Only the geometry branch prints this summary line. The coefficient branch
                // reports a missing value without it.
                linesFormatter.AddConcatStringLine(tb, "Проверка ", isOk ? "завершена успешно" : "завершена с ошибками");
            }
            else
            {
                if (MyUtils.IsNaNOrZero(HeatTransferCoefficient))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопередачи");
                    isOk = false;
                }
            }
            return isOk;
        }

        /// <summary>
        /// Runs the calculation for the current CalculationType and writes the report to tb. Each
        /// branch keeps the same order: clear tb, validate and return on failure, RecalcInputData,
        /// print the inputs, then compute. Some stage copies and every search copy call back into
        /// this method with tb set to null, and the caller then reads RecalcHeatTransferArea and
        /// the recalculated temperatures from the copy.
        /// </summary>
        public override void Calculation(RichTextBox tb, RichTextBoxUtils.LinesFormatter linesFormatter)
        {
            bool showDebugInfo = HeatExchange.Properties.Settings.Default.ShowDebugInfoFlag;
            bool showReferenceData = HeatExchange.Properties.Settings.Default.ShowReferenceDataFlag;

            // Captured before any branch, so FlowVelocity1 and FlowVelocity2 use the
            // characteristics as they stand for this run. A zero area makes those divisions yield
            // infinity or NaN.
            _recalcTubeFlowArea = TubeFlowArea;
            _recalcInterTubeFlowArea = InterTubeFlowArea;

            // A product that keeps its state on either side turns off the three-stage path. The
            // field is set directly, so the mix flags handled by the UseTemperature setter are
            // left as they were, and nothing in this method sets the field back to true.
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange && IsProduct1 ||
                HeatProcess2 == HeatProcesses.NoAggregativeChange && IsProduct2)
                _useTemperature = false;

            // With a given heat transfer coefficient, the base class performs the whole run.
            if (CalculationType == CalculationTypes.ByHeatTransferCoefficient)
                base.Calculation(tb, linesFormatter);
            else if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                // Single-stage checking run. The stage copies prepared by the three-stage block
                // also come here, because that block sets UseTemperature to false on them.
                if (!UseTemperature)
                {
                    // Full mode writes a complete report. Short mode, used by stage copies, does
                    // not clear tb and prints less, because the parent has already written the
                    // header, characteristics and materials.
                    if (!UseShortCalculation)
                    {
                        if (tb != null)
                            tb.Clear();

                        linesFormatter.AddHeader1Line(tb, "Расчет кожухотрубчатого теплообменника ");

                        if (!ValidateInputData(tb, linesFormatter))
                            return;

                        linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

                        RecalcInputData();

                        linesFormatter.AddInputData(tb, this, showReferenceData);

                        linesFormatter.AddShellAndTubeCharacteristics(tb, _shellAndTubeCharacteristics);

                        linesFormatter.AddVarValueLine(tb, "Материал труб:", WallMaterialSubstance.ToString());
                        linesFormatter.AddVarValueLine(tb, "Расположение теплообменника:", (IsVertical ? "Вертикальное" : "Горизонтальное"));

                        linesFormatter.AddHeader2Line(tb, "Расчет");
                    }
                    else
                    {
                        // Short mode still validates and recalculates the inputs, because each
                        // stage copy has its own temperatures and phase settings.
                        if (!ValidateInputData(tb, linesFormatter))
                            return;

                        linesFormatter.AddVarValueLine(tb, "Проверка завершена");

                        RecalcInputData();

                        linesFormatter.AddInputData(tb, this, showReferenceData);
                    }

                    linesFormatter.AddVarValueLine(tb, "Средняя температура в трубном пространстве, гр.С:", MeanTemperature1());
                    linesFormatter.AddVarValueLine(tb, "Средняя температура в межтрубном пространстве, гр.С:", MeanTemperature2());
                    // The correction factor is printed only in full mode. Stage copies get their
                    // corrected difference from _totalLMTD instead.
                    if (!UseShortCalculation)
                    {
                        linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", MeanTemperatureDifference());
                        linesFormatter.AddVarValueLine(tb, "Поправочный коэффициент Epsilon DeltaT:", EpsilonDeltaT());
                        linesFormatter.AddVarValueLine(tb, "Средняя разность температур с учетом Epsilon DeltaT, гр.С:", EpsilonDeltaT() * MeanTemperatureDifference());
                    }

                    // Velocity and Reynolds number are printed only for a side that keeps its
                    // state. Phase-change sides use the condensation or boiling formulas in Alpha1
                    // and Alpha2, which need neither.
                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                    {
                        linesFormatter.AddVarValueLine(tb, "Скорость потока в трубном пространстве, м/с:", FlowVelocity1());
                        linesFormatter.AddVarValueLine(tb, "Рейнольдс для трубного пространства:", Reynolds1(), showDebugInfo);
                    }
                    if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                    {
                        linesFormatter.AddVarValueLine(tb, "Скорость потока в межтрубном пространстве, м/с:", FlowVelocity2());
                        linesFormatter.AddVarValueLine(tb, "Рейнольдс для межтрубного пространства:", Reynolds2(), showDebugInfo);
                    }
                    AddAlphaEquation(tb, linesFormatter);

                    // Must come before the result lines, because WallTemperature1,
                    // WallTemperature2 and the alpha values below are read at the wall
                    // temperatures it finds.
                    FindWallTemperature(tb, linesFormatter);

                    linesFormatter.AddHeader3Line(tb, "Найденные температуры стенок");

                    linesFormatter.AddVarValueLine(tb, "Температура стенки в трубном пространстве, гр.С:", WallTemperature1);
                    linesFormatter.AddVarValueLine(tb, "Температура стенки в межтрубном пространстве, гр.С:", WallTemperature2);
                    linesFormatter.AddVarValueLine(tb, "Первое уравнение системы:", a1(_wallTemperature1, _wallTemperature2), showDebugInfo);
                    linesFormatter.AddVarValueLine(tb, "Второе уравнение системы:", a2(_wallTemperature1, _wallTemperature2), showDebugInfo);

                    linesFormatter.AddHeader2Line(tb, "Результат расчета");

                    // Wall conductivity is taken at the average of the two wall temperatures, so
                    // 70 and 50 °C give 60 °C.
                    linesFormatter.AddHeatConductionCoefficient(tb, "Коэффициент теплопр-ти материала трубы", WallMaterialHeatConductionCoefficient((WallTemperature1 + WallTemperature2) / 2.0), UseMiscUnit);

                    linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в трубном пространстве", Alpha1(WallTemperature1), UseMiscUnit);
                    linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в межтрубном пр-ве", Alpha2(WallTemperature2), UseMiscUnit);

                    linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в трубном пр-ве", FoulingHeatResistance1(), UseMiscUnit);
                    linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в межтрубном пространстве", FoulingHeatResistance2(), UseMiscUnit);

                    linesFormatter.AddHeatTransferCoefficient(tb, "Коэффициент теплопередачи", HeatTransferCoefficientCalculation(), UseMiscUnit);
                    linesFormatter.AddHeatFlow(tb, "Тепловой поток по продукту", HeatLoadByProduct(), UseMiscUnit);
                    // Short mode: required area = heat load / corrected mean difference / heat
                    // transfer coefficient. With 200000, 30 and 800 this gives about 8.33. With
                    // _totalLMTD at 0 the division yields infinity or NaN, and such an area never
                    // passes a fit comparison.
                    if (UseShortCalculation)
                    {
                        _recalcHeatTransferArea = HeatLoadByProduct() / _totalLMTD / HeatTransferCoefficientCalculation();
                        linesFormatter.AddVarValueLine(tb, "Средняя разность температур с учетом Epsilon DeltaT, гр.С:", _totalLMTD);
                        linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", _recalcHeatTransferArea);
                    }
                    else
                    {
                        // Full mode divides the base class's required area by this instance's
                        // correction factor, so a factor of 0.9 turns 9 into 10. The same
                        // expression is evaluated twice, once to print it and once to store it.
                        linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", RequiredHeatTransferArea() / EpsilonDeltaT());
                        _recalcHeatTransferArea = RequiredHeatTransferArea() / EpsilonDeltaT();
                        linesFormatter.AddVarValueLine(tb, "Действительная поверхность теплообмена, м.кв.:", ShellAndTubeCharacteristics.HeatTransferArea);
                        // The exchanger fits when the required area is at most the catalogue area,
                        // so equal areas count as a fit.
                        linesFormatter.AddVarValueLine(tb, (_recalcHeatTransferArea <= ShellAndTubeCharacteristics.HeatTransferArea) ?
                                                          "Теплообменник подходит" : "Теплообменник НЕ подходит!");
                    }
                }
                else
                {
                    // Three-stage checking run for a product that boils or condenses. Stage 0
                    // covers the sensible change before the phase change, stage 1 the phase change
                    // itself, and stage 2 the sensible change after it.
                    if (tb != null)
                        tb.Clear();

                    linesFormatter.AddHeader1Line(tb, "Расчет кожухотрубчатого теплообменника ");

                    if (!ValidateInputData(tb, linesFormatter))
                        return;

                    linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

                    RecalcInputData();

                    linesFormatter.AddInputData(tb, this, showReferenceData);

                    linesFormatter.AddShellAndTubeCharacteristics(tb, _shellAndTubeCharacteristics);
                    linesFormatter.AddVarValueLine(tb, "Материал труб:", WallMaterialSubstance.ToString());
                    linesFormatter.AddVarValueLine(tb, "Расположение теплообменника:", (IsVertical ? "Вертикальное" : "Горизонтальное"));

                    // t holds the product's boiling temperature. lbls holds the stage headings:
                    // row 0 for boiling, row 1 for condensation, picked by linesIndex and the
                    // stage index. Each stage starts as a full copy of this instance.
                    double t = 0.0;
                    string[,] lbls = new string[2, 3];
                    ShellAndTube[] shAndTList = { new ShellAndTube(this), new ShellAndTube(this), new ShellAndTube(this)};
                    bool[] useList = { false, false, false };
                    int linesIndex = 0;

                    t = ProductBoilingTemperature();
                    linesFormatter.AddHeader2Line(tb, "Расчет");
                    linesFormatter.AddVarValueLine(tb, "Температура кипения продукта, гр.С:", t);
                    lbls[0, 0] = "Расчет подогрева продукта";
                    lbls[0, 1] = "Расчет испарения продукта";
                    lbls[0, 2] = "Расчет перегрева пара продукта";
                    lbls[1, 0] = "Расчет охлаждения паров продукта";
                    lbls[1, 1] = "Расчет конденсации продукта";
                    lbls[1, 2] = "Расчет охлаждения конденсата продукта";

                    // Stage 1, the phase change, is always calculated and printed, in short mode
                    // and without a further split.
                    shAndTList[1].UseShortCalculation = true;
                    shAndTList[1].UseTemperature = false;
                    useList[1] = true;

                    if (IsProduct1)
                    {
                        linesFormatter.AddVarValueLine(tb, "Начальная температура продукта, гр.С:", InitialTemperature1);
                        linesFormatter.AddVarValueLine(tb, "Конечная температура продукта, гр.С:", FinalTemperature1);

                        // For boiling, stage 0 heats the liquid product up to t and stage 2
                        // superheats the vapour from t. If the product starts at or above t, stage
                        // 0's temperatures are pinned to t; if it ends at or below t, stage 2's
                        // are. A pinned stage runs without printing. Example with boiling at 100
                        // °C: from 20 to 120 °C runs all three stages, while ending at 100 °C
                        // leaves stage 2 unprinted.
                        if (HeatProcess1 == HeatProcesses.Vaporation)
                        {
                            linesIndex = 0;
                            shAndTList[0].HeatProcess1 = HeatProcesses.NoAggregativeChange;
                            shAndTList[0].IsLiquid1 = true;
                            shAndTList[0].UseTemperature = false;
                            shAndTList[0].UseShortCalculation = true;
                            shAndTList[0].FinalTemperature1 = t;
                            if (InitialTemperature1 < t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура продукта ниже температуры кипения, требуется подогрев.");
                                useList[0] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура продукта принимается равной температуре кипения.");
                                shAndTList[0].InitialTemperature1 = t;
                                useList[0] = false;
                            }
                            shAndTList[2].HeatProcess1 = HeatProcesses.NoAggregativeChange;
                            shAndTList[2].IsLiquid1 = false;
                            shAndTList[2].InitialTemperature1 = t;
                            shAndTList[2].UseTemperature = false;
                            shAndTList[2].UseShortCalculation = true;
                            if (FinalTemperature1 > t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура пара продукта выше температуры кипения, требуется перегрев.");
                                useList[2] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура пара продукта принимается равной температуре кипения.");
                                shAndTList[2].FinalTemperature1 = t;
                                useList[2] = false;
                            }
                        }
                        else if (HeatProcess1 == HeatProcesses.Condensation)
                        {
                            // Condensation mirrors the boiling case. Stage 0 cools the vapour from
                            // its inlet down to t, and stage 2 cools the condensate from t to the
                            // outlet. A vapour inlet at or below t, or an outlet at or above t,
                            // pins that stage to t, and the stage then runs without printing.
                            linesIndex = 1;
                            shAndTList[0].HeatProcess1 = HeatProcesses.NoAggregativeChange;
                            shAndTList[0].IsLiquid1 = false;
                            shAndTList[0].FinalTemperature1 = t;
                            shAndTList[0].UseTemperature = false;
                            shAndTList[0].UseShortCalculation = true;
                            if (InitialTemperature1 > t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура паров продукта выше температуры конденсации, требуется охлаждение.");
                                useList[0] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура паров продукта принимается равной температуре конденсации.");
                                shAndTList[0].InitialTemperature1 = t;
                                useList[0] = false;
                            }
                            shAndTList[2].HeatProcess1 = HeatProcesses.NoAggregativeChange;
                            shAndTList[2].IsLiquid1 = true;
                            shAndTList[2].InitialTemperature1 = t;
                            shAndTList[2].UseTemperature = false;
                            shAndTList[2].UseShortCalculation = true;
                            if (FinalTemperature1 < t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура конденсата продукта ниже температуры конденсации, требуется охлаждение.");
                                useList[2] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура конденсата продукта принимается равной температуре конденсации.");
                                shAndTList[2].FinalTemperature1 = t;
                                useList[2] = false;
                            }
                        }
                    }
                    else
                    {
                        // The same staging applied to side 2 when the product is there. Only the
                        // side-2 temperatures, phase flags and liquid or vapour state of the
                        // copies change.
                        linesFormatter.AddVarValueLine(tb, "Начальная температура продукта, гр.С:", InitialTemperature2);
                        linesFormatter.AddVarValueLine(tb, "Конечная температура продукта, гр.С:", FinalTemperature2);
                        if (HeatProcess2 == HeatProcesses.Vaporation)
                        {
                            linesIndex = 0;
                            shAndTList[0].HeatProcess2 = HeatProcesses.NoAggregativeChange;
                            shAndTList[0].IsLiquid2 = true;
                            shAndTList[0].UseTemperature = false;
                            shAndTList[0].FinalTemperature2 = t;
                            shAndTList[0].UseShortCalculation = true;
                            if (InitialTemperature2 < t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура продукта ниже температуры кипения, требуется подогрев.");
                                useList[0] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура продукта принимается равной температуре кипения.");
                                shAndTList[0].InitialTemperature2 = t;
                                useList[0] = false;
                            }
                            shAndTList[2].HeatProcess2 = HeatProcesses.NoAggregativeChange;
                            shAndTList[2].IsLiquid2 = false;
                            shAndTList[2].InitialTemperature2 = t;
                            shAndTList[2].UseTemperature = false;
                            shAndTList[2].UseShortCalculation = true;
                            if (FinalTemperature2 > t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура пара продукта выше температуры кипения, требуется перегрев.");
                                useList[2] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура пара продукта принимается равной температуре кипения.");
                                shAndTList[2].FinalTemperature2 = t;
                                useList[2] = false;
                            }
                        }
                        else if (HeatProcess2 == HeatProcesses.Condensation)
                        {
                            linesIndex = 1;
                            shAndTList[0].HeatProcess2 = HeatProcesses.NoAggregativeChange;
                            shAndTList[0].IsLiquid2 = false;
                            shAndTList[0].FinalTemperature2 = t;
                            shAndTList[0].UseTemperature = false;
                            shAndTList[0].UseShortCalculation = true;
                            if (InitialTemperature2 > t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура паров продукта выше температуры конденсации, требуется охлаждение.");
                                useList[0] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Начальная температура паров продукта принимается равной температуре конденсации.");
                                shAndTList[0].InitialTemperature2 = t;
                                useList[0] = false;
                            }
                            shAndTList[2].HeatProcess2 = HeatProcesses.NoAggregativeChange;
                            shAndTList[2].IsLiquid2 = true;
                            shAndTList[2].InitialTemperature2 = t;
                            shAndTList[2].UseTemperature = false;
                            shAndTList[2].UseShortCalculation = true;
                            if (FinalTemperature2 < t)
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура конденсата продукта ниже температуры конденсации, требуется охлаждение.");
                                useList[2] = true;
                            }
                            else
                            {
                                linesFormatter.AddVarValueLine(tb, "Конечная температура конденсата принимается равной температуре конденсации.");
                                shAndTList[2].FinalTemperature2 = t;
                                useList[2] = false;
                            }
                        }
                    }
                    #region Расчет массового расхода теплоносителя
                    // Mass flow of the other fluid, in the unit DefineProductQ returns. It is
                    // multiplied by 3600 for the kg/h line and again when it is assigned to the
                    // stage copies below.
                    double q;
                    q = DefineProductQ(shAndTList);
                    linesFormatter.AddVarValueLine(tb, "Массовый расход теплоносителя, кг/ч", q * 3600);
                    #endregion Расчет массового расхода теплоносителя

                    #region Средняя разность температур
                    // Log mean temperature difference over the whole chain, taken from the stage 0
                    // inlet temperatures and the stage 2 outlet temperatures. For example, end
                    // differences of 50 and 20 give (50 − 20) / ln(50 / 20) ≈ 32.7 °C.
                    double dlt1, dlt2, dlt;
                    // Forward flow pairs the two inlets and the two outlets. Otherwise each side's
                    // inlet is paired with the other side's outlet, as in counter flow.
                    if (_forwardFlow)
                    {
                        dlt1 = Math.Abs(shAndTList[0].InitialTemperature1 - 
                                        shAndTList[0].InitialTemperature2);
                        dlt2 = Math.Abs(shAndTList[2].FinalTemperature1 - 
                                        shAndTList[2].FinalTemperature2); 
                    }
                    else
                    {
                        dlt2 = Math.Abs(shAndTList[0].InitialTemperature1 -
                                        shAndTList[2].FinalTemperature2);
                        dlt1 = Math.Abs(shAndTList[2].FinalTemperature1 -
                                        shAndTList[0].InitialTemperature2);
                    }

                    // Equal end differences would give 0 / ln 1 = 0 / 0, so the common value is
                    // used instead.
                    if (dlt1 == dlt2)
                        dlt = dlt1;
                    else
                        dlt = (dlt1 - dlt2) / Math.Log(dlt1 / dlt2);

                    linesFormatter.AddVarValueLine(tb, "Максимальная разность температур, гр.С:", dlt1);
                    linesFormatter.AddVarValueLine(tb, "Минимальная разность температур, гр.С:", dlt2);
                    linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", dlt);

                    #endregion Средняя разность температур

                    #region Поправочный коэффициент epsilon dlt T
                    // Correction factor for the whole chain, with E reused as scratch. P = (side-2
                    // outlet − side-2 inlet) / (side-1 inlet − side-2 inlet) and R = (side-1 inlet
                    // − side-1 outlet) / (side-2 outlet − side-2 inlet). For example, side 1 from
                    // 150 to 100 °C and side 2 from 20 to 80 °C give P = 60 / 130 ≈ 0.46 and R =
                    // 50 / 60 ≈ 0.83.
                    double E, R, P;
                    R = shAndTList[2].FinalTemperature2 - shAndTList[0].InitialTemperature2;
                    E = shAndTList[0].InitialTemperature1 - shAndTList[0].InitialTemperature2;

                    P = R / E;

                    E = shAndTList[2].FinalTemperature2 - shAndTList[0].InitialTemperature2;
                    dlt1 = shAndTList[0].InitialTemperature1 - shAndTList[2].FinalTemperature1;

                    R = dlt1 / E;

                    E = EpsilonDeltaT(P, R);

                    linesFormatter.AddVarValueLine(tb, "Поправочный коэффициент Epsilon DeltaT:", E);
                    #endregion Поправочный коэффициент epsilon dlt T

                    // Runs the stages in order, because each stage's result sets the next stage's
                    // inlet temperature for the other fluid. Every stage gets the same other-fluid
                    // mass flow and the same corrected difference E·dlt, which the short mode uses
                    // as its area divisor.
                    for (int i = 0; i < 3; ++i)
                    {
                        if (IsProduct1)
                            shAndTList[i].MassFlow2 = q * 3600;
                        else
                            shAndTList[i].MassFlow1 = q * 3600;
                        
                        shAndTList[i]._totalLMTD = E * dlt;

                        // Unprinted stages still run, with tb set to null, so they produce
                        // RecalcHeatTransferArea and outlet temperatures for the chain. Their area
                        // is added to the total like the others.
                        if (useList[i])
                        {
                            linesFormatter.AddHeader2Line(tb, lbls[linesIndex, i]);
                            shAndTList[i].Calculation(tb, linesFormatter);
                        }
                        else
                        {
                            shAndTList[i].Calculation(null, linesFormatter);
                        }

                        // With the product on side 1 the other fluid is on side 2, so stage i's
                        // recalculated side-2 outlet becomes stage i+1's side-2 inlet; the reverse
                        // applies when the product is on side 2. Stage 2 has no successor, hence i
                        // < 2.
                        if (i < 2)
                            if (shAndTList[i + 1] != null)
                            {
                                if (IsProduct1)
                                    shAndTList[i + 1].InitialTemperature2 = shAndTList[i].RecalcFinalTemperature2;
                                else
                                    shAndTList[i + 1].InitialTemperature1 = shAndTList[i].RecalcFinalTemperature1;
                            }
                    }
                    linesFormatter.AddEmptyLine(tb);

                    #region Расчет поверхности теплообмена

                    // The required area is the sum of the three stage areas. A NaN from any stage
                    // makes the sum NaN, and the comparison then reports that the exchanger does
                    // not fit.
                    double s = 0.0;
                    for (int i = 0; i < 3; ++i)
                    {
                        s += shAndTList[i].RecalcHeatTransferArea;
                    }
                    linesFormatter.AddVarValueLine(tb, "Требуемая общая поверхность теплообмена, м.кв.:", s);
                    linesFormatter.AddVarValueLine(tb, "Действительная поверхность теплообмена, м.кв.:", ShellAndTubeCharacteristics.HeatTransferArea);
                    linesFormatter.AddVarValueLine(tb, (s <= ShellAndTubeCharacteristics.HeatTransferArea) ?
                                                      "Теплообменник подходит" : "Теплообменник НЕ подходит!");
                    _recalcHeatTransferArea = s;
                    #endregion Расчет поверхности теплообмена
                }
            }
            else if (CalculationType == CalculationTypes.ApproximateСalculation)
            {
                // Approximate run. A checking-type copy of this exchanger is recalculated against
                // each visible catalogue row, from the smallest heat transfer area upward, and
                // every row whose required area fits is printed. This instance keeps its own
                // characteristics; only the copy's ShellAndTubeID changes.
                ShellAndTube sht = new ShellAndTube(this);
                StringBuilder sb = new StringBuilder();

                if (tb != null)
                    tb.Clear();

                linesFormatter.AddHeader1Line(tb, "Расчет кожухотрубчатого теплообменника ");

                if (!ValidateInputData(tb, linesFormatter))
                    return;

                linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

                RecalcInputData();

                linesFormatter.AddInputData(tb, this, showReferenceData);

                linesFormatter.AddVarValueLine(tb, "Материал труб:", WallMaterialSubstance.ToString());
                linesFormatter.AddVarValueLine(tb, "Расположение теплообменника:", (IsVertical ? "Вертикальное" : "Горизонтальное"));

                // The copy is switched to a checking run, so each row goes through the single- or
                // three-stage path above rather than starting another search.
                sht.CalculationType = CalculationTypes.СheckingСalculation;

                // Rows flagged DONT_SHOW are skipped. Sorting by area, then shell diameter, then
                // tube length lists the smallest fitting exchangers first, and the count limit
                // below relies on that order.
                sb.Append("SELECT * ");
                sb.Append("FROM SHELLANDTUBE ");
                sb.Append("WHERE SHELLANDTUBE.DONT_SHOW=False ");
                sb.Append("ORDER BY SHELLANDTUBE.HEAT_TRANSFER_AREA, SHELLANDTUBE.SHELL_DIAMETER, SHELLANDTUBE.TUBE_LENGTH;");

                OleDbCommand cmd = new OleDbCommand(sb.ToString(),
                                                    MyUtils.DbConnection);
                OleDbDataReader reader = cmd.ExecuteReader();

                linesFormatter.AddHeader2Line(tb, "Выбор стандартного теплообменника");

                int matchCount = 0;
                while (reader.Read())
                {
                    // Only the SHELLANDTUBE_ID column is read from the row. Convert.ToInt32 throws
                    // if that column holds DBNull.
                    sht.ShellAndTubeCharacteristics.ShellAndTubeID = System.Convert.ToInt32(reader["SHELLANDTUBE_ID"]);
                    // A row that fails validation returns early and leaves no area, so it does not fit.
                    sht._recalcHeatTransferArea = double.NaN;
                    // Passing null for tb keeps the copy's Clear and its report out of the text
                    // box, so only the summary of fitting rows is written.
                    sht.Calculation(null, linesFormatter);
                    if (sht.RecalcHeatTransferArea <= sht.ShellAndTubeCharacteristics.HeatTransferArea)
                    {
                        matchCount++;
                        linesFormatter.AddHeader3Line(tb, "Найден подходящий теплообменник");

                        linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", sht.RecalcHeatTransferArea);
                        linesFormatter.AddVarValueLine(tb, "Действительная поверхность теплообмена, м.кв.:", sht.ShellAndTubeCharacteristics.HeatTransferArea);
                        linesFormatter.AddShellAndTubeCharacteristics(tb, sht.ShellAndTubeCharacteristics);
                        linesFormatter.AddEmptyLine(tb);

                        // A count of 0 means no limit. Otherwise the loop stops once that many
                        // fits have been listed; a limit of 3 stops at the third fit.
                        if (_requiredHeatExchangersCount != 0)
                            if (matchCount >= _requiredHeatExchangersCount)
                                break;
                    }
                }
                // Reached both when the count limit breaks the loop and after the last row.
                reader.Close();
                linesFormatter.AddVarValueLine(tb, "Количество найденных теплообменников, [шт.]", matchCount);
            }
        }

        /// <summary>
        /// Mass flow of the non-product fluid for the three-stage run. If that flow is already set
        /// (not NaN or zero), it is returned unchanged. Otherwise it is the sum of the stages' heat
        /// flows on the product side divided by the heat one unit of the other fluid gives or
        /// takes: cp·|Δt| when it keeps its state, or the latent heat at its boiling temperature.
        /// Example: stage flows 40000, 100000 and 20000 with |Δt| = 40 and cp = 4000 give 160000 /
        /// 160000 = 1.
        /// </summary>
        double DefineProductQ(ShellAndTube[] sh)
        {
            double q;
            double[] qp = new double[3];

            // Product on side 2, so the other fluid is on side 1, and its flow and properties come
            // from side 1.
            if (IsProduct2)
            {
                q = _massFlow1;

                if (MyUtils.IsNaNOrZero(_massFlow1))
                {
                    // A null entry counts as zero heat.
                    for (int i = 0; i < 3; ++i)
                        if (sh[i] != null)
                            qp[i] = sh[i].InputDataHeatFlow2();
                        else
                            qp[i] = 0.0;

                    double MiddleTProduct, L;

                    // The specific heat is taken at the mean of inlet and outlet. For example, 90
                    // and 50 °C give cp at 70 °C, multiplied by 40.
                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                    {
                        MiddleTProduct = (_initialTemperature1 + _finalTemperature1) / 2.0;
                        L = Math.Abs(_initialTemperature1 - _finalTemperature1) * SpecificHeat1(MiddleTProduct);
                    }
                    else
                    {
                        // With a phase change, only the latent heat at the interpolated boiling
                        // temperature is used, with no sensible part.
                        MiddleTProduct = InterpBoilingTemperature1();
                        L = SpecificHeatOfEvaporation1(MiddleTProduct);
                    }

                    q = (qp[0] + qp[1] + qp[2]) / L;
                }
            }
            else
            {
                // Mirror case: the product is on side 1 and the other fluid on side 2.
                q = _massFlow2;

                if (MyUtils.IsNaNOrZero(_massFlow2))
                {
                    for (int i = 0; i < 3; ++i)
                        if (sh[i] != null)
                            qp[i] = sh[i].InputDataHeatFlow1();
                        else
                            qp[i] = 0.0;

                    double MiddleTProduct, L;

                    if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                    {
                        MiddleTProduct = (_initialTemperature2 + _finalTemperature2) / 2.0;
                        L = Math.Abs(_initialTemperature2 - _finalTemperature2) * SpecificHeat2(MiddleTProduct);
                    }
                    else
                    {
                        MiddleTProduct = InterpBoilingTemperature2();
                        L = SpecificHeatOfEvaporation2(MiddleTProduct);
                    }
                    q = (qp[0] + qp[1] + qp[2]) / L;
                }
            }
            return q;
        }

        #endregion Public

        #region ShellAndTube Properties and Methods // Свойства для кожухотрубчатого теплообменника

        #region Свойства, используемые при расчете

        /// <summary>
        /// Lowest tube-side velocity that keeps Re at 10100: v = Re·μ / (ρ·d), with properties at
        /// the mean tube-side temperature. Example: μ = 0.001, ρ = 1000 and d = 0.02 give
        /// 10100·0.001 / 1000 / 0.02 ≈ 0.505.
        /// </summary>
        public double MinTubeFlowVelocity() // предельно минимальная скорость потока в трубном пространстве при которой еще будет турбулентность
        {
            double Res = 10100.0;
            double t_td = MeanTemperature1();

            Res = Res * DynamicViscosity1(t_td) / Density1(t_td) / TubeInternalDiameter;
            return Res;
        }

        /// <summary>
        /// Volume flow divided by that velocity, i.e. the largest flow area that still reaches it.
        /// For example, 0.01 / 0.5 = 0.02.
        /// </summary>
        public double MaxTubeFlowArea() // максимальное проходное сечение (определяет)
        {
            return VolumeFlow1() / MinTubeFlowVelocity();
        }

        /// <summary>
        /// Same construction for the shell side, with Re 1010 and the outer tube diameter converted
        /// from millimetres, so 25 mm becomes 0.025 in the divisor.
        /// </summary>
        public double MinInterTubeFlowVelocity()  // предельно минимальная скорость потока в межтрубном пространстве при которой еще будет турбулентность
        {
            double t_md = MeanTemperature2();
            double Resm = 1010.0;

            Resm = Resm * DynamicViscosity2(t_md) / Density2(t_md) / (TubeExternalDiameter / 1000.0);

            return Resm;
        }

        public double MaxInterTubeFlowArea()  // максимально возможное проходное сечение в межтрубном пространстве
        {
            return VolumeFlow2() / MinInterTubeFlowVelocity();
        }

        /// <summary>
        /// Divides by the area captured at the start of Calculation, not by the current
        /// characteristics. On a fresh instance or copy that area is 0 until Calculation has run.
        /// </summary>
        public double FlowVelocity1()    // Скорость потока в трубном пространстве
        {
            return VolumeFlow1() / _recalcTubeFlowArea;
        }

        public double FlowVelocity2()   // Скорость потока в межтрубном пространстве
        {
            return VolumeFlow2() / _recalcInterTubeFlowArea;
        }

        /// <summary>
        /// Re = v·ρ·d / μ, with properties at the mean tube-side temperature and the inner diameter
        /// in metres. For example, v = 1, ρ = 1000, d = 0.021 and μ = 0.001 give 21000.
        /// </summary>
        public double Reynolds1()         // Критерий Рейнольдса продукта в трубном пространстве
        {
            double ResD, ResN;

            double t_td = MeanTemperature1();
            ResD = FlowVelocity1() * Density1(t_td) * TubeInternalDiameter;
            ResN = DynamicViscosity1(t_td);

            return ResD / ResN;
        }

        /// <summary>
        /// Shell-side Re uses the outer tube diameter, converted from millimetres, as the length
        /// scale.
        /// </summary>
        public double Reynolds2()         // Критерий Рейнольдса продукта в межтрубном пространстве
        {
            double ResD, ResN;

            double t_md = MeanTemperature2();
            ResD = FlowVelocity2() * Density2(t_md) * (TubeExternalDiameter / 1000.0);
            ResN = DynamicViscosity2(t_md);

            return ResD / ResN;
        }

        /// <summary>
        /// Tube-side film coefficient at wall temperature tw1, chosen by the side-1 process: forced
        /// convection, horizontal or vertical condensation, or flow boiling. Any other process
        /// value returns 0.
        /// </summary>
        public override double Alpha1(double tw1)
        {
            // Расчет alpha1 для ламинарного, переходного, турбулетного режимов в трубном пространстве
            double result = 0.0;
            #region Трубное пространство

            // Forced convection: α = (λ/d)·NuFactor·Pr^0.43·(Pr/Prw)^0.25. Re ≥ 10000 uses
            // 0.021·Re^0.8, 2300 < Re < 10000 uses 0.0015·Re^1.09, and Re ≤ 2300 uses
            // 0.17·Re^0.33·Gr^0.1. So Re = 21000 takes the first branch, and Re of exactly 2300
            // takes the laminar one.
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                double TMqp, PrQp, PrWqp, ReQp;

                TMqp = MeanTemperature1();
                PrQp = Prandtl1(TMqp);
                PrWqp = Prandtl1(tw1);
                ReQp = Reynolds1();

                double f;
                f = HeatConductionCoefficient1(TMqp) / TubeInternalDiameter;

                double PrFactor, PrWFactor, NuFactor;

                PrFactor = Math.Pow(PrQp, 0.43);
                // The wall correction compares Pr at the bulk temperature with Pr at tw1, so it
                // changes with the wall temperature being solved for.
                PrWFactor = Math.Pow(PrQp / PrWqp, 0.25);

                if (ReQp >= 10000.0) // Если режим течения турбулентный
                {
                    NuFactor = 0.021 * Math.Pow(ReQp, 0.8);
                }
                else if (ReQp > 2300.0 && ReQp < 10000.0) // Если режим еще не устоялся (переходной)
                {
                    NuFactor = 0.0015 * Math.Pow(ReQp, 1.09);
                }
                else  // если режим ламинарный
                {
                    NuFactor = 0.17 * Math.Pow(ReQp, 0.33);
                    NuFactor *= Math.Pow(Grashof1(TMqp, tw1), 0.1);
                }

                result = f * NuFactor * PrFactor * PrWFactor;
            }
            else if (HeatProcess1 == HeatProcesses.Condensation && IsVertical == false) // Конденсация горизонтальная
            {
                double TNq, r, rho, lambda, mu, dlt_T, BaseL, BaseR;
                
                TNq = InterpBoilingTemperature1();

                // The formula uses r·ρ²·λ³·g / (μ·ΔT·d).
                r = SpecificHeatOfEvaporation1(TNq);
                rho = Density1(TNq);
                lambda = HeatConductionCoefficient1(TNq);
                mu = DynamicViscosity1(TNq);

                // Temperature drop across the condensate film. A wall at or above the boiling
                // temperature would give a zero or negative base, so the drop is held at 0.001 to
                // keep the fourth root defined.
                dlt_T = TNq - tw1;
                if (dlt_T <= 0.0)
                    dlt_T = 0.001;

                // Horizontal tubes use the inner diameter and the factor 0.72. For example, a
                // bracketed ratio of 1e16 has a fourth root of 1e4, giving α = 7200.
                BaseL = r * rho * rho * lambda * lambda * lambda * g;
                BaseR = mu * dlt_T * TubeInternalDiameter;

                result = Math.Pow(BaseL / BaseR, 0.25);

                result *= 0.72;
            }
            else if (HeatProcess1 == HeatProcesses.Condensation && IsVertical == true) // Конденсация вертикальная
            {
                double TNq, r, rho, lambda, mu, dlt_T;

                TNq = InterpBoilingTemperature1();

                r = SpecificHeatOfEvaporation1(TNq);
                rho = Density1(TNq);
                lambda = HeatConductionCoefficient1(TNq);
                mu = DynamicViscosity1(TNq);

                dlt_T = TNq - tw1;
                if (dlt_T <= 0.0)
                    dlt_T = 0.001;

                double BaseL, BaseR;

                BaseL = r * rho * rho * lambda * lambda * lambda * g;
                // Vertical tubes use Length in millimetres divided by 1000 and the factor 1.15.
                // Validation rejects a zero length for this case.
                BaseR = mu * dlt_T * (Length/1000.0);

                result = Math.Pow(BaseL / BaseR, 0.25);

                result *= 1.15;
            }
            else if (HeatProcess1 == HeatProcesses.Vaporation)       // Кипение з вынужденном движении
            {
                // Flow boiling: f = (0.075 + 0.75·(ρv/(ρ−ρv))^(2/3))³ and α = f·λ²·ΔT²·ρ /
                // (μ·σ·(Ts + TK)), with all properties at the boiling temperature Ts and ΔT = Ts −
                // tw1. Because ΔT is squared, its sign does not change the result.
                double TS,
                       pq,
                       pV,
                       ldT,
                       mu,
                       dat;

                double U, N;
                double TsT, f;

                TS = InterpBoilingTemperature1();

                TsT = TS - tw1;
                pq = Density1(TS);
                pV = VaporDensity1(TS);
                ldT = HeatConductionCoefficient1(TS);
                mu = DynamicViscosity1(TS);
                dat = SurfaceTensionCoefficient1(TS);
                #region Расчет alpha1 по методу Кутателадзе

                f = pV;
                U = pq - pV;

                // f first holds ρv, then the bracket, and is then cubed in place. For example,
                // ρv/(ρ−ρv) = 0.001 gives 0.075 + 0.75·0.01 = 0.0825, and its cube is about
                // 5.6e-4.
                f = 0.075 + 0.75 * Math.Pow(f / U, 0.6666666666666666); f = f * f * f;
                N = ldT * ldT * TsT * TsT * pq;
                U = mu * dat * (TS + TK);

                result = f * N / U;

                #endregion Расчет alpha1 по методу Кутателадзе
            }
            #endregion Трубное пространство
            return result;
        }

        /// <summary>
        /// Shell-side film coefficient at wall temperature tw2, chosen by the side-2 process. Any
        /// other process value returns 0.
        /// </summary>
        public override double Alpha2(double tw2)
        {
            double result = 0.0;

            #region Межтрубное пространство
            // Cross flow over the bundle: α = (λ/d_outer)·NuFactor·Pr^0.36·(Pr/Prw)^0.25. Re ≥
            // 1000 uses 0.132·Re^0.65 when IsTubesStaggered is true, otherwise 0.24·Re^0.6; lower
            // Re uses 0.336·Re^0.5. For example, Re = 999 gives 0.336·999^0.5 ≈ 10.6.
            if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
            {
                // Расчет alpha2 для ламинарного и турбулетного режимов в межтрубном пространстве
                double TMqp, PrYp, ReQp, PrWYp;

                TMqp = MeanTemperature2();
                PrYp = Prandtl2(TMqp);
                PrWYp = Prandtl2(tw2);
                ReQp = Reynolds2();

                double f;
                f = HeatConductionCoefficient2(TMqp) / (TubeExternalDiameter / 1000.0);

                double PrFactor, PrWFactor, NuFactor;

                PrFactor = Math.Pow(PrYp, 0.36);
                PrWFactor = Math.Pow(PrYp / PrWYp, 0.25);
                if (ReQp >= 1000.0) // Если режим течения турбулентный
                {
                    if (IsTubesStaggered)
                        NuFactor = 0.132 * Math.Pow(ReQp, 0.65);
                    else
                        NuFactor = 0.24 * Math.Pow(ReQp, 0.6);
                }
                else  // если режим ламинарный
                {
                    NuFactor = 0.336 * Math.Pow(ReQp, 0.5);
                }
                result = f * NuFactor * PrFactor * PrWFactor;
            }
            else if (HeatProcess2 == HeatProcesses.Condensation && IsVertical == false) // Конденсация горизонтальная
            {
                // Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с.135,136
                double TNq, r, rho, lambda, mu, dlt_T, BaseL, BaseR;

                TNq = InterpBoilingTemperature2();

                r = SpecificHeatOfEvaporation2(TNq);
                rho = Density2(TNq);
                lambda = HeatConductionCoefficient2(TNq);
                mu = DynamicViscosity2(TNq);

                dlt_T = TNq - tw2;
                if (dlt_T <= 0.0)
                    dlt_T = 0.001;

                // Same film equation as on the tube side, but with the outer diameter, then scaled
                // by EpsilonLayerCount for the number of tube layers. The table there maps 5
                // layers to 0.8.
                BaseL = r * rho * rho * lambda * lambda * lambda * g;
                BaseR = mu * dlt_T * (TubeExternalDiameter / 1000.0);

                result = Math.Pow(BaseL / BaseR, 0.25);

                result *= 0.72;
                result *= EpsilonLayerCount(_shellAndTubeCharacteristics.TubeLayersNumber);
            }
            else if (HeatProcess2 == HeatProcesses.Condensation && IsVertical == true) // Конденсация вертикальная
            {
                double TNq, r, rho, lambda, mu, dlt_T;

                TNq = InterpBoilingTemperature2();

                r = SpecificHeatOfEvaporation2(TNq);
                rho = Density2(TNq);
                lambda = HeatConductionCoefficient2(TNq);
                mu = DynamicViscosity2(TNq);

                dlt_T = TNq - tw2;
                if (dlt_T <= 0.0)
                    dlt_T = 0.001;

                double BaseL, BaseR;

                BaseL = r * rho * rho * lambda * lambda * lambda * g;
                BaseR = mu * dlt_T * (Length / 1000.0);

                result = Math.Pow(BaseL / BaseR, 0.25);

                result *= 1.15;
            }
            else if (HeatProcess2 == HeatProcesses.Vaporation)       // Кипение
            {
                // Машины и аппараты химических производств. Примеры и задачи: Учеб. пособие для студентов вузов / И.В. Доманский и др. - Л: Машиностроение, 1982. -с.151
                double C, P, F;
                // Boiling on the bundle: α = 0.6·Phi·p^1.33·(tw2 − Ts)^2.33, where Phi enters
                // through its enum value, so Water gives C = 600. The wall must be hotter than the
                // boiling temperature: a negative difference raised to 2.33 makes Math.Pow return
                // NaN.
                double Tm = InterpBoilingTemperature2();

                F = tw2 - Tm;
                C = (short)_phi * 0.6;

                P = Math.Pow(_pressure2, 1.33);
                F = Math.Pow(F, 2.33);
                result = C * P * F;
            }
            #endregion Межтрубное пространство

            return result;
        }

        #endregion Свойства, используемые при расчете

        /// <summary>
        /// In millimetres, as the /1000 in the vertical condensation formulas shows. The value is
        /// read straight from the characteristics.
        /// </summary>
        public double Length
        {
            get
            {
                return _shellAndTubeCharacteristics.TubeLength;
            }
        }

        public double ShellDiameter
        {
            get
            {
                return _shellAndTubeCharacteristics.ShellDiameter;
            }
        }

        /// <summary>
        /// Chooses between the horizontal and vertical condensation formulas in Alpha1, Alpha2 and
        /// AddAlphaEquation, and makes Length required during validation.
        /// </summary>
        public bool IsVertical
        {
            get
            {
                return _isVertical;
            }
            set
            {
                _isVertical = value;
            }
        }

        /// <summary>
        /// Layout ID 1 counts as staggered. Every other ID, including 0, selects the other
        /// cross-flow coefficient and image.
        /// </summary>
        public bool IsTubesStaggered
        {
            get
            {
                if (_shellAndTubeCharacteristics.TubeLayoutID == 1)
                    return true;
                else
                    return false;
            }
        }

        #region Specific calculation formules

        /// <summary>
        /// Grashof number for the tube side, with properties at the mean of bulk and wall
        /// temperature, so t = 80 and tw = 60 use 70 °C. The laminar branch of Alpha1 uses it.
        /// </summary>
        public double Grashof1(double t, double tw)
        {
            double Gr;
            double tm = 0.5 * (t + tw);

            Gr = Grashof(t, tw, TubeInternalDiameter, Density1(tm), DynamicViscosity1(tm), CoefficientOfCubicalExpansion1(tm));

            return Gr;
        }

        /// <summary>
        /// Shell-side counterpart, using the outer diameter in metres as the length scale.
        /// </summary>
        public double Grashof2(double t, double tw)
        {
            double Gr;
            double tm = 0.5 * (t + tw);

            Gr = Grashof(t, tw, TubeExternalDiameter / 1000.0, Density2(tm), DynamicViscosity2(tm), CoefficientOfCubicalExpansion2(tm));

            return Gr;
        }

        #endregion Specific calculation formules

        /// <summary>
        /// Liquids for shell-side boiling. Each numeric value is the coefficient Alpha2 scales by
        /// 0.6, and each Description carries the liquid's name.
        /// </summary>
        public enum Phi_values : short
        {
            [Description("Вода")]
            Water = 1000,
            [Description("Рассол")]
            SaltWater = 204,
            [Description("Сахар 25%")]
            Sugar = 155,
            [Description("Бензол")]
            Benzol = 20,
            [Description("Толуол")]
            Toluol = 25,
            [Description("Этанол")]
            Ethanol = 74,
            [Description("Метанол")]
            Methanol = 33,
        }

        public Phi_values Phi
        {
            get
            {
                return _phi;
            }
            set
            {
                _phi = value;
            }
        }
        
        /// <summary>
        /// Setting the flag also sets IsMultiCalc on each mix. It becomes true only when the flag
        /// is set, that side holds the product, and that side changes phase. Set the heat processes
        /// and product flags first, because the mixes are updated only when this setter runs.
        /// </summary>
        public bool UseTemperature
        {
            get
            {
                return _useTemperature;
            }
            set
            {
                _useTemperature = value;
                Mix1.IsMultiCalc = _useTemperature && IsProduct1 && !(HeatProcess1 == HeatProcesses.NoAggregativeChange);
                Mix2.IsMultiCalc = _useTemperature && IsProduct2 && !(HeatProcess2 == HeatProcesses.NoAggregativeChange);
            }
        }

        /// <summary>
        /// Limit for the approximate search. A value of 0 lists every fitting row.
        /// </summary>
        public int RequiredHeatExchangersCount
        {
            get
            {
                return _requiredHeatExchangersCount;
            }
            set
            {
                _requiredHeatExchangersCount = value;
            }
        }
        #endregion ShellAndTube Properties and Methods // Свойства для кожухотрубчатого теплообменника

        #region Private
        /// <summary>
        /// Prints the method description and formula image for each side. It branches on the same
        /// process, orientation and Reynolds thresholds as Alpha1 and Alpha2, so the report matches
        /// the coefficients that were computed.
        /// </summary>
        private void AddAlphaEquation(RichTextBox tb, RichTextBoxUtils.LinesFormatter linesFormatter)
        {
            Image img = null;

            linesFormatter.AddHeader3Line(tb, "Формулы для расчета коэффициентов теплоотдачи");

            if (HeatProcess1 == HeatProcesses.NoAggregativeChange) // Конвективный теплообмен в трубном пространстве (без агрегатного изменения)
            {
                double ReQp;

                ReQp = Reynolds1();

                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для трубного пространства рассчитывается по формуле для случая вынужденного движения жидкости или газа по трубам и каналам");
                linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с. 128,129");
                linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для трубного пространства:", ReQp);
                // Same thresholds as Alpha1: 10000 and above is turbulent, above 2300 is
                // transitional, and the rest is laminar.
                if (ReQp >= 10000.0)
                {
                    linesFormatter.AddVarValueLine(tb, "Турбулентный режим (Re>10000)");
                    img = HeatExchange.Properties.Resources.ForcedMovementA;
                }
                else if (ReQp > 2300.0 && ReQp < 10000.0)
                {
                    linesFormatter.AddVarValueLine(tb, "Переходный режим (2300<Re<10000)");
                    img = HeatExchange.Properties.Resources.ForcedMovementB;
                }
                else
                {
                    linesFormatter.AddVarValueLine(tb, "Ламинарный режим (Re<2300)");
                    img = HeatExchange.Properties.Resources.ForcedMovementC;
                }
            }
            else if (HeatProcess1 == HeatProcesses.Condensation && IsVertical == false)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для трубного пространства рассчитывается по формуле для случая конденсации паров в горизонтальном аппарате внутри труб");
                linesFormatter.AddVarValueLine(tb, "Машины и аппараты химических производств. Примеры и задачи: Учеб. пособие для студентов вузов / И.В. Доманский и др. - Л: Машиностроение, 1982. - с.150");
                img = HeatExchange.Properties.Resources.CondensationInHorizontalA;
            }
            else if (HeatProcess1 == HeatProcesses.Condensation && IsVertical == true)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для трубного пространства рассчитывается по формуле для случая конденсации паров в вертикальном аппарате");
                linesFormatter.AddVarValueLine(tb, "Машины и аппараты химических производств. Примеры и задачи: Учеб. пособие для студентов вузов / И.В. Доманский и др. - Л: Машиностроение, 1982. - с.150");
                img = HeatExchange.Properties.Resources.CondensationInVertical;
            }
            else if (HeatProcess1 == HeatProcesses.Vaporation)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для трубного пространства рассчитывается по формуле для случая кипения жидкости при вынужденном движении в трубах");
                linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с.137,138");
                img = HeatExchange.Properties.Resources.VaporationInTube;
            }

            linesFormatter.AddImage(tb, img);


            if (HeatProcess2 == HeatProcesses.NoAggregativeChange) // Конвективный теплообмен в межтрубном пространстве (без агрегатного изменения)
            {
                double ReQp;

                ReQp = Reynolds2();

                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для межтрубного пространства рассчитывается по формуле для случая поперечного обтекания жидкостью или газом пучка труб");
                linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с.130,131");
                linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для межтрубного пространства:", ReQp);
                // Same split as Alpha2: at 1000 and above the layout picks one of two images, and
                // lower Re uses the third.
                if (ReQp >= 1000.0)
                {
                    if (IsTubesStaggered)
                        img = HeatExchange.Properties.Resources.CrossFlowTubeBundleA;
                    else
                        img = HeatExchange.Properties.Resources.CrossFlowTubeBundleB;
                }
                else
                {
                    img = HeatExchange.Properties.Resources.CrossFlowTubeBundleC;
                }
            }
            else if (HeatProcess2 == HeatProcesses.Condensation && IsVertical == false)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для межтрубного пространства рассчитывается по формуле для случая конденсации паров в горизонтальном аппарате на наружной поверхности пучка труб");
                linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с.135,136");
                img = HeatExchange.Properties.Resources.CondensationInHorizontalB;
            }
            else if (HeatProcess2 == HeatProcesses.Condensation && IsVertical == true)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для межтрубного пространства рассчитывается по формуле для случая конденсации паров в вертикальном аппарате");
                linesFormatter.AddVarValueLine(tb, "Машины и аппараты химических производств. Примеры и задачи: Учеб. пособие для студентов вузов / И.В. Доманский и др. - Л: Машиностроение, 1982. - с.150");
                img = HeatExchange.Properties.Resources.CondensationInVertical;
            }
            else if (HeatProcess2 == HeatProcesses.Vaporation)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для межтрубного пространства рассчитывается по формуле для случая кипения на наружной поверхности пучка труб");
                linesFormatter.AddVarValueLine(tb, "Источник: Машины и аппараты химических производств. Примеры и задачи: Учеб. пособие для студентов вузов / И.В. Доманский и др. - Л: Машиностроение, 1982. -с.151");
                img = HeatExchange.Properties.Resources.VaporationOutTubeBundle;
            }

            linesFormatter.AddImage(tb, img);
        }

        /// <summary>
        /// Correction for condensation on a horizontal bundle by number of tube layers. It is read
        /// from a spline through seven (layers, factor) points, from 3 → 1 down to 22 → 0.54, and
        /// the series is also given 1.0 and 0.5 as its before and after values. A layer count of 0
        /// returns 1, i.e. no correction.
        /// </summary>
        double EpsilonLayerCount(int layerCount)
        {
            double eps = 1.0;

            if (layerCount != 0)
            {
                DataSeries ds = new DataSeries();

                ds.AllocateArrays(7);

                ds.BeforeFunctionValue = 1.0;
                ds.AfterFunctionValue = 0.5;

                ds.SetData(0, 3, 1);
                ds.SetData(1, 5, 0.8);
                ds.SetData(2, 9, 0.67);
                ds.SetData(3, 13, 0.6);
                ds.SetData(4, 17, 0.58);
                ds.SetData(5, 21, 0.55);
                ds.SetData(6, 22, 0.54);

                // The table is rebuilt on every call; nothing is cached between calls.
                ds.BuildSplineTable(true);

                eps = ds.InterpFunction(layerCount);
            }
            return eps;
        }

        /// <summary>
        /// Mean temperature difference correction factor from P and R. With E1 = √(R²+1), the
        /// result is (E1 / ((R−1)/ln((1−P)/(1−R·P)))) / ln((2−P(1+R−E1)) / (2−P(1+R+E1))). Example:
        /// P = 0.5 and R = 1 give E1 ≈ 1.414, divisor 1 and log term ln(1.707/0.293) ≈ 1.763, so
        /// the result is about 0.80.
        /// </summary>
        double EpsilonDeltaT(double P, double R)
        {
            double E1, E2, U, E;

            E1 = Math.Sqrt(R * R + 1.0);

            // At R = 1, (R−1)/ln(...) would be 0/0, so (1−P)/P replaces it. For R ≠ 1, P = 0.4 and
            // R = 0.5 give −0.5 / ln(0.6/0.8) ≈ 1.738, E1 ≈ 1.118 and log term ≈ 0.662, so the
            // factor is about (1.118/1.738)/0.662 ≈ 0.97.
            if (R != 1.0)
            {
                E2 = (R - 1.0) / Math.Log((1.0 - P) / (1.0 - R * P));
            }
            else
            {
                E2 = (1.0 - P) / P;
            }

            U = E1 / E2;
            E2 = Math.Log((2.0 - P * (1.0 + R - E1)) / (2.0 - P * (1.0 + R + E1)));

            E = U / E2;

            // Inputs that make a logarithm argument negative give NaN, and the factor then falls
            // back to 1, i.e. no correction.
            if (Double.IsNaN(E))
                E = 1.0;

            return E;
        }

        /// <summary>
        /// Same P/R construction as the multi-stage block, but from this instance's recalculated
        /// temperatures.
        /// </summary>
        public double EpsilonDeltaT()
        {
            // Uses the recalculated temperatures, so call it after Calculation has recalculated
            // the inputs. Example: side 1 from 100 to 60 °C and side 2 from 20 to 40 °C give P =
            // 20/80 = 0.25 and R = 40/20 = 2. dT2 and dlT1 are reused as scratch, so the order of
            // the assignments matters.
            double E, P, dT2, dlT1, R;

            dlT1 = _recalcFinalTemperature2 - _recalcInitialTemperature2;
            dT2 = _recalcInitialTemperature1 - _recalcInitialTemperature2;

            P = dlT1 / dT2;

            dT2 = dlT1;
            dlT1 = _recalcInitialTemperature1 - _recalcFinalTemperature1;

            R = dlT1 / dT2;

            E = EpsilonDeltaT(P, R);

            return E;
        }

        #endregion Private
    }
}
