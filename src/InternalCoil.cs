/*
 * Sizes or checks a coil or jacket made of tubes that sits inside an apparatus, and writes the
 * whole report into a RichTextBox. Geometry is stored in metres and shown in millimetres.
 * Calculation validates the input, runs RecalcInputData, prints the parameters, has the base class
 * find the wall temperatures, and then prints the heat transfer coefficients. Alpha1 covers the
 * tube side, either single-phase forced flow or condensation. Alpha2 covers the apparatus side,
 * either mechanical agitation or free convection. All methods read the base-class state: wall
 * thickness, recalculated and wall temperatures, CalculationType and the substance property
 * functions.
 */
using HeatExchange.PropertyGridUtils;
using HeatExchange.RichTextBoxUtils;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static System.Math;

namespace HeatExchange
{
    /// <summary>
    /// Класс "Змеевик, рубашка из промышленных труб"
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [Serializable]
    class InternalCoil : BasicHeatExchanger
    {
        #region Поля Input
        /// <summary>
        /// Stored in metres; the CoilTubeDiameter property reads and writes millimetres. It is
        /// treated as the outer diameter, because EquivalentDiameter subtracts two wall thicknesses
        /// from it.
        /// </summary>
        double _coilTubeDiameter;   //Диаметр трубки змеевика/рубашки, м
        /// <summary>
        /// Stored in metres. It divides the tube diameter in EpsilonT and gives the length of one
        /// turn (π·D) in OneRingSurface, RequiredCoilLength and AlphaAngle.
        /// </summary>
        double _coilingDiameter;    //Диаметр навивки змеевика/размер рубашки, м
        /// <summary>
        /// Stored in metres. It is read only by Height and AlphaAngle, and it is validated only for
        /// the checking calculation.
        /// </summary>
        double _coilingStep;        //Шаг навивки змеевика, м
        /// <summary>
        /// Holds the entered value multiplied by 1000 or 700, as chosen by IsMixingPower. Alpha2
        /// uses this stored number directly in the agitation formula.
        /// </summary>
        double _power;              //Мощность механического перемешивания
        /// <summary>
        /// Has no unit conversion. It is a divisor in the agitated Alpha2 formula and a multiplier
        /// in HeatFlow when the heat flow is not given.
        /// </summary>
        double _volume;             //Объем вещества/смеси
        /// <summary>
        /// Selects the Alpha2 branch and the formula image, and decides whether a missing power is
        /// reported as an error.
        /// </summary>
        bool _isWithAgitator;     //Наличие перемешивания
        /// <summary>
        /// Only selects the factor that the Power property uses to convert the value.
        /// </summary>
        bool _isMixingPower;
        /// <summary>
        /// When true, HeatFlow returns _setHeatFlow as it is; when false, it derives the flow from
        /// volume, temperatures and process time.
        /// </summary>
        bool _isHeatFlowKnown;     //Тепловой поток установлен ползователем?
        /// <summary>
        /// Stored in the internal unit; SetHeatFlow converts it when UseMiscUnit is set.
        /// </summary>
        double _setHeatFlow;        //Тепловой поток, установленный ползователем
        /// <summary>
        /// Read only when the heat flow is not given. Its TotalSeconds divides the heat in
        /// HeatFlow, so the default TimeSpan.Zero yields an infinite or NaN result.
        /// </summary>
        TimeSpan _heatProcessTimeSpan;//Время на весь процесс
        #endregion

        #region Поля Output
        /// <summary>
        /// User input for the checking calculation. Height reads it even when the approximate
        /// calculation derives its own count through RingCountByInnage.
        /// </summary>
        double _ringCount;          //Число витков
        #endregion
        #region Constructors
        /// <summary>
        /// Sets every numeric input to NaN, so the IsNaNOrZero checks in ValidateInputData report
        /// each one until the user supplies it. By default there is an agitator, the heat flow is
        /// taken as given, and neither side changes phase.
        /// </summary>
        public InternalCoil()
        {
            _wallThickness = Double.NaN;
            _isProduct1 = false;
            _isMixingPower = false;
            IsForwardFlow = false;
            _power = Double.NaN;
            _isWithAgitator = true;
            _isHeatFlowKnown = true;
            _heatProcessTimeSpan = TimeSpan.Zero;
            _ringCount = Double.NaN;
            _setHeatFlow = Double.NaN;
            _coilingDiameter = Double.NaN;
            _coilingStep = Double.NaN;
            _coilTubeDiameter = Double.NaN;
            _volume = Double.NaN;

            HeatProcess1 = HeatProcesses.NoAggregativeChange;
            HeatProcess2 = HeatProcesses.NoAggregativeChange;
        }
        /// <summary>
        /// The base constructor copies the shared state. The fields copied here are doubles, bools
        /// and a TimeSpan, which are value types, so the copy is independent of the source.
        /// </summary>
        public InternalCoil(InternalCoil orgInternalCoil) : base(orgInternalCoil)
        {
            _coilingDiameter = orgInternalCoil._coilingDiameter;
            _coilingStep = orgInternalCoil._coilingStep;
            _coilTubeDiameter = orgInternalCoil._coilTubeDiameter;
            _heatProcessTimeSpan = orgInternalCoil._heatProcessTimeSpan;
            _isHeatFlowKnown = orgInternalCoil._isHeatFlowKnown;
            _isWithAgitator = orgInternalCoil._isWithAgitator;
            _isMixingPower = orgInternalCoil._isMixingPower;
            _power = orgInternalCoil._power;
            _ringCount = orgInternalCoil._ringCount;
            _setHeatFlow = orgInternalCoil._setHeatFlow;
            _volume = orgInternalCoil._volume;
        }
        #endregion 

