/*
 * Sizes or checks a coiled jacket (round tube, half tube, angle or channel section) on a vessel
 * and writes the whole calculation report into a RichTextBox through a LinesFormatter. Side 1 is
 * the medium in the jacket channel and side 2 the vessel contents. Calculation drives the work: it
 * validates input, gets the wall temperatures, prints the film coefficients from Alpha1 and Alpha2
 * and the overall coefficient, and then either checks a given coil (pitch and turn count) or
 * derives turns and pitch from the fill height. Geometry helpers work in metres on private fields,
 * while the public dimension properties show millimetres. A final Newton step solves jointly for
 * the jacket wall temperature and the insulation thickness.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using HeatExchange.RichTextBoxUtils;
using HeatExchange.PropertyGridUtils;

namespace HeatExchange
{
    [Serializable()]
    [TypeConverter(typeof(PropertySorter))]
    class Jacket : BasicHeatExchanger
    {
        /// <summary>
        /// Byte-backed jacket section kinds. Calculation reads each member's Description text
        /// through reflection to print the type, so a new member needs that attribute. It also
        /// needs a case in RingHeight, JacketCrossSectionArea, JacketCrossSectionPerimeter and
        /// JacketL2, which return 0 for any type they do not list.
        /// </summary>
        public enum JaketTypes : byte
        {
            [Description("Труба")]
            Tube = 1,
            [Description("Полутруба")]
            SemiTube = 2,
            [Description("Уголок")]
            Angle = 3,
            [Description("Швеллер")]
            Channel = 4
        }

        /// <summary>
        /// Air properties. This field is created and filled from the database only at the start of
        /// Calculation, so AlphaAir, GrashofAir, PrandtlAir, LambdaAir and AirLayerHeatResistance
        /// rely on Calculation having run first. The copy constructor leaves it unset.
        /// </summary>
        Substance air;

        /// <summary>
        /// Unset numeric inputs start as NaN, which MyUtils.IsNaNOrZero in ValidateInputData
        /// reports as missing. The insulation material's properties are read here through
        /// MyUtils.DbConnection, so that connection is used as soon as a Jacket is created.
        /// </summary>
        public Jacket()
        {
            _wallThickness = Double.NaN;
            _isProduct1 = false;
            IsForwardFlow = false;
            _power = Double.NaN;
            _isWithAgitator = true;
            _isMixingPower = false;
            _isHeatFlowKnown = true;
            _heatProcessTimeSpan = TimeSpan.Zero;
            _ringCount = Double.NaN;
            _setHeatFlow = Double.NaN;
            _jacketType = JaketTypes.SemiTube;
            _jacketWallThickness = Double.NaN;
            _coilingDiameter = Double.NaN;
            _coilingStep = Double.NaN;
            _coilTubeDiameter = Double.NaN;
            // Defaults in degrees Celsius: 45 for the outer insulation surface and 20 for the
            // surroundings. Both enter the insulation balance in a1i and a2i.
            _insulationTemperature = 45;
            _insulationMaterialSubstance = new Substance(3);
            _insulationMaterialSubstance.ReadCharactPropertiesFromDB(MyUtils.DbConnection);
            _environmentTemperature = 20;

            _volume = Double.NaN;
            _a = Double.NaN;
            _b = Double.NaN;
            _isWelded = true;
            // Stored in metres, so this default reads back as 0.1 through AirLayerThickness.
            _airLayerThickness = 0.0001;
            _innage = Double.NaN;

            // With no phase change on either side, Alpha1 starts in its forced-flow branch rather
            // than the condensation branch.
            HeatProcess1 = BasicHeatExchanger.HeatProcesses.NoAggregativeChange;
            HeatProcess2 = BasicHeatExchanger.HeatProcesses.NoAggregativeChange; 
            

        }

        /// <summary>
        /// Копирующий конструктор.
        /// </summary>
        /// <param name="orgJacket"></param>
        public Jacket(Jacket orgJacket)
            : base(orgJacket)
        {
            // Copies the fields declared in Jacket. The air field is not copied and is rebuilt
            // when Calculation runs.
            _a = orgJacket._a;
            _b = orgJacket._b;
            _coilingDiameter = orgJacket._coilingDiameter;
            _coilingStep = orgJacket._coilingStep;
            _coilTubeDiameter = orgJacket._coilTubeDiameter;
            _environmentTemperature = orgJacket._environmentTemperature;
            _heatProcessTimeSpan = orgJacket._heatProcessTimeSpan;

            _insulationTemperature = orgJacket._insulationTemperature;
            _insulationMaterialSubstance = orgJacket._insulationMaterialSubstance;


            _isHeatFlowKnown = orgJacket._isHeatFlowKnown;
            _isMixingPower = orgJacket._isMixingPower;
            _isWithAgitator = orgJacket._isWithAgitator;
            _jacketType = orgJacket._jacketType;
            _jacketWallThickness = orgJacket._jacketWallThickness;
            _power = orgJacket._power;
            _ringCount = orgJacket._ringCount;
            _setHeatFlow = orgJacket._setHeatFlow;

            _volume = orgJacket._volume;

            _isWelded = orgJacket._isWelded;
            _airLayerThickness = orgJacket._airLayerThickness;

            _innage = orgJacket._innage;
        }

        /// <summary>
        /// Параметры рубашки
        /// </summary>
        private JaketTypes _jacketType;
        /// <summary>
        /// Высота заполнения аппарата
        /// </summary>
        private double _innage;

        /// <summary>
        /// The A and CoilTubeDiameter setters read the current JacketType, so set the type before
        /// those dimensions. Changing the type afterwards does not redo the coupling they applied.
        /// </summary>
        public JaketTypes JacketType
        {
            get { return _jacketType; }
            set { _jacketType = value; }
        }

        /// <summary>
        /// Fill height in metres, stored as entered with no millimetre conversion. In the
        /// approximate calculation Height() returns it, and CoilingStepByInnage spreads the turns
        /// over it.
        /// </summary>
        public double Innage
        {
            get { return _innage; }
            set { _innage = value; }
        }

        /// <summary>
        /// Writes a description of both media, then collects every missing-input message instead of
        /// stopping at the first. The result is true only if the base check, the substance check
        /// and each applicable field check pass. Which fields are required depends on
        /// CalculationType and JacketType.
        /// </summary>
        public override Boolean ValidateInputData(RichTextBox tb, LinesFormatter linesFormatter)
        {
            Boolean onoff = true;

            linesFormatter.AddHeader2Line(tb, "Проверка исходных данных");            

            linesFormatter.AddConcatStringLine(tb, "Вещество/смесь в пространстве рубашки является ",
                IsProduct1 ? "продуктом" : "теплоносителем/хладагентом");
            // The liquid/gas line is written only for the no-phase-change process. Other processes
            // skip it.
            if (HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
            {
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid1 ? "жидком" : "газообразном") + " состоянии");
            }

            linesFormatter.AddConcatStringLine(tb, "Вещество/смесь в пространстве аппарата является ",
                IsProduct2 ? "продуктом" : "теплоносителем/хладагентом");
            if (HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
            {
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid2 ? "жидком" : "газообразном") + " состоянии");
            }

            // A failure in the base check is kept when the substance check passes.
            onoff = base.ValidateInputData(tb, linesFormatter);

            // ValidateSubstanceProperties sits on the left of && so it always runs and writes its
            // messages even when the base check already returned false.
            onoff = ValidateSubstanceProperties(tb, linesFormatter) && onoff;

            // Geometry is checked only when the coefficient is to be computed. With a given
            // coefficient, only that value is required.
            if (CalculationType != CalculationTypes.ByHeatTransferCoefficient)
            {
                linesFormatter.AddHeader3Line(tb, "Проверка характеристик теплообменника");

                // Conductivity is probed at 20 degrees just to see whether the wall material has
                // data.
                if (MyUtils.IsNaNOrZero(WallMaterialHeatConductionCoefficient(20)))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопроводности материала стенки");
                    onoff = false;
                }

                if (MyUtils.IsNaNOrZero(_wallThickness))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина стенки аппарата");
                    onoff = false;
                }

                if (MyUtils.IsNaNOrZero(_jacketWallThickness))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина стенки трубы рубашки");
                    onoff = false;

                }

                // Each section type needs its own dimensions: Angle and Channel need A and B,
                // SemiTube needs its height A and its diameter, and Tube needs only the diameter.
                switch (JacketType)
                {
                    case JaketTypes.Angle:
                        if (MyUtils.IsNaNOrZero(_a))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задана ширина A полки уголка AхB");
                            onoff = false;
                        }
                        if (MyUtils.IsNaNOrZero(_b))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задана ширина B полки уголка AхB");
                            onoff = false;
                        }
                        break;
                    case JaketTypes.Channel:
                        if (MyUtils.IsNaNOrZero(_a))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задана высота швеллера");
                            onoff = false;
                        }
                        if (MyUtils.IsNaNOrZero(_b))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задана ширина швеллера");
                            onoff = false;
                        }
                        break;
                    case JaketTypes.SemiTube:
                        if (MyUtils.IsNaNOrZero(_a))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задана высота полутрубы");
                            onoff = false;
                        }
                        if (MyUtils.IsNaNOrZero(_coilTubeDiameter))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задан диаметр полутрубы");
                            onoff = false;
                        }
                        break;
                    case JaketTypes.Tube:
                        if (MyUtils.IsNaNOrZero(_coilTubeDiameter))
                        {
                            linesFormatter.AddConcatStringLine(tb, errs, "Не задан диаметр трубы рубашки");
                            onoff = false;
                        }
                        break;
                }

                if (MyUtils.IsNaNOrZero(_coilingDiameter))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан диаметр навивки рубашки");
                    onoff = false;
                }
                // Power is required only with an agitator. Without one, Alpha2 uses free
                // convection and never reads it.
                if (MyUtils.IsNaNOrZero(_power))
                {
                    if (IsWithAgitator)
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана мощность перемешивающего устройства");
                        onoff = false;
                    }
                }
                // The approximate calculation needs the fill height to derive pitch and height.
                // The checking calculation instead needs the given pitch and turn count.
                if (CalculationType == CalculationTypes.ApproximateСalculation)
                {
                    if (MyUtils.IsNaNOrZero(_innage))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана высота заполнения аппарата");
                        onoff = false;
                    }
                }
                else if (CalculationType == CalculationTypes.СheckingСalculation)
                {
                    if (MyUtils.IsNaNOrZero(_coilingStep))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задан шаг навивки рубашки");
                        onoff = false;
                    }
                    if (MyUtils.IsNaNOrZero(_ringCount))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задано количество витков рубашки");
                        onoff = false;
                    }
                }
            }
            else
            {
                if (MyUtils.IsNaNOrZero(HeatTransferCoefficient))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопередачи");
                    onoff = false;
                }
            }
            return onoff;
        }


        /// <summary>
        /// Order matters here. Input is validated before any derived value is computed,
        /// RecalcInputData runs before the wall temperatures are initialised, and the wall
        /// temperatures are found before anything that depends on them is printed. If validation
        /// fails, the method returns and the box holds only the validation messages.
        /// </summary>
        public override void Calculation(RichTextBox tb, LinesFormatter linesFormatter)
        {
            Boolean showDebugInfo = Properties.Settings.Default.ShowDebugInfoFlag;
            Boolean showReferenceData = Properties.Settings.Default.ShowReferenceDataFlag;

            // With a given coefficient, the base class does the whole calculation. The box is not
            // cleared here and air is not loaded.
            if (CalculationType == CalculationTypes.ByHeatTransferCoefficient) 
            {
                base.Calculation(tb, linesFormatter);
                return;
            }
            

            tb.Clear();

            // Air data must be present before the insulation step at the end calls a2i, which
            // calls AlphaAir and GrashofAir.
            air = new Substance(1);
            air.SubstanceID = 8;
            air.ReadCharacteristicsFromDB(MyUtils.DbConnection);

            linesFormatter.AddHeader1Line(tb, "Расчет рубашки");            

            if (!ValidateInputData(tb, linesFormatter)) return;

            linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

            RecalcInputData();
            // The pitch the approximate calculation derives (CoilingStepByInnage) is needed before
            // the wall temperatures are found; it takes the first estimate FindWallTemperature
            // starts from, not the wall temperatures of a previous calculation.
            InitWallTemperature(out _wallTemperature1, out _wallTemperature2);

            linesFormatter.AddInputData(tb, this, showReferenceData);
            linesFormatter.AddHeader2Line(tb, "Параметры рубашки и аппарата");

            // Finds the enum field by its name and reads its Description attribute to print the
            // type name.
            FieldInfo fi = _jacketType.GetType().GetField(Enum.GetName(typeof(JaketTypes), _jacketType));
            DescriptionAttribute da = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
            linesFormatter.AddVarValueLine(tb, "Тип рубашки:", da.Description);
            linesFormatter.AddVarValueLine(tb, "Материал рубашки:", WallMaterialSubstance.ToString());
            switch (_jacketType)
            {
                case JaketTypes.SemiTube:
                    linesFormatter.AddVarValueLine(tb, "Диаметр полутрубы, мм:", CoilTubeDiameter);
                    linesFormatter.AddVarValueLine(tb, "Высота полутрубы, мм:", A);
                    break;
                case JaketTypes.Tube:
                    linesFormatter.AddVarValueLine(tb, "Диаметр трубы, мм:", CoilTubeDiameter);
                    break;
                case JaketTypes.Channel:
                    linesFormatter.AddVarValueLine(tb, "Высота швеллера, мм:", A);
                    linesFormatter.AddVarValueLine(tb, "Ширина швеллера, мм:", B);
                    break;
                case JaketTypes.Angle:
                    linesFormatter.AddVarValueLine(tb, "Ширина уголка A, мм:", A);
                    linesFormatter.AddVarValueLine(tb, "Ширина уголка B, мм:", B);
                    break;
            }
            linesFormatter.AddVarValueLine(tb, "Толщина стенки рубашки, мм:", JacketWallThickness);
            linesFormatter.AddVarValueLine(tb, "Толщина стенки аппарата, мм:", WallThickness);
            linesFormatter.AddVarValueLine(tb, "Диаметр навивки рубашки, мм:", CoilingDiameter);
            // Which inputs are printed depends on the mode: pitch and turns are inputs only in the
            // checking calculation, and the fill height only in the approximate one.
            if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Шаг навивки рубашки, мм:", CoilingStep);
                linesFormatter.AddVarValueLine(tb, "Число витков рубашки:", RingCount);
            }
            else if (CalculationType == CalculationTypes.ApproximateСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Высота заполенения аппарата, м:", Innage);
            }
            if (IsWithAgitator)
            {
                linesFormatter.AddVarValueLine(tb, "Можщность перемешивающего устройства, кВт:", Power);
            }

            linesFormatter.AddHeader2Line(tb, "Расчет");

            linesFormatter.AddVarValueLine(tb, "Средняя температура в рубашке, гр.С:", MeanTemperature1());
            linesFormatter.AddVarValueLine(tb, "Средняя температура в аппарате, гр.С:", MeanTemperature2());
            linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", DeltaTemperature());

            // These debug lines multiply metres by 1000 to show millimetres. The area stays in
            // square metres.
            linesFormatter.AddVarValueLine(tb, "Площадь поперечного сечения канала, м.кв.:", JacketCrossSectionArea(), showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Эквивалентный диаметр канала рубашки, мм:", EquivalentDiameter() * 1000, showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Длина периметра поперечного сечения канала рубашки, мм:", JacketCrossSectionPerimeter() * 1000, showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Ширина границы канала рубашки со стенкой аппарата, мм:", JacketL2() * 1000, showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Эквивалентная толщина стенки, мм:", EquivalentWallThickness() * 1000, showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Коэффициент EpsilonT:", EpsilonT(), showDebugInfo);
            // Height and surface come from the given pitch and turns, so they are shown here only
            // in checking mode. In approximate mode the surface is printed among the results.
            if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Высота рубашки, м:", Height(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Площадь рубашки, м.кв.:", JacketSurface(), showDebugInfo);
            }

            // Condensation is characterised by the condensate film Reynolds number and the limit
            // heat flow. Single-phase flow is characterised by velocity and Reynolds number.
            if (HeatProcess1 == HeatProcesses.Condensation)
            {
                linesFormatter.AddVarValueLine(tb, "Угол наклона канала, рад:", AlphaAngle(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Массовый расход конденсата, кг/с:", CondensateMassFlow(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Число Рейнольдса для пленки конденсата", CondensateReynolds(), showDebugInfo);

                linesFormatter.AddHeatFlow(tb, "Предельный тепловой поток", LimitHeatFlow(), UseMiscUnit);

            }
            else
            {
                linesFormatter.AddVarValueLine(tb, "Скорость движения жидкости в рубашке, м/с:", FlowVelocity1(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Число Рейнольдса для пространства рубашки:", Reynolds1(), showDebugInfo);
            }
            // RecalcWallThickness receives the equivalent thickness of the vessel wall with the
            // coil acting as fins, before the wall temperatures are searched.
            RecalcWallThickness = EquivalentWallThickness();

            // The free-convection formula shown depends on the wall temperatures, so it follows
            // them.
            FindWallTemperature(tb, linesFormatter);

             AddAlphaEquation(tb, linesFormatter);
            
            linesFormatter.AddHeader3Line(tb, "Найденные температуры стенок");
            linesFormatter.AddVarValueLine(tb, "Температура стенки в рубашке, гр.С:", WallTemperature1);
            linesFormatter.AddVarValueLine(tb, "Температура стенки в аппарате, гр.С:", WallTemperature2);
            linesFormatter.AddVarValueLine(tb, "Первое уравнение системы:", a1(_wallTemperature1, _wallTemperature2), showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Второе уравнение системы:", a2(_wallTemperature1, _wallTemperature2), showDebugInfo);

            linesFormatter.AddHeader2Line(tb, "Результат расчета");
            // Wall conductivity is read at the mean of the two found wall temperatures.
            linesFormatter.AddHeatConductionCoefficient
                (tb, "Коэффициент теплопр-ти материала стенки", 
                WallMaterialHeatConductionCoefficient((WallTemperature1 + WallTemperature2) / 2), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в рубашке", Alpha1(WallTemperature1), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в аппарате", Alpha2(WallTemperature2), UseMiscUnit);
            linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в рубашке", FoulingHeatResistance1(), UseMiscUnit);
            linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в аппарате", FoulingHeatResistance2(), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэффициент теплопередачи", HeatTransferCoefficientCalculation(), UseMiscUnit);
            linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", RequiredJacketSurface());

            if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Обеспечиваемая поверхность теплообмена, м.кв.:", JacketSurface());

                linesFormatter.AddHeatFlow(tb, "Требуемый тепловой поток", HeatFlow(), UseMiscUnit);
                linesFormatter.AddHeatFlow(tb, "Максимально возможный тепловой поток", MaxHeatFlow(), UseMiscUnit);

                // The comparison is strict, so a maximum flow exactly equal to the required flow
                // is reported as not provided.
                if (MaxHeatFlow() > HeatFlow())
                {
                    linesFormatter.AddVarValueLine(tb, "Требуемый тепловой поток обеспечивается");
                }
                else
                {
                    linesFormatter.AddVarValueLine(tb, "Требуемый тепловой поток НЕ обеспечивается");
                }
            }
            else if (CalculationType == CalculationTypes.ApproximateСalculation)
            {
                // In approximate mode, turns, length and pitch are outputs derived from the
                // required area and the fill height.
                linesFormatter.AddVarValueLine(tb, "Число витков рубашки:", RingCountByInnage());
                linesFormatter.AddVarValueLine(tb, "Требуемая длина рубашки, м.:", RequiredJacketLength());
                linesFormatter.AddVarValueLine(tb, "Шаг навивки рубашки, м.:", CoilingStepByInnage());
                linesFormatter.AddVarValueLine(tb, "Обеспечиваемая поверхность теплообмена, м.кв.:", JacketSurface());
            }

            linesFormatter.AddHeader2Line(tb, "Расчет изоляции");
            // Newton iteration starts from the wall temperature found above and a 10 mm insulation
            // thickness; both ref values hold the solution afterwards, the thickness in metres.
            double ts1Temp = _wallTemperature1;
            double innerInsulationTemperature, insulationThickness = 0.01;
            NumericalCalculations.NewtonMethod2(ref ts1Temp, ref insulationThickness,
                new NumericalCalculations.TwoVariableFunction(a1i),
                new NumericalCalculations.TwoVariableFunction(a2i));
            // a1i and a2i are heat-balance residuals, so values near zero show that the solved
            // pair satisfies both balances.
            linesFormatter.AddVarValueLine(tb, "a1i=", a1i(ts1Temp, insulationThickness), showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "a2i=", a2i(ts1Temp, insulationThickness), showDebugInfo);
            // The boundary temperature between jacket wall and insulation is recomputed from the
            // solved pair for the report.
            innerInsulationTemperature = InnerInsulationTemperature(ts1Temp, insulationThickness);
            linesFormatter.AddVarValueLine(tb, "Температура стенки в рубашке, гр.С:", ts1Temp);
            linesFormatter.AddVarValueLine(tb, "Температура внутреннего слоя изоляции, гр.С:", innerInsulationTemperature);
            linesFormatter.AddVarValueLine(tb, "Толщина слоя изоляции, мм:", insulationThickness * 1000);
        }


        /// <summary>
        /// Re = w·ρ·d/μ, with velocity from FlowVelocity1, the hydraulic diameter, and properties
        /// at the mean jacket temperature. Example: 1 m/s, 1000 kg/m³, 0.05 m and 0.001 Pa·s give
        /// 50000.
        /// </summary>
        public double Reynolds1()
        {
            double meanTemperature1 = MeanTemperature1();
            double retVal = FlowVelocity1() * Density1(meanTemperature1) * EquivalentDiameter() /
                DynamicViscosity1(meanTemperature1);
            return retVal;
        }


        /// <summary>
        /// Jacket-side film coefficient. Without phase change, α = λ/d · 0.023·Re^0.8 · Pr^0.33 ·
        /// (μ/μw)^0.14 · EpsilonT, and tw1 enters only through the wall viscosity μw. For
        /// condensation, the condensate film Reynolds number chooses the branch at 35000. Any other
        /// HeatProcess1 returns 0.
        /// </summary>
        public override double Alpha1(double tw1)
        {
            double aCoeff = 0;
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                double meanTemperature1, reynolds1, prandtl1, lambdaByDiameter, epsilonT,
                    dynamicViscosity1, dynamicViscosity1tw1, reFactor, prFactor, muFactor;

                meanTemperature1 = MeanTemperature1();
                reynolds1 = Reynolds1();
                prandtl1 = Prandtl1(meanTemperature1);
                lambdaByDiameter = HeatConductionCoefficient1(meanTemperature1) / EquivalentDiameter();
                reFactor = 0.023 * Math.Pow(reynolds1, 0.8);
                prFactor = Math.Pow(prandtl1, 0.33);
                dynamicViscosity1 = DynamicViscosity1(meanTemperature1);
                dynamicViscosity1tw1 = DynamicViscosity1(tw1);
                muFactor = Math.Pow(dynamicViscosity1 / dynamicViscosity1tw1, 0.14);
                aCoeff = lambdaByDiameter * reFactor * prFactor * muFactor * EpsilonT();
            }
            else if (HeatProcess1 == HeatProcesses.Condensation)
            {
                double reynoldsCond = CondensateReynolds();
                double ave1 = MeanTemperature1();
                double density1 = Density1(ave1);
                double densityCond = VaporDensity1(ave1);
                double rCond = SpecificHeatOfEvaporation1(ave1);
                double cCond = SpecificHeat1(ave1);
                double lambdaCond = HeatConductionCoefficient1(ave1);
                double deltaT = ave1 - tw1;
                // A wall at or above the mean temperature would give a zero or negative ΔT. That
                // would divide by zero or take a quarter power of a negative number, so ΔT is
                // clamped to 0.001.
                if (deltaT <= 0) deltaT = 0.001;
                double mu1 = DynamicViscosity1(ave1);
                double coeff, item, item1, item2, item3, item4;
                // Laminar-film branch: α = 0.555·[λ³·ρ(ρ − ρv)·g·(r + 0.68·c·ΔT) / (μ·ΔT·d)]^0.25,
                // where ρ is the liquid density and ρv the vapour density.
                if (reynoldsCond < 35000)
                {
                    coeff = 0.555;
                    item1 = lambdaCond * lambdaCond * lambdaCond;
                    item2 = density1 * (density1 - densityCond);
                    item3 = mu1 * deltaT * EquivalentDiameter();
                    item = item1 * item2 * g / item3;
                    item4 = rCond + 0.68 * cCond * deltaT;
                    aCoeff = coeff * Math.Pow(item * item4, 0.25);
                }
                else
                {
                    // Turbulent-film branch: α = 0.086·λ/d · [(√(ρ/ρv) + 1) · 4G/(μ·π·d)]^0.8 ·
                    // (μ·c/λ)^0.33, with G from CondensateMassFlow.
                    coeff = 0.086 * lambdaCond / EquivalentDiameter();
                    item = Math.Sqrt(density1 / densityCond) + 1;

                    item1 = 4 * CondensateMassFlow();
                    item2 = mu1 * Math.PI * EquivalentDiameter();
                    item3 = item1 / item2;
                    item = Math.Pow((item * item3), 0.8);

                    item1 = mu1 * cCond;
                    item2 = lambdaCond;
                    item3 = Math.Pow(item1 / item2, 0.33);

                    aCoeff = coeff * item * item3;
                }
            }
            return aCoeff;
        }

        /// <summary>
        /// Vessel-side film coefficient. With an agitator, α = 0.267·(P·c·ρ²·λ³ / (V·μ²))^0.25,
        /// which does not depend on tw2. Without one, free convection gives α = λ/H · C·(Gr·Pr)^n ·
        /// (Pr/Prw)^0.25.
        /// </summary>
        public override double Alpha2(double tw2)
        {
            double aCoeff = 0;
            double[] coeffs = new double[2];
            double temperatureave2 = MeanTemperature2();
            if (_isWithAgitator)
            {
                // _power is the stored value, that is the number entered through Power times its
                // scale factor.
                var power = _power;
                var volume = _volume;
                var dynamicViscosity2 = DynamicViscosity2(temperatureave2);
                var density2 = Density2(temperatureave2);
                var heatConductionCoefficient2 = HeatConductionCoefficient2(temperatureave2);
                var specificHeat2 = SpecificHeat2(temperatureave2);
                var powerCalc = power * specificHeat2 * Math.Pow(density2, 2) *
                    Math.Pow(heatConductionCoefficient2, 3);
                var volumeCalc = volume * Math.Pow(dynamicViscosity2, 2);
                aCoeff = 0.267 * Math.Pow(powerCalc / volumeCalc, 0.25);
            }
            else
            {
                double temperatureAvE = 0.5 * (temperatureave2 + tw2);
                // The bulk Prandtl number is taken at the film temperature halfway between the
                // mean and the wall, and the wall Prandtl number at tw2.
                var prandtl2 = Prandtl2(temperatureAvE);
                var prandtl2W2 = Prandtl2(tw2);
                var grashof2 = Grashof2(tw2);
                var grPr = grashof2 * prandtl2;

                // Gr·Pr up to 500 gives C 1.18 and n 0.125; up to 2e7 gives 0.54 and 0.25; above
                // that, 0.135 and 0.33. Example: Gr·Pr of 1e6 gives 0.54·31.6 ≈ 17.1. AlphaAir and
                // AddAlphaEquation use the same limits, so a change here has to be repeated there.
                if (grPr <= 500)
                {
                    coeffs[0] = 1.18;
                    coeffs[1] = 0.125;
                }
                else if (grPr > 500 && grPr <= 2E+7)
                {
                    coeffs[0] = 0.54;
                    coeffs[1] = 0.25;
                }
                else
                {
                    coeffs[0] = 0.135;
                    coeffs[1] = 0.33;
                }
                // The length scale is Height(), the same height Grashof2 uses: the fill height in
                // the approximate calculation.
                var jacketHeatConductionCoefficient = HeatConductionCoefficient2(temperatureAvE) / Height();
                var coeff1 = jacketHeatConductionCoefficient;
                var coeff2 = coeffs[0] * Math.Pow(grPr, coeffs[1]);
                var coeff3 = Math.Pow(prandtl2 / prandtl2W2, 0.25);

                aCoeff = coeff1 * coeff2 * coeff3;
                
            }
            return aCoeff;
        }

        /// <summary>
        /// Outer diameter of the tube or semi-tube in metres.
        /// </summary>
        private double _coilTubeDiameter;

        public double CoilTubeDiameter
        {
            // Properties take millimetres and store metres. Setting the diameter of a semi-tube
            // also sets its height to the radius, a full half tube, so A must be set after it to
            // differ. The other jacket types keep their A.
            get { return _coilTubeDiameter * 1000; }
            set { _coilTubeDiameter = value / 1000;
                if (JacketType == JaketTypes.SemiTube)
                    _a = _coilTubeDiameter / 2;
            }
        }

        /// <summary>
        /// Air gap thickness in metres. The property shows millimetres.
        /// </summary>
        private double _airLayerThickness;

        public double AirLayerThickness
        {
            get { return _airLayerThickness * 1000; }
            set { _airLayerThickness = value / 1000; }
        }

        /// <summary>
        /// Thermal resistance δ/λ of the air gap, with air conductivity at t. It needs the air data
        /// that Calculation loads. Example: 0.0001 m over λ 0.026 gives about 0.0038.
        /// </summary>
        public double AirLayerHeatResistance(double t)
        {
            double R = _airLayerThickness / LambdaAir(t);
            return R;
        }


        private Boolean _isWelded;
       
        public Boolean IsWelded
        {
            get { return _isWelded; }
            set { _isWelded = value; }
        }


        /// <summary>
        /// Coil diameter in metres. It sets the turn length π·D and divides into EpsilonT and
        /// AlphaAngle.
        /// </summary>
        private double _coilingDiameter;

        public double CoilingDiameter
        {
            get { return _coilingDiameter * 1000; }
            set { _coilingDiameter = value / 1000; }
        }

        /// <summary>
        /// Given pitch in metres, used in checking mode. Approximate mode uses CoilingStepByInnage
        /// in its place.
        /// </summary>
        private double _coilingStep;

        public double CoilingStep
        {
            get { return _coilingStep * 1000; }
            set
            {
                _coilingStep = value / 1000;
            }
        }

        private double _power;
        /// <summary>
        /// Stored as the entered value times 1000 when IsMixingPower is set, otherwise times 700.
        /// The getter divides by the factor in force at read time and rounds to three decimals.
        /// Toggling IsMixingPower after setting Power changes what is shown: 2 entered with the
        /// flag off stores 1400, which reads back as 1.4 once the flag is on.
        /// </summary>
        public double Power
        {
            get
            {
                double u;
                if (this.IsMixingPower)
                    u = 1000;
                else
                    u = 700;
                var retVal = Math.Round(_power / u, 3);
                return retVal;
            }
            set
            {
                double u;
                if (this.IsMixingPower)
                    u = 1000;
                else
                    u = 700;
                _power = value * u;
            }
        }

        /// <summary>
        /// Stored as entered, with no unit conversion. Alpha2 uses it with an agitator, and
        /// HeatFlow uses it when the heat flow is computed.
        /// </summary>
        private double _volume;
        public double Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }


        /// <summary>
        /// Coil curvature correction 1 + 3.6·d/D, with both values in metres. Example: a 0.05 m
        /// hydraulic diameter in a 1 m coil gives 1.18.
        /// </summary>
        public double EpsilonT()
        {
            double item1, retVal;
            item1 = EquivalentDiameter() / _coilingDiameter;
            retVal = 1 + 3.6 * item1;
            return retVal;
        }

        /// <summary>
        /// Selects the Power scale factor, so set it before Power.
        /// </summary>
        private Boolean _isMixingPower;

        public Boolean IsMixingPower
        {
            get { return _isMixingPower; }
            set
            {
                _isMixingPower = value;
            }
        }

        /// <summary>
        /// Chooses the Alpha2 formula and the image in AddAlphaEquation, and makes Power a required
        /// input.
        /// </summary>
        private Boolean _isWithAgitator;

        public Boolean IsWithAgitator
        {
            get { return _isWithAgitator; }
            set { _isWithAgitator = value; }
        }

        /// <summary>
        /// When true, HeatFlow returns the stored SetHeatFlow. When false, HeatFlow derives the
        /// flow from Volume, the vessel temperature change and HeatProcessTimeSpan.
        /// </summary>
        private Boolean _isHeatFlowKnown;

        public Boolean IsHeatFlowKnown
        {
            get { return _isHeatFlowKnown; }
            set { _isHeatFlowKnown = value; }
        }

        private double _setHeatFlow;
        /// <summary>
        /// Stored as the entered value times 1.163 when UseMiscUnit is set, otherwise unchanged.
        /// The getter divides by the factor in force at read time and rounds to three decimals.
        /// HeatFlow reads the stored field directly.
        /// </summary>
        public double SetHeatFlow
        {
            get
            {
                double u, retVal;
                if (UseMiscUnit) { u = 1.163; } else { u = 1.000; }
                retVal = Math.Round(_setHeatFlow / u, 3);
                return retVal;
            }
            set
            {
                double u;
                if (UseMiscUnit) { u = 1.163; } else { u = 1.000; }
                _setHeatFlow = value * u;
            }
        }

        /// <summary>
        /// Used only when the heat flow is not given: HeatFlow divides by its total seconds, so the
        /// default zero span makes that divisor zero.
        /// </summary>
        private TimeSpan _heatProcessTimeSpan;

        public TimeSpan HeatProcessTimeSpan
        {
            get { return _heatProcessTimeSpan; }
            set { _heatProcessTimeSpan = value; }
        }

        /// <summary>
        /// Number of turns, entered for checking mode. Approximate mode computes it in
        /// RingCountByInnage instead.
        /// </summary>
        private double _ringCount;

        public double RingCount
        {
            get { return _ringCount; }
            set { _ringCount = value; }
        }

        /// <summary>
        /// Axial height in metres that one turn covers on the vessel wall, from the section's outer
        /// dimensions: the angle hypotenuse, the channel height A, the tube diameter, or the chord
        /// of the semi-tube.
        /// </summary>
        public double RingHeight()
        {
            double d, h, phi, retVaL = 0;
            switch (JacketType)
            {
                case JaketTypes.Angle:
                    retVaL = Math.Sqrt(_a * _a + _b * _b);
                    break;
                case JaketTypes.Channel:
                    retVaL = _a;
                    break;
                case JaketTypes.SemiTube:
                    d = _coilTubeDiameter / 2;
                    // Из центра трубы опускаем перпендикуляр на хорду.
                    // Получаем 2 с.т. и 1 п.т. Из центра под углом соединяем с т. пересечения y=d-a,
                    // также от центра из правого угла l=d/2 Используя косинус получаем, что
                    // cos F = (d-a)/d
                    // h = d*sin(F/2); 
                    h = _a;
                    // Central angle of the chord for a semi-tube of height h. It needs 0 ≤ h ≤
                    // diameter, or Math.Acos returns NaN. Example: diameter 0.1 with h 0.05 gives
                    // 0 inside Acos, φ = π and a chord of 0.1. With h 0.025, φ = 2π/3 and the
                    // chord is 0.0866.
                    phi = 2 * Math.Acos((d - h) / d);
                    d = _coilTubeDiameter;
                    retVaL = d * Math.Sin(phi / 2);
                    break;
                case JaketTypes.Tube:
                    retVaL = _coilTubeDiameter;
                    break;
            }
            return retVaL;
        }

        /// <summary>
        /// Turns needed so that the strips under the turns, π·D·H each, reach the area from
        /// RequiredHeatTransferArea, rounded up. Example: 3 m² with D 1 m and H 0.1 m gives 9.55,
        /// so 10 turns.
        /// </summary>
        public double RingCountByInnage()
        {
            double FH, Do, H;
            double result = 0;
            FH = RequiredHeatTransferArea();
            Do = _coilingDiameter;
            H = RingHeight();
            result = FH / (Math.PI * Do * H);
            return Math.Ceiling(result);
        }

        /// <summary>
        /// Spreads the turns over the fill height with N − 1 gaps. Example: 10 turns on 1.8 m give
        /// a 0.2 m pitch. A single turn makes the divisor zero and the double result infinite.
        /// </summary>
        public double CoilingStepByInnage()
        {
            double result = _innage / (RingCountByInnage() - 1);
            return result;
        }

        /// <summary>
        /// Wall thickness of the jacket section in metres. It is subtracted from the outer
        /// dimensions to get the flow channel, and it is the conduction path used in the insulation
        /// balance.
        /// </summary>
        protected double _jacketWallThickness;

        public double JacketWallThickness
        {
            get { return _jacketWallThickness * 1000; }
            set { _jacketWallThickness = value / 1000; }
        }

        private double Height()
        {
            // Jacket height is the turns times the pitch plus the height of one turn (RingHeight)
            // for the outer halves of the end turns. Example: 10 turns at 0.12 m pitch of a 0.1 m
            // tube give 1.3 m. The approximate calculation spreads the turns over the fill height
            // (CoilingStepByInnage), so there the jacket is as high as the fill.
            if (CalculationType == CalculationTypes.ApproximateСalculation)
                return _innage;
            double d = _ringCount * _coilingStep + RingHeight();
            return d;
        }

        /// <summary>
        /// Vessel-side Grashof number with properties at the film temperature between the mean
        /// vessel temperature and tw2. The height passed is Height() in checking mode and the fill
        /// height otherwise, which is also what Height() returns in approximate mode.
        /// </summary>
        public double Grashof2(double tw2)
        {
            double retVal, tm, t, height;
            tm = MeanTemperature2();
            t = 0.5 * (tm + tw2);
            if (CalculationType == CalculationTypes.СheckingСalculation)
                height = Height();
            else
                height = _innage;
            retVal = Grashof(tm, tw2, height, Density2(t), DynamicViscosity2(t), CoefficientOfCubicalExpansion2(t));
            return retVal;
        }

        /// <summary>
        /// Grashof number for air at the outer surface. Properties are taken at the film
        /// temperature halfway between the surroundings and ti, and the height comes from Height().
        /// </summary>
        public double GrashofAir(double ti)
        {
            double retVal, ave, densityAve, dynivisAve, coefficientOfCubicalExpansionAve;
            ave = 0.5 * (_environmentTemperature + ti);
            densityAve = air.InterpValue(CharacteristicsCode.ro_p, ave);
            dynivisAve = air.InterpValue(CharacteristicsCode.mu_p, ave);
            coefficientOfCubicalExpansionAve = air.InterpValue(CharacteristicsCode.beta_p, ave);
            retVal = Grashof(_environmentTemperature, ti, Height(), densityAve, dynivisAve, coefficientOfCubicalExpansionAve);
            return retVal;
        }

        /// <summary>
        /// Air Prandtl number c·μ/λ at t. It needs the air data loaded by Calculation.
        /// </summary>
        public double PrandtlAir(double t)
        {
            double retVal, heatCapacity_p, dynivis, heatConductionCoefficient;
            dynivis = air.InterpValue(CharacteristicsCode.mu_p, t);
            heatCapacity_p = air.InterpValue(CharacteristicsCode.c_p, t);
            heatConductionCoefficient = air.InterpValue(CharacteristicsCode.lambda_p, t);
            retVal = heatCapacity_p * dynivis / heatConductionCoefficient;
            return retVal;
        }

        public double LambdaAir(double t)
        {
            double retVal = air.InterpValue(CharacteristicsCode.lambda_p, t);
            return retVal;
        }

        /// <summary>
        /// Outer-surface coefficient to air as a sum of two parts. One is free convection
        /// λ/H·C·(Gr·Pr)^n, with the same ranges as Alpha2. The other is a radiative part
        /// linearised over the temperature difference: 5.67e-8·0.75·0.8·(T⁴ − Te⁴)/(ti − te), where
        /// T = ti + TK.
        /// </summary>
        public double AlphaAir(double ti)
        {
            double retVal, ave, lambda_p, pr, gr, coeff, d1, d2;
            double[] terms = new double[2];
            ave = 0.5 * (_environmentTemperature + ti);
            pr = PrandtlAir(ave);
            gr = GrashofAir(ti);
            coeff = gr * pr;
            if (coeff <= 500)
            {
                terms[0] = 1.18; terms[1] = 0.125;
            }
            else if (coeff > 500 & coeff <= 2E+7)
            {
                terms[0] = 0.54; terms[1] = 0.25;
            }
            else
            { terms[0] = 0.135; terms[1] = 0.33; }
            lambda_p = air.InterpValue(CharacteristicsCode.lambda_p, ave);
            d1 = ti + TK;
            d1 = d1 * d1 * d1 * d1;
            d2 = _environmentTemperature + TK;
            d2 = d2 * d2 * d2 * d2;
            double pow = (d1 - d2) / (ti - _environmentTemperature);
            pow = pow * 5.67e-8 * 0.75 * 0.8;
            d1 = lambda_p / Height();
            d2 = terms[0] * Math.Pow(coeff, terms[1]);
            retVal = d1 * d2 + pow;
            return retVal;
        }

        /// <summary>
        /// Example: a 0.12 m pitch on a 1 m coil gives 0.12/3.1416 ≈ 0.038.
        /// </summary>
        public double AlphaAngle()
        {
            // Slope of the coil channel as pitch over one turn length; it is reported in radians
            // and also enters LimitHeatFlow as a square root. The approximate calculation derives
            // the pitch from the fill height.
            double retVal = (CalculationType == CalculationTypes.ApproximateСalculation ? CoilingStepByInnage() : _coilingStep) / (Math.PI * _coilingDiameter);
            return retVal;
        }

        /// <summary>
        /// Hydraulic diameter 4A/P from JacketCrossSectionArea and JacketCrossSectionPerimeter. For
        /// a tube it reduces to the inner diameter: 0.05 m outside with a 0.003 m wall gives 0.044
        /// m. A 0.1 m half tube with A 0.05 and a 0.003 m wall gives 0.00347 m² over 0.2417 m,
        /// about 0.0574 m.
        /// </summary>
        public double EquivalentDiameter()
        {
            double retVal = 4 * JacketCrossSectionArea() / JacketCrossSectionPerimeter();
            return retVal;
        }

        /// <summary>
        /// The result is in metres. The logarithmic term equals asinh(halfGap/wallThickness), so in
        /// that term only the ratio of gap to wall thickness matters.
        /// </summary>
        public double EquivalentWallThickness()
        {
            double retVal = 0,
            l2, halfPitch, halfGap, denominator, wallThickness;
            l2 = JacketL2();
            wallThickness = _wallThickness;
            // The approximate calculation derives the pitch from the fill height.
            halfGap = ((CalculationType == CalculationTypes.ApproximateСalculation ? CoilingStepByInnage() : _coilingStep) - l2) / 2;
            halfPitch = halfGap + l2 / 2;
            // Equivalent wall thickness of a finned strip: half the gap between turns (halfGap)
            // acts as a fin from the contact width L2 over the vessel wall thickness. With
            // _coilingStep equal to L2, halfGap is zero and the logarithm is ln(1) = 0.
            denominator = l2 / 2 / wallThickness + Math.Log((halfGap + Math.Sqrt(halfGap * halfGap + wallThickness * wallThickness)) / wallThickness);
            // Example: a tube (L2 = 0) at 0.12 m pitch on a 0.01 m wall gives halfGap 0.06, a
            // denominator of ln(6 + √37) ≈ 2.492, and about 0.0241 m.
            retVal = halfPitch / denominator;
            return retVal;
        }

        // При расчетах по Лондону ширину канала в месте навивки W принять равной расстоянию в осях витков рубашки, 
        // принятому в расчете плюс их радиус. При расчетах прямоугольных рубашек L2 принять равной сумме ребер обеих рубашек, 
        // т.к. оба витка через слой стали будут нагревать (охлаждать) находящуюся в них гидравлически замкнутую жидкость.
        public double LimitHeatFlow()
        {
            // Limit flow = 5.8e9·d^2.67·√AlphaAngle, with d the hydraulic diameter in metres. It
            // is printed for condensation but not compared with HeatFlow. Example: d 0.05 and a
            // slope of 0.038 give about 3.8e5.
            double retVal;
            double left = 5.8E+9, right1 = Math.Pow(EquivalentDiameter(), 2.67), right2 = Math.Sqrt(AlphaAngle());
            retVal = left * right1 * right2;
            return retVal;
        }

        /// <summary>
        /// Heat the coil surface can pass, F·k·ΔT, using the computed coefficient and the mean
        /// temperature difference. In checking mode it is compared with HeatFlow.
        /// </summary>
        public double MaxHeatFlow()
        {
            double jacketSurface, k, deltaT, retVal;
            jacketSurface = JacketSurface();
            k = HeatTransferCoefficientCalculation();
            deltaT = DeltaTemperature();
            retVal = jacketSurface * k * deltaT;
            return retVal;
        }

        /// <summary>
        /// Area needed to pass HeatFlow at the computed k and the mean difference, Q/(ΔT·k).
        /// Example: 46000 at k 400 and 30 K gives about 3.8 m².
        /// </summary>
        public double RequiredJacketSurface()
        {
            double k, deltaTmpr, retVal;
            k = HeatTransferCoefficientCalculation();
            deltaTmpr = DeltaTemperature();
            retVal = HeatFlow() / (deltaTmpr * k);
            return retVal;
        }

        /// <summary>
        /// Total coil length N·π·D from the rounded-up turn count. Example: 10 turns on a 1 m coil
        /// give about 31.4 m.
        /// </summary>
        public double RequiredJacketLength()
        {
            double retVal = RingCountByInnage() * Math.PI * _coilingDiameter;
            return retVal;
        }

        /// <summary>
        /// Fixed temperature of the insulation's outer surface in degrees Celsius. The insulation
        /// solver finds the thickness that yields it.
        /// </summary>
        private double _insulationTemperature;

        public double InsulationTemperature
        {
            get { return _insulationTemperature; }
            set { _insulationTemperature = value; }
        }

        private Substance _insulationMaterialSubstance;

        public Substance InsulationMaterialSubstance
        {
            get { return _insulationMaterialSubstance; }
            set { _insulationMaterialSubstance = value; }
        }

        /// <summary>
        /// Insulation conductivity interpolated at t from the material's data.
        /// </summary>
        public double InsulationMaterialHeatConductionCoefficient(double t)
        {
            double retVal = _insulationMaterialSubstance.InterpValue(CharacteristicsCode.lambda, t);
            return retVal;
        }

        /// <summary>
        /// Temperature at the boundary between jacket wall and insulation, from equal conduction
        /// through both layers: k1(tw − t) = k2(t − ti) with k = λ/δ, so t = (k1·tw + k2·ti)/(k1 +
        /// k2). Example: k1 = 16/0.003 ≈ 5333 and k2 = 0.05/0.05 = 1, with tw 150 and ti 45, give
        /// about 149.98, because the steel layer conducts far better.
        /// </summary>
        public double InnerInsulationTemperature(double jacketWallTemperature, double insulationThickness)
        {
            double retVal, coeff1, coeff2, termX, termY;
            coeff1 = WallMaterialHeatConductionCoefficient(jacketWallTemperature) / _jacketWallThickness;
            // Insulation conductivity is read at the mean temperature of the layer; a1i and a2i
            // follow the same rule.
            coeff2 = InsulationMaterialHeatConductionCoefficient((jacketWallTemperature + _insulationTemperature) / 2) / insulationThickness;
            termX = coeff1 * jacketWallTemperature + coeff2 * _insulationTemperature;
            termY = coeff1 + coeff2;
            retVal = termX * (1 / termY);
            return retVal;
        }

        /// <summary>
        /// Returns the stored set flow when IsHeatFlowKnown is true. Otherwise it computes
        /// V·c·ρ·ΔT/t. Example: 2 m³, c 4180, ρ 1000, ΔT 20 and one hour give 167200000/3600 ≈
        /// 46444.
        /// </summary>
        public double HeatFlow()
        {
            double retVal;
            if (_isHeatFlowKnown)
            {
                retVal = _setHeatFlow;    
            }
            else
            {
                double deltaTemperature, specificHeat, density, timeSpanSeconds;

                // The absolute difference makes heating and cooling both give a positive flow.
                deltaTemperature = Math.Abs(_recalcFinalTemperature2 - _recalcInitialTemperature2);
                double ts;
                ts = MeanTemperature2();
                specificHeat = SpecificHeat2(ts);
                density = Density2(ts);
                timeSpanSeconds = _heatProcessTimeSpan.TotalSeconds;
                retVal = _volume * specificHeat * deltaTemperature * density / timeSpanSeconds;
            }
            return retVal;
        }

        /// <summary>
        /// Condensate mass flow: heat flow divided by the heat of evaporation at the interpolated
        /// boiling temperature.
        /// </summary>
        public double CondensateMassFlow()
        {
            double boilingPoint, specificHeat, retval;
            boilingPoint = InterpBoilingTemperature1();
            specificHeat = SpecificHeatOfEvaporation1(boilingPoint);
            retval = HeatFlow() / specificHeat;
            return retval;
        }

        /// <summary>
        /// Film Reynolds number 4G/(π·μ·d), with viscosity at the boiling temperature. It selects
        /// the Alpha1 condensation branch and the image in AddAlphaEquation.
        /// </summary>
        public double CondensateReynolds()
        {
            double retVal, left, right;
            left = 4 * CondensateMassFlow();
            double boilingPoint;
            boilingPoint = InterpBoilingTemperature1();
            right = Math.PI * DynamicViscosity1(boilingPoint) * EquivalentDiameter();
            retVal = left / right;
            return retVal;
        }

        /// <summary>
        /// Wall area under the coil, π·D times a height. In approximate mode the height is turns
        /// times RingHeight, the strips under the turns without gaps. In checking mode it is
        /// Height(), gaps included. Any other calculation type gives 0.
        /// </summary>
        public double JacketSurface()
        {
            double height, retVal;
            height = 0;
            if (CalculationType == CalculationTypes.ApproximateСalculation)
            {
                height = RingCountByInnage() * RingHeight();
            }
            else if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                height = Height();
            }

            retVal = Math.PI * _coilingDiameter * height;
            return retVal;
        }

        /// <summary>
        /// Delegates to MeanTemperatureDifference, so every result here uses that difference.
        /// </summary>
        public double DeltaTemperature()
        {
            double retVal = MeanTemperatureDifference();
            return retVal;
        }


        /// <summary>
        /// Velocity is VolumeFlow1 over π·d²/4 of the hydraulic diameter. Example: 0.002 m³/s
        /// through a 0.05 m diameter gives 0.002/0.001963 ≈ 1.02 m/s.
        /// </summary>
        public double FlowVelocity1()
        {
            double retVal, d;
            d = EquivalentDiameter();
            retVal = VolumeFlow1() / (d * d * Math.PI / 4);
            return retVal;
        }

        /// <summary>
        /// Section dimensions in metres. For Angle they are the two legs, for Channel height A and
        /// width B, and for SemiTube A is the segment height. Tube uses neither.
        /// </summary>
        private double _a;
        private double _b;

        /// <summary>
        /// For Angle, the setter also copies A into B, giving equal legs, so set B after A for
        /// unequal legs. The coupling depends on JacketType at the time of setting.
        /// </summary>
        public double A
        {
            get { return _a * 1000; }
            set
            {
                _a = value / 1000;
                switch (JacketType)
                {
                    case JaketTypes.Angle:
                        _b = _a;
                        break;
                }
            }
        }

        public double B
        {
            get { return _b * 1000; }
            set { _b = value / 1000; }
        }

        /// <summary>
        /// Free flow area inside the section in m². Angle is a triangle with legs reduced by one
        /// wall. Channel is a rectangle with the height reduced by two walls and the width by one.
        /// Tube is the inner circle. SemiTube is the circular segment r²(θ − sin θ)/2, with θ from
        /// the outer height and radius and r the inner radius.
        /// </summary>
        public double JacketCrossSectionArea()
        {
            double a, b, diameter, retVal = 0;
            switch (_jacketType)
            {
                case JaketTypes.Angle:
                    a = _a - _jacketWallThickness;
                    b = _b - _jacketWallThickness;
                    retVal = a * b / 2;
                    break;
                case JaketTypes.Channel:
                    a = _a - 2 * _jacketWallThickness;
                    b = _b - _jacketWallThickness;
                    retVal = a * b;
                    break;
                case JaketTypes.Tube:
                    diameter = _coilTubeDiameter - 2 * _jacketWallThickness;
                    retVal = Math.PI * diameter * diameter / 4;
                    break;
                case JaketTypes.SemiTube:
                    diameter = _coilTubeDiameter / 2;
                    a = _a;
                    // Same central angle as in RingHeight: diameter 0.1 with A 0.05 gives θ = π, a
                    // half circle.
                    b = 2 * Math.Acos((diameter - a) / diameter);
                    diameter = (_coilTubeDiameter - 2 * _jacketWallThickness) / 2;
                    retVal = diameter * diameter * (b - Math.Sin(b)) / 2;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Wetted perimeter matching the areas above. Angle uses the two legs plus the hypotenuse
        /// from JacketL2, Channel the full rectangle, Tube the inner circumference, and SemiTube
        /// the arc θ·d/2 plus the chord d·sin(θ/2).
        /// </summary>
        public double JacketCrossSectionPerimeter()
        {
            double a, b, diameter, retVal = 0;
            switch (_jacketType)
            {
                case JaketTypes.Angle:
                    a = _a - _jacketWallThickness;
                    b = _b - _jacketWallThickness;
                    retVal = a + b + JacketL2();
                    break;
                case JaketTypes.Channel:
                    a = _a - _jacketWallThickness * 2;
                    b = _b - _jacketWallThickness;
                    retVal = 2 * (a + b);
                    break;
                case JaketTypes.Tube:
                    diameter = _coilTubeDiameter - _jacketWallThickness * 2;
                    retVal = Math.PI * diameter;
                    break;
                case JaketTypes.SemiTube:
                    diameter = _coilTubeDiameter / 2;
                    a = _a;
                    b = 2 * Math.Acos((diameter - a) / diameter);
                    diameter = _coilTubeDiameter - 2 * _jacketWallThickness;
                    retVal = b * diameter / 2 + diameter * Math.Sin(b / 2);
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Width in metres of the channel against the vessel wall, used by EquivalentWallThickness
        /// and the Angle perimeter. It is the angle hypotenuse, the channel inner height, zero for
        /// a round tube, or the semi-tube chord. Unlike RingHeight, it uses dimensions reduced by
        /// the jacket wall.
        /// </summary>
        public double JacketL2()
        {
            double a, b, diameter, retVaL = 0;
            switch (_jacketType)
            {
                case JaketTypes.Angle:
                    a = _a - _jacketWallThickness;
                    b = _b - _jacketWallThickness;
                    retVaL = Math.Sqrt(a * a + b * b);
                    break;
                case JaketTypes.Channel:
                    a = _a - _jacketWallThickness * 2;
                    retVaL = a;
                    break;
                case JaketTypes.Tube:
                    retVaL = 0;
                    break;
                case JaketTypes.SemiTube:
                    diameter = _coilTubeDiameter / 2;
                    a = _a;
                    b = 2 * Math.Acos((diameter - a) / diameter);
                    diameter = _coilTubeDiameter - 2 * _jacketWallThickness;
                    retVaL = diameter * Math.Sin(b / 2);
                    break;
            }
            return retVaL;
        }

        /// <summary>
        /// Temperature of the surrounding air in degrees Celsius. It sets the film temperature and
        /// the radiative term in AlphaAir, and the driving difference in a2i.
        /// </summary>
        public double EnvironmentTemperature
        {
            get { return _environmentTemperature; }
            set { _environmentTemperature = value; }
        }

        private double _environmentTemperature;

        /// <summary>
        /// Residual of the jacket-side balance for the insulation solver: heat from the jacket
        /// medium into the wall, α1·|tmean − ts1|, minus conduction through the jacket wall to the
        /// insulation boundary. It is zero when the two match. The absolute values keep the sign
        /// independent of heating or cooling.
        /// </summary>
        protected double a1i(double ts1, double insulationThickness)
        {
            double retVal, tMean, termX, termY, termZ;
            tMean = MeanTemperature1();
            termX = Math.Abs(tMean - ts1);
            double tStInt;
            tStInt = InnerInsulationTemperature(ts1, insulationThickness);
            termY = Alpha1(ts1) * termX;
            termX = Math.Abs(ts1 - tStInt);
            termZ = WallMaterialHeatConductionCoefficient((ts1 + tStInt) / 2) / _jacketWallThickness * termX;
            retVal = termY - termZ;
            return retVal;
        }

        /// <summary>
        /// Residual of the outer balance: conduction through insulation of the given thickness
        /// minus loss to air from the surface at the fixed InsulationTemperature. AlphaAir is taken
        /// at that fixed temperature, so the loss term stays constant during iteration and only the
        /// conduction term moves with the thickness.
        /// </summary>
        protected double a2i(double ts1, double insulationThickness)
        {
            double retVal, tStInt, termX, termY, termZ;
            tStInt = InnerInsulationTemperature(ts1, insulationThickness);
            termX = Math.Abs(tStInt - _insulationTemperature);
            termY = InsulationMaterialHeatConductionCoefficient((tStInt + _insulationTemperature) / 2) / insulationThickness * termX;
            termX = Math.Abs(_insulationTemperature - _environmentTemperature);
            termZ = AlphaAir(_insulationTemperature) * termX;
            retVal = termY - termZ;
            return retVal;
        }

        /// <summary>
        /// Writes the source and formula image for each side. The branch tests mirror Alpha1 and
        /// Alpha2 (condensate Reynolds 35000, the agitator flag, Gr·Pr at 500 and 2e7), so changes
        /// there must be repeated here. It reads _wallTemperature2, so it has to run after
        /// FindWallTemperature.
        /// </summary>
        private void AddAlphaEquation(RichTextBox tb, LinesFormatter linesFormatter)
        {
            Reynolds1();
            double prandtlValue, grashofValue, grashofPrandtlValue;
            Image hImg = null;

            linesFormatter.AddHeader3Line(tb, "Формулы для расчета коэффициентов теплоотдачи");
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства рубашки рассчитывается по формуле " +
                    "для случая вынужденного движения жидкости в змеевике, рубашке из полутруб");
                linesFormatter.AddVarValueLine(tb, "Источник: Перемешивание в жидких средах: физические основы и инженерные методы " +
                    "расчета / Л.Н. Брагинский и др. - Л: Химия, 1984. - с.170");

                hImg = Properties.Resources.CoilShellForcedMovement;
            }
            else if (HeatProcess1 == HeatProcesses.Condensation)
            {
                double reynoldsCond = CondensateReynolds();

                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства рубашки рассчитывается по формуле для случая " +
                    "конденсации пара в змеевике, рубашке из полутруб");
                linesFormatter.AddVarValueLine(tb, "Источник: Перемешивание в жидких средах: физические основы и инженерные методы расчета / " +
                    "Л.Н. Брагинский и др. - Л: Химия, 1984. - с.171");
                linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для пленки конденсата в рубашке:", reynoldsCond);
                if (reynoldsCond < 35000)
                {
                    hImg = Properties.Resources.CoilShellCondensationA;
                }
                else
                {
                    hImg = Properties.Resources.CoilShellCondensationB;
                }
            }
            linesFormatter.AddImage(tb, hImg);

            if (_isWithAgitator)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства аппарата рассчитывается по формуле для случая " +
                    "турбулентного перемешивания в аппарате с механическими мешалками");
                linesFormatter.AddVarValueLine(tb, "Источник: Перемешивание в жидких средах: физические основы и инженерные методы расчета/ " +
                    "Л.Н.Брагинский и др. - Л: Химия, 1984. - с.160");
                hImg = Properties.Resources.TurbulentMixing;
            }
            else
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства аппарата рассчитывается по формуле для случая " +
                    "свободной конвекции");
                linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): " + 
                    "Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993. -с.134");
                // Recomputes Gr·Pr at the found wall temperature the same way Alpha2 does, to pick
                // the matching image.
                prandtlValue = Prandtl2(0.5 * (MeanTemperature2() + _wallTemperature2));
                grashofValue = Grashof2(_wallTemperature2);
                grashofPrandtlValue = grashofValue * prandtlValue;
                if (grashofPrandtlValue <= 500)
                {
                    hImg = Properties.Resources.FreeConvectionA;
                }
                else if ((grashofPrandtlValue > 500) & (grashofPrandtlValue <= 2E+7))
                {
                    hImg = Properties.Resources.FreeConvectionB;
                }
                else
                {
                    hImg = Properties.Resources.FreeConvectionC;
                }
            }
            linesFormatter.AddImage(tb, hImg);
        }

        // Для навивки И отдельной полутрубы - рис.23.2, ф.23.58 - 23.60 pp.170-171
        // Для конденсации - рис 23.3, ф.23.65 - 23.67 pp.171-172
        // Для перемешивания - ф.23.41  p.160
        // Для аппарата с изоляцией - ф.23.1 p.135. рис. 23.1    
    }
}