        #region Свойства Input
        /// <summary>
        /// Converts millimetres to metres on set and back on get; for example, setting 57 stores
        /// 0.057.
        /// </summary>
        public double CoilTubeDiameter
        {
            get { return _coilTubeDiameter * 1000; }
            set { _coilTubeDiameter = value / 1000.0; }
        }
        public double CoilingDiameter
        {
            get { return _coilingDiameter * 1000; }
            set { _coilingDiameter = value / 1000.0; }
        }
        public double CoilingStep
        {
            get { return _coilingStep*1000; }
            set { _coilingStep = value/1000.0; }
        }
        /// <summary>
        /// The getter divides by the same factor that the setter multiplied by. With IsMixingPower
        /// true, setting 2 stores 2000 and reads back 2. If the flag is then cleared, the same 2000
        /// reads back as 2000/700 = 2.857. The result is rounded to three decimals.
        /// </summary>
        public double Power
        {
            get
            {                
                double units;
                if (IsMixingPower)
                    units = 1000;
                else
                    units = 700;
                return Round(_power / units, 3);
            }
            set
            {
                double units;
                if (IsMixingPower)
                    units = 1000;
                else
                    units = 700;
                _power = value * units;
            }
        }
        public double Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        /// <summary>
        /// Correction factor 1 + 3.6·d/D, which multiplies the single-phase Alpha1. For d = 0.057 m
        /// and D = 1 m it is 1.205. It is NaN while either diameter is unset and infinite when D is
        /// zero.
        /// </summary>
        public double EpsilonT()
        {
            double res = 1.0 + 3.6 * (_coilTubeDiameter / _coilingDiameter);
            return res;
        }
        public bool IsMixingPower
        {
            get { return _isMixingPower; }
            set { _isMixingPower = value; }
        }
        public bool IsWithAgitator
        {
            get { return _isWithAgitator; }
            set { _isWithAgitator = value; }
        }
        public bool IsHeatFlowKnown
        {
            get { return _isHeatFlowKnown; }
            set { _isHeatFlowKnown = value; }
        }
        /// <summary>
        /// Divides by 1.163 on get and multiplies on set when UseMiscUnit is on, so a set followed
        /// by a get round-trips: setting 100 stores 116.3 and reads back 100. The getter rounds to
        /// three decimals.
        /// </summary>
        public double SetHeatFlow
        {
            get
            {
                double units;
                if (UseMiscUnit)
                    units = 1.163;
                else
                    units = 1.0;
                double res = Math.Round(_setHeatFlow / units, 3);
                return res;
            }
            set
            {
                double units;
                if (UseMiscUnit)
                    units = 1.163;
                else
                    units = 1.0;
                _setHeatFlow = value * units;
            }
        }
        public TimeSpan HeatProcessTimeSpan
        {
            get { return _heatProcessTimeSpan; }
            set { _heatProcessTimeSpan = value; }
        }
        /// <summary>
        /// Plain turn count with no unit conversion; it is entered by the user for the checking
        /// calculation.
        /// </summary>
        public double RingCount
        {
            get { return _ringCount; }
            set { _ringCount = value; }
        }
        #endregion

        #region Методы численного определения свойств
        /// <summary>
        /// The number of turns comes from the required area divided by the area of one turn,
        /// OneRingSurface. It is rounded up, so any fractional remainder costs a whole extra turn.
        /// Example: 1.3 turns becomes 2.
        /// </summary>
        public double RingCountByInnage()
        {
            double requiredArea;
            double res = 0.0;
            // RequiredHeatTransferArea comes from the base class. If OneRingSurface is zero, the
            // division gives infinity and Ceiling keeps it infinite.
            requiredArea = RequiredHeatTransferArea();
            res = requiredArea / OneRingSurface();
            return Ceiling(res);
        }
        /// <summary>
        /// Total tube length is the rounded-up turn count times the turn circumference; 2 turns at
        /// D = 1 m give 6.283 m.
        /// </summary>
        public double RequiredCoilLength()
        {
            double res = RingCountByInnage() * PI * _coilingDiameter;
            return res;
        }
        /// <summary>
        /// Turn count times step, plus one tube diameter for the top turn. For example, 10 turns at
        /// a 0.1 m step with a 0.057 m tube give 1.057 m. It uses the stored _ringCount and serves
        /// as the length scale for Grashof2 and the free-convection Alpha2.
        /// </summary>
        double Height()
        {
            double res = _ringCount * _coilingStep + _coilTubeDiameter;
            return res;
        }        
        /// <summary>
        /// Fluid properties are taken at the film temperature, the mean of bulk and wall; tm = 60
        /// and tw2 = 40 give tc = 50. The bulk and wall temperatures and Height are passed on to
        /// the base Grashof.
        /// </summary>
        public double Grashof2(double tw2)
        {
            double res;
            double tm = MeanTemperature2();
            double tc = 0.5 * (tm + tw2);
            double l = Height();
            res = Grashof(tm, tw2, l, Density2(tc), DynamicViscosity2(tc), CoefficientOfCubicalExpansion2(tc));
            return res;
        }
        /// <summary>
        /// Winding step divided by the turn circumference; a 0.1 m step at D = 1 m gives 0.0318. It
        /// is printed in the condensation branch and taken under a square root in LimitHeatFlow.
        /// </summary>
        public double AlphaAngle()
        {
            double res = _coilingStep / (PI*_coilingDiameter);
            return res;
        }
        /// <summary>
        /// Inner bore, the outer diameter minus two walls: 57 mm with 3.5 mm walls gives 0.05 m. It
        /// is the length scale for velocity, Reynolds number and both Alpha1 branches.
        /// </summary>
        public double EquivalentDiameter()
        {
            double res = _coilTubeDiameter - 2 * _wallThickness;
            return res;
        }
        /// <summary>
        /// 5.8e9 · d^2.67 · √AlphaAngle. With d = 0.05 and AlphaAngle = 0.0318 this is 5.8e9 ·
        /// 3.36e-4 · 0.178, about 3.5e5. It is only reported for condensation and is not compared
        /// with any other value.
        /// </summary>
        public double LimitHeatFlow()
        {
            double res;
            double arg_1 = 5.8e+9;
            double arg_2 = Pow(EquivalentDiameter(), 2.67);
            double arg_3 = Sqrt(AlphaAngle());
            res = arg_1 * arg_2 * arg_3;
            return res;
        }
        /// <summary>
        /// Surface times coefficient times temperature difference. CoilSurface returns 0 for
        /// calculation types other than approximate and checking, and so does this method.
        /// </summary>
        public double MaxHeatFlow()
        {
            double res;
            double arg_1 = CoilSurface();
            double arg_2 = HeatTransferCoefficientCalculation();
            double arg_3 = DeltaTemperature();
            res = arg_1 * arg_2 * arg_3;
            return res;
        }
        /// <summary>
        /// Inverts the MaxHeatFlow relation: Q = 50000, K = 500 and ΔT = 20 give 5 m². A zero
        /// temperature difference or coefficient gives an infinite surface.
        /// </summary>
        public double RequiredCoilSurface()
        {
            double res;
            double arg_2 = HeatTransferCoefficientCalculation();
            double arg_3 = DeltaTemperature();
            res = HeatFlow() / (arg_3*arg_2);
            return res;
        }
        /// <summary>
        /// Uses the given value, or V·c·ρ·Δt divided by the time in seconds, with properties at the
        /// apparatus-side mean temperature. For example, V = 2, c = 4180, ρ = 1000, Δt = 30 and
        /// 3600 s give about 69667. Abs makes heating and cooling give the same positive flow. The
        /// recalculated temperatures come from RecalcInputData, so this only holds after that call.
        /// </summary>
        public double HeatFlow()
        {
            double res;
            if (_isHeatFlowKnown) res = _setHeatFlow;
            else
            {
                double delta_t2 = Abs(_recalcFinalTemperature2 - _recalcInitialTemperature2);                
                double tm, c1, rho1, time;
                tm = MeanTemperature2();
                c1 = SpecificHeat2(tm);
                rho1 = Density2(tm);                
                time = _heatProcessTimeSpan.TotalSeconds;
                res = _volume * c1 * delta_t2 * rho1 / time;                    
            }            
            return res;
        }
        /// <summary>
        /// Condensate flow is the heat flow divided by the latent heat at the interpolated boiling
        /// temperature. For example, 69667 / 2.26e6 is about 0.031.
        /// </summary>
        public double CondensateMassFlow()
        {
            double res;
            double heatFlow, tk, r;
            tk = InterpBoilingTemperature1();
            r = SpecificHeatOfEvaporation1(tk);
            heatFlow = HeatFlow();
            res = heatFlow / r;
            return res;
        }
        /// <summary>
        /// Film Reynolds number 4G/(π·μ·d) at the boiling temperature. G = 0.0308, μ = 2.8e-4 and d
        /// = 0.05 give about 2800. This is below 35000, which selects the first condensation
        /// formula in Alpha1 and the matching image in AddAlphaEquation.
        /// </summary>
        public double CondensateReynolds()
        {
            double res;
            double arg_1 = 4.0 * CondensateMassFlow();
            double arg_2;
            double tak = InterpBoilingTemperature1();
            arg_2 = PI * DynamicViscosity1(tak) * EquivalentDiameter();
            res = arg_1 / arg_2;
            return res;
        }
        
        /// <summary>
        /// One turn's length π·D times the tube perimeter at d − s, which is the mean of the outer
        /// and inner diameters. D = 1, d = 0.057 and s = 0.0035 give π·π·0.0535, about 0.528 m².
        /// </summary>
        public double OneRingSurface()
        {
            double res;
            res = PI * _coilingDiameter * PI * (_coilTubeDiameter - _wallThickness);
            return res;
        }
        /// <summary>
        /// The approximate calculation uses the derived, rounded-up turn count; the checking
        /// calculation uses the count the user entered. Any other type leaves the result at 0.
        /// </summary>
        public double CoilSurface()
        {
            double res = 0.0;
            if (CalculationType == CalculationTypes.ApproximateСalculation)
                res = OneRingSurface() * RingCountByInnage();
            else if (CalculationType == CalculationTypes.СheckingСalculation)
                res = OneRingSurface() * _ringCount;
            return res;
        }
        /// <summary>
        /// MaxHeatFlow, RequiredCoilSurface and the report all take the temperature difference
        /// through this method, which passes on the base MeanTemperatureDifference.
        /// </summary>
        public double DeltaTemperature()
        {            
            double res = MeanTemperatureDifference();
            return res;
        }
        /// <summary>
        /// Volume flow divided by the bore cross-section πd²/4. A flow of 0.002 through d = 0.05
        /// (area 0.00196) gives about 1.02.
        /// </summary>
        public double FlowVelocity1()
        {
            double res;            
            double d = EquivalentDiameter();            
            res = VolumeFlow1() / (0.25 * d * d * PI);            
            return res;
        }
        #endregion

        #region Автоматизация расчета
        /// <summary>
        /// First describes both sides in the report, then runs the base and substance checks, then
        /// the geometry checks. Each failed check writes an error line and clears the flag but does
        /// not return, so one pass lists every missing value.
        /// </summary>
        public override bool ValidateInputData(RichTextBox tb, LinesFormatter linesFormatter)
        {
            bool isDataCorrect = true;
            linesFormatter.AddHeader2Line(tb, "Проверка исходных данных");
            linesFormatter.AddConcatStringLine(tb, "Вещество/смесь в пространстве змеевика является ",
            IsProduct1 ? "продуктом" : "теплоносителем/хладагентом");
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid1 ? "жидком" : "газообразном") + " состоянии");
            linesFormatter.AddConcatStringLine(tb, "Вещество/смесь в пространстве аппарата является ",
                IsProduct2 ? "продуктом" : "теплоносителем/хладагентом");
            if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid2 ? "жидком" : "газообразном") + " состоянии");
            // This assignment replaces the initial true, so the result starts from the base
            // verdict.
            isDataCorrect = base.ValidateInputData(tb, linesFormatter);
            // The call comes before the && so that the substance checks always run and print, even
            // after the base check has failed.
            isDataCorrect = ValidateSubstanceProperties(tb, linesFormatter) && isDataCorrect;
            // Geometry is only needed when the coefficient is derived; the
            // ByHeatTransferCoefficient type needs only the coefficient itself.
            if (CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient)
            {
                linesFormatter.AddHeader3Line(tb, "Проверка характеристик теплообменника");
                // The wall material's conductivity is probed at 20 degrees only to see whether it
                // is defined at all.
                if (MyUtils.IsNaNOrZero(WallMaterialHeatConductionCoefficient(20)))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопроводности материала стенки");
                    isDataCorrect = false;
                }
                if (MyUtils.IsNaNOrZero(_coilTubeDiameter))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан диаметр трубы змеевика");
                    isDataCorrect = false;
                }
                if (MyUtils.IsNaNOrZero(_wallThickness))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина стенки змеевика");
                    isDataCorrect = false;
                }
                // Power is required only when an agitator is present, because only then does
                // Alpha2 read it.
                if (MyUtils.IsNaNOrZero(_power) && IsWithAgitator)
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задана мощность перемешивающего устройства");
                    isDataCorrect = false;
                }
                // The coiling diameter is used by both calculations (EpsilonT).
                if (MyUtils.IsNaNOrZero(_coilingDiameter))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан диаметр навивки змеевика");
                    isDataCorrect = false;
                }
                // Step and turn count are demanded only for the checking calculation. The
                // approximate calculation derives the turn count.
                if (CalculationType == BasicHeatExchanger.CalculationTypes.СheckingСalculation)
                {
                    if (MyUtils.IsNaNOrZero(_coilingStep))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задан шаг навивки змеевика");
                        isDataCorrect = false;
                    }
                    if (MyUtils.IsNaNOrZero(_ringCount))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задано количество витков змеевика");
                        isDataCorrect = false;
                    }
                }
            }
            else if (MyUtils.IsNaNOrZero(HeatTransferCoefficient))
            {
                linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопередачи");
                isDataCorrect = false;
            }
            return isDataCorrect;
        }
        /// <summary>
        /// The ByHeatTransferCoefficient type is handed entirely to the base class, before the box
        /// is cleared. Every other type clears the box, validates, recalculates the input and
        /// prints the report in order. The order matters: later values depend on the recalculated
        /// state and the wall temperatures.
        /// </summary>
        public override void Calculation(RichTextBox tb, LinesFormatter linesFormatter)
        {
            // The debug flag decides whether the intermediate values passed with showDebugInfo are
            // printed; the reference flag goes to AddInputData.
            bool showDebugInfo = Properties.Settings.Default.ShowDebugInfoFlag;
            bool showReferenceData = Properties.Settings.Default.ShowReferenceDataFlag;
            if (CalculationType == CalculationTypes.ByHeatTransferCoefficient)
            {
                base.Calculation(tb, linesFormatter);
                return;
            }            
            tb.Clear();
            linesFormatter.AddHeader1Line(tb, "Расчет змеевика");
            // On failure the validation messages stay in the box as the report.
            if (!ValidateInputData(tb, linesFormatter)) return;
            linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");
            // Must run before any value is computed, because HeatFlow and the mean temperatures
            // read the recalculated fields.
            RecalcInputData();
            linesFormatter.AddInputData(tb, this, showReferenceData);
            linesFormatter.AddHeader3Line(tb, "Параметры змеевика и аппарата");
            linesFormatter.AddVarValueLine(tb, "Материал трубы змеевика:", WallMaterialSubstance.ToString());
            linesFormatter.AddVarValueLine(tb, "Толщина стенки трубы змеевика, мм:", WallThickness);
            linesFormatter.AddVarValueLine(tb, "Внешний диаметр трубы змеевика, мм:", CoilTubeDiameter);
            linesFormatter.AddVarValueLine(tb, "Диаметр навивки змеевика, мм:", CoilingDiameter);
            // Step and turn count are inputs only for the checking calculation; the approximate
            // calculation derives the count.
            if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Шаг навивки змеевика, мм:", CoilingStep);
                linesFormatter.AddVarValueLine(tb, "Число витков змеевика:", RingCount);
            }
            if (IsWithAgitator)
                linesFormatter.AddVarValueLine(tb, "Можщность перемешивающего устройства, кВт:", Power);
            linesFormatter.AddHeader2Line(tb, "Расчет");
            linesFormatter.AddHeader3Line(tb, "Значения температур");
            linesFormatter.AddVarValueLine(tb, "Средняя температура в змеевике, гр.С:", MeanTemperature1());
            linesFormatter.AddVarValueLine(tb, "Средняя температура в аппарате, гр.С:", MeanTemperature2());
            linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", DeltaTemperature());
            linesFormatter.AddVarValueLine(tb, "Эквивалентный диаметр канала змеевика, мм:", EquivalentDiameter() * 1000, showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Коэффициент EpsilonT:", EpsilonT(), showDebugInfo);
            // Height and CoilSurface read _ringCount, so they are shown only when the user
            // supplied it.
            if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Высота змеевика, м:", Height(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Площадь змеевика, м.кв.:", CoilSurface(), showDebugInfo);
            }
            // Follows the same split as Alpha1: condensation reports film quantities, and any
            // other process reports forced-flow velocity and Reynolds number.
            if (HeatProcess1 == HeatProcesses.Condensation)
            {
                linesFormatter.AddVarValueLine(tb, "Угол наклона канала, рад:", AlphaAngle(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Массовый расход конденсата, кг/с:", CondensateMassFlow(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Число Рейнольдса для пленки конденсата", CondensateReynolds(), showDebugInfo);
                linesFormatter.AddHeatFlow(tb, "Предельный тепловой поток", LimitHeatFlow(), UseMiscUnit);
            }
            else
            {
                linesFormatter.AddVarValueLine(tb, "Скорость движения жидкости в змеевике, м/с:", FlowVelocity1(), showDebugInfo);
                linesFormatter.AddVarValueLine(tb, "Число Рейнольдса для пространства змеевика:", Reynolds1(), showDebugInfo);
            }
            
            // Wall temperatures must be found before the coefficients below are printed, because
            // Alpha1 and Alpha2 are evaluated at them; the free-convection formula shown depends
            // on them too.
            FindWallTemperature(tb, linesFormatter);           
            AddAlphaEquation(tb, linesFormatter); 
            linesFormatter.AddHeader3Line(tb, "Найденные температуры стенок");
            linesFormatter.AddVarValueLine(tb, "Температура стенки в змеевике, гр.С:", WallTemperature1);
            linesFormatter.AddVarValueLine(tb, "Температура стенки в аппарате, гр.С:", WallTemperature2);
            linesFormatter.AddVarValueLine(tb, "Первое уравнение системы:", a1(_wallTemperature1, _wallTemperature2), showDebugInfo);
            linesFormatter.AddVarValueLine(tb, "Второе уравнение системы:", a2(_wallTemperature1, _wallTemperature2), showDebugInfo);
            linesFormatter.AddHeader2Line(tb, "Результат расчета");
            // Conductivity is taken at the mean of the two wall temperatures; for example, 80 and
            // 60 give 70.
            linesFormatter.AddHeatConductionCoefficient(tb, "Коэффициент теплопр-ти материала змеевика", WallMaterialHeatConductionCoefficient((WallTemperature1 + WallTemperature2)/2), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в змеевике", Alpha1(WallTemperature1), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в аппарате", Alpha2(WallTemperature2), UseMiscUnit);
            linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в змеевике", FoulingHeatResistance1(), UseMiscUnit);
            linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в аппарате", FoulingHeatResistance2(), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэффициент теплопередачи", HeatTransferCoefficientCalculation(), UseMiscUnit);
            if (CalculationType == CalculationTypes.СheckingСalculation)
            {
                linesFormatter.AddVarValueLine(tb, "Площадь поверхности одного витка змеевика, м.кв.:", OneRingSurface());
                linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", RequiredCoilSurface());
                linesFormatter.AddVarValueLine(tb, "Обеспечиваемая поверхность теплообмена, м.кв.:", CoilSurface());
                linesFormatter.AddHeatFlow(tb, "Требуемый тепловой поток", HeatFlow(), UseMiscUnit);
                linesFormatter.AddHeatFlow(tb, "Максимально возможный тепловой поток", MaxHeatFlow(), UseMiscUnit);
                // The comparison is strict, so a maximum equal to the requirement is reported as
                // not provided.
                if (MaxHeatFlow() > HeatFlow())
                    linesFormatter.AddVarValueLine(tb, "Требуемый тепловой поток обеспечивается");
                else
                    linesFormatter.AddVarValueLine(tb, "Требуемый тепловой поток НЕ обеспечивается");
            }
            else if (CalculationType == CalculationTypes.ApproximateСalculation)
                linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", RequiredCoilSurface());
        }

        /// <summary>
        /// w·ρ·d/μ at the coil-side mean temperature; w = 1.02, ρ = 1000, d = 0.05 and μ = 1e-3
        /// give about 51000.
        /// </summary>
        public double Reynolds1()
        {
            double tak = MeanTemperature1();
            double res = FlowVelocity1() * Density1(tak) * EquivalentDiameter() / DynamicViscosity1(tak);
            return res;
        }

        /// <summary>
        /// The single-phase branch computes α = (λ/d)·0.023·Re^0.8·Pr^0.33·(μ/μw)^0.14·EpsilonT,
        /// with μw taken at the wall temperature tw1. For example, Re = 50950, Pr = 7, a viscosity
        /// ratio of 1, EpsilonT = 1.205 and λ/d = 12 give about 3690. Any heat process other than
        /// the two handled returns 0.
        /// </summary>
        public override double Alpha1(double tw1)
        {
            double res = 0.0;
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                double re1, pr1, reFactor, prFactor, mu1_at_tak, muw1_at_tw1, mu_res, lymbda1, lambdaByDiameter;
                double tak = MeanTemperature1();
                re1 = Reynolds1();
                pr1 = Prandtl1(tak);
                lymbda1 = HeatConductionCoefficient1(tak);
                // λ/d, with the inner tube diameter as the length scale, as in Reynolds1. It scales
                // the Nusselt number into a heat transfer coefficient.
                lambdaByDiameter = lymbda1 / EquivalentDiameter();
                reFactor = 0.023 * Pow(re1, 0.8);
                prFactor = Pow(pr1, 0.33);
                mu1_at_tak = DynamicViscosity1(tak);
                muw1_at_tw1 = DynamicViscosity1(tw1);
                mu_res = Pow(mu1_at_tak / muw1_at_tw1, 0.14);
                res = lambdaByDiameter * reFactor * prFactor * mu_res * EpsilonT();
            }
            else if (HeatProcess1 == HeatProcesses.Condensation)
            {
                double rec = CondensateReynolds();
                double tk = MeanTemperature1();
                double rho1, rhog1, hkr1, lymbda, res1, res2, res3, r1, mu, delta_t, cp;
                double st;
                rho1 = Density1(tk);
                rhog1 = VaporDensity1(tk);
                hkr1 = SpecificHeatOfEvaporation1(tk);
                cp = SpecificHeat1(tk);
                lymbda = HeatConductionCoefficient1(tk);
                // If the wall is at or above the condensing temperature, Δt is forced to 1e-3.
                // This keeps the divisor non-zero and the base of the quarter power positive,
                // because Math.Pow of a negative base to 0.25 is NaN.
                delta_t = tk - tw1;
                if (delta_t <= 0) delta_t = 1e-3;
                mu = DynamicViscosity1(tk);
                // Film formula: 0.555·[λ³·ρ·(ρ−ρv)·g·(r + 0.68·c·Δt)/(μ·Δt·d)]^0.25, with all
                // properties at the coil-side mean temperature.
                if (rec < 35000)  //Пункт Б2
                {
                    st = 0.555;
                    res1 = lymbda * lymbda * lymbda * rho1 * (rho1 - rhog1) * g;
                    r1 = mu * delta_t * EquivalentDiameter();
                    res2 = res1 / r1;
                    res3 = hkr1 + 0.68 * cp * delta_t;
                    res = st * Pow(res2 * res3, 0.25);
                }
                else   //Пункт Б3
                {
                    // Second formula: 0.086·λ/d · ((√(ρ/ρv)+1)·Re)^0.8 · Pr^0.33. Here r1 first
                    // holds a film Reynolds number with μ at tk, then is reused for Pr.
                    st = 0.086 * lymbda / EquivalentDiameter();
                    res1 = Sqrt(rho1 / rhog1) + 1;
                    r1 = (4 * CondensateMassFlow()) / (mu * PI * EquivalentDiameter());
                    res2 = Pow(res1 * r1, 0.8);
                    r1 = (mu * cp) / lymbda;
                    res3 = Pow(r1, 0.33);
                    res = st * res2 * res3;
                }
            }
            return res;
        }

        /// <summary>
        /// With an agitator, α = 0.267·(N·c·ρ²·λ³/(V·μ²))^0.25 at the mean temperature, and tw2
        /// plays no part. Without one, the free-convection result is
        /// (λ/H)·C·(Gr·Pr)^n·(Pr/Prw)^0.25.
        /// </summary>
        public override double Alpha2(double tw2)
        {
            double res, Gr2, grPr, mu;
            double pr2, prW2, a0, a1, b0;
            // Holds the constant C and exponent n chosen by the Gr·Pr range.
            double[] koeff = new double[2];
            res = 0.0;
            double tak = 0.0;
            tak = MeanTemperature2();
            if (_isWithAgitator)
            {
                double NN, rro, cp1, lymbda1;
                NN = _power;
                rro = Density2(tak);
                cp1 = SpecificHeat2(tak);
                mu = DynamicViscosity2(tak);
                lymbda1 = HeatConductionCoefficient2(tak);
                // Uses the stored power, already multiplied by 1000 or 700. A zero volume makes
                // the argument infinite.
                res = 0.267 * Pow(NN * cp1 * rro * rro * lymbda1 * lymbda1 * lymbda1 / (_volume * mu * mu), 0.25);
            }
            else
            {
                tak = MeanTemperature2();
                double taw = 0.5 * (tak + tw2);
                pr2 = Prandtl2(taw);
                prW2 = Prandtl2(tw2);
                Gr2 = Grashof2(tw2);
                // grPr is the product Gr·Pr, the Rayleigh number. The 500 and 2e7 bounds pick the
                // free-convection coefficient pair.
                grPr = Gr2 * pr2;
                // Gr·Pr of exactly 500 takes the first pair and exactly 2e7 takes the middle one.
                // For example, Gr·Pr = 1e6 gives 0.54·1e6^0.25 ≈ 17.1.
                if (grPr <= 500)
                {
                    koeff[0] = 1.18;
                    koeff[1] = 0.125;
                }
                else if (grPr > 500 && grPr <= 2e+7)
                {
                    koeff[0] = 0.54;
                    koeff[1] = 0.25;
                }
                else
                {
                    koeff[0] = 0.135;
                    koeff[1] = 0.33;
                }
                // Height is the length scale, so this value depends on the user's turn count and
                // step.
                a0 = HeatConductionCoefficient2(taw) / (Height());
                a1 = koeff[0] * Pow(grPr, koeff[1]);
                b0 = Pow(pr2 / prW2, 0.25);
                res = a0 * a1 * b0;
            }
            return res;
        }
        /// <summary>
        /// Prints, for each side, which coefficient formula applies and adds its picture. The
        /// conditions repeat those in Alpha1 and Alpha2, so the 35000, 500 and 2e7 boundaries must
        /// stay in step with them or the shown formula will differ from the one used. It reads
        /// _wallTemperature2, so it runs after FindWallTemperature.
        /// </summary>
        void AddAlphaEquation(RichTextBox tb, LinesFormatter linesFormatter)
        {
            double Re1;
            double pr2, gr2, grPr;
            System.Drawing.Image myImg = null;
            Re1 = Reynolds1();
            linesFormatter.AddHeader3Line(tb, "Формулы для расчета коэффициентов теплоотдачи");
            //В пределах одной фазы - Nu = 0,023*Re8^0,8*Pr^0,33*(miT/miw)^0,14"
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства змеевика рассчитывается по формуле для случая вынужденного движения жидкости в змеевике, рубашке из полутруб");
                linesFormatter.AddVarValueLine(tb, "Источник: Перемешивание в жидких средах: физические основы и инженерные методы расчета / Л.Н. Брагинский и др. - Л: Химия, 1984. - с.170");
                myImg = Properties.Resources.CoilShellForcedMovement;
            }
            else if (HeatProcess1 == HeatProcesses.Condensation)
            {
                double rec = CondensateReynolds();
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства змеевика рассчитывается по формуле для случая конденсации пара в змеевике, рубашке из полутруб");
                linesFormatter.AddVarValueLine(tb, "Источник: Перемешивание в жидких средах: физические основы и инженерные методы расчета / Л.Н. Брагинский и др. - Л: Химия, 1984. - с.171");
                linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для пленки конденсата в змеевике:", rec);
                if (rec < 35000)
                    myImg = Properties.Resources.CoilShellCondensationA;
                else
                    myImg = Properties.Resources.CoilShellCondensationB;
            }
            // Adds the coil-side picture before the apparatus side is considered, because myImg is
            // reused for the second image.
            linesFormatter.AddImage(tb, myImg);
            if (_isWithAgitator)
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства аппарата рассчитывается по формуле для случая турбулентного перемешивания в аппарате с механическими мешалками");
                linesFormatter.AddVarValueLine(tb, "Источник: Перемешивание в жидких средах: физические основы и инженерные методы расчета/ Л.Н.Брагинский и др. - Л: Химия, 1984. - с.160");
                myImg = Properties.Resources.TurbulentMixing;
            }
            else
            {
                linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства аппарата рассчитывается по формуле для случая свободной конвекции");
                linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993. -с.134");
                // Pr is taken at the same film temperature as in Alpha2, so the range chosen here
                // matches the one used in the calculation.
                pr2 = Prandtl2(0.5 * (MeanTemperature2() + _wallTemperature2));
                gr2 = Grashof2(_wallTemperature2);
                grPr = gr2 * pr2;
                if (grPr <= 500)
                    myImg = Properties.Resources.FreeConvectionA;
                else if (grPr > 500 && grPr <= 2e+7)
                    myImg = Properties.Resources.FreeConvectionB;
                else
                    myImg = Properties.Resources.FreeConvectionC;
            }
            // Adds the apparatus-side picture picked by the agitator flag and the Gr·Pr range.
            linesFormatter.AddImage(tb, myImg);
        }
        #endregion
    }
}
