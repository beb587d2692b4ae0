/*
 * Holds the shared state and arithmetic for a two-stream heat exchanger in which stream 1 and
 * stream 2 exchange heat through a wall. Derived types supply the film coefficients through Alpha1
 * and Alpha2. Inputs such as flows, temperatures, pressures, mixtures and wall material are set
 * through properties, with NaN meaning a value was not given. ValidateInputData and
 * ValidateSubstanceProperties write missing-value reports into a RichTextBox. RecalcInputData then
 * fills the recalc fields by copying inputs or solving the heat balance, and every mean
 * temperature, load, flow and area method reads those fields, so it must run first. Wall
 * temperatures come from bisection followed by a two-variable Newton step, and Save writes the
 * whole object with BinaryFormatter.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO;

using HeatExchange.PropertyGridUtils;
using HeatExchange.RichTextBoxUtils;

namespace HeatExchange
{
    /// <summary>
    /// Needed by BinaryFormatter in Save; fields marked NonSerialized are not written, so after
    /// loading they hold their type defaults (0 or false) until RecalcInputData or
    /// FindWallTemperature sets them again.
    /// </summary>
    [Serializable]
    public abstract class BasicHeatExchanger : HeatExchangerAttributesDescriptor
    {
        #region константы
        /// <summary>
        /// Gravitational acceleration in m/s², used as the g factor of the Grashof number.
        /// </summary>
        public const double g = 9.807; //ускорение свободного падения
        /// <summary>
        /// Added to a Celsius temperature to get an absolute one; the gas fallback for the
        /// expansion coefficient uses 1 / (t + TK).
        /// </summary>
        public const double TK = 273.15; //перевод из градусов по Кельвину в градусы Цельсия
        /// <summary>
        /// Message prefixes passed as the first piece to AddConcatStringLine: errs lines accompany
        /// checks that make validation fail, warns lines only inform and leave the result
        /// unchanged.
        /// </summary>
        protected const string errs = "ОШИБКА: ";
        protected const string warns = "СООБЩЕНИЕ: ";
        #endregion
        #region Структуры, перечисления, делегаты
        //Типы расчетов теплообменника
        public enum CalculationTypes
        {
            /// <summary>
            /// Values start at 1, so 0 is not a member. The base Calculation reports only for
            /// ByHeatTransferCoefficient, and the CalculationType setter turns
            /// ApproximateСalculation into СheckingСalculation for Plate and AnnularTube.
            /// </summary>
            [Description("По заданному Кt")]
            ByHeatTransferCoefficient = 1 ,
            [Description("Ориентировочный")]
            ApproximateСalculation = 2,
            [Description("Поверочный")]
            СheckingСalculation = 3
        }

        /// <summary>
        /// Stored in a byte. Any value other than NoAggregativeChange forces the side to liquid,
        /// switches its load from sensible to latent heat, and makes RecalcInputData pin its
        /// temperatures to the boiling temperature.
        /// </summary>
        public enum HeatProcesses : byte
        {
            [Description("Без фазового перехода")]
            NoAggregativeChange = 1,
            [Description("Испарение")]
            Vaporation = 2,
            [Description("Конденсация")]
            Condensation = 3
        }


        #endregion
        #region Поля
        /// <summary>
        /// Chooses whether the property methods read the liquid codes (c, ro, mu, lambda, beta) or
        /// the vapour codes (c_p, ro_p, mu_p, lambda_p, beta_p) from the mixture.
        /// </summary>
        protected bool _isLiquid1;                                  // Продукт 1 - жидкость?
        protected bool _isLiquid2;                                  // Продукт 2 - жидкость?

        /// <summary>
        /// Held in kg/s while the MassFlow properties expose kg/h; NaN or zero counts as not given,
        /// and in that case RecalcInputData may derive the flow from the heat balance.
        /// </summary>
        protected double _massFlow1;                                // Массовый расход продукта 1 (кг/c)
        protected double _massFlow2;                                // Массовый расход продукта 2 (кг/c)
           
        //Конечные темераутры определяемые в ходе тех или иных расчетов
        protected double _finalTemperature1;                        // Температура выхода продукта 1 (C)
        protected double _finalTemperature2;                        // Температура выхода продукта 2 (C)

        /// <summary>
        /// NaN until set. For a side that changes phase the given temperatures are replaced by the
        /// boiling temperature in the recalc fields.
        /// </summary>
        protected double _initialTemperature1;                      // Температура входа продукта 1(C)
        protected double _initialTemperature2;                      // Температура входа продукта 2(C)

        /// <summary>
        /// One flag backs both IsProduct1 and IsProduct2. The constructor never sets it, so a new
        /// object starts with false, meaning stream 2 is the product.
        /// </summary>
        protected bool _isProduct1;                                 // Задан продукт 1, если true, в противном случае задан продукт 2

        protected SubstancesMixture _mix1;                          // Cмесь для продукта 1
        protected SubstancesMixture _mix2;                          // Cмесь для продукта 2

        /// <summary>
        /// Chooses which stream ends are paired in the inlet and outlet temperature differences,
        /// and which bound RecalcInputData uses when it bisects for an outlet temperature.
        /// </summary>
        protected bool _forwardFlow;                                // Прямоток (true) или противоток (false)

        //Пересчитанные входные значения анализируемых характеристик
        //При однофазном изменении состояния пересчитывается конечная температура продукта, 
        //при изменении агрегатного состояния пересчитывается температура кипения \ конденсации
        [NonSerialized]
        protected double _recalcMassFlow1;                                // Массовый расход продукта 1 (кг/c)
        [NonSerialized]
        protected double _recalcMassFlow2;                                // Массовый расход продукта 2 (кг/c)

        /// <summary>
        /// The working inputs are written only by RecalcInputData (and by DefineT12/DefineT22
        /// during its search). Because they are NonSerialized, a loaded object reads zeros here
        /// until RecalcInputData runs.
        /// </summary>
        [NonSerialized]
        protected double _recalcInitialTemperature1;                       // Температура входа продукта 1(C)
        [NonSerialized]
        protected double _recalcInitialTemperature2;                       // Температура входа продукта 2(C)

        [NonSerialized]
        protected double _recalcFinalTemperature1;                        // Температура выхода продукта 1 (C)
        [NonSerialized]
        protected double _recalcFinalTemperature2;                        // Температура выхода продукта 2 (C)

        /// <summary>
        /// Wall thickness in metres, set by RecalcInputData as WallThickness / 1000; used in the
        /// wall-conduction term of the overall coefficient and in the Newton residual a2.
        /// </summary>
        [NonSerialized]
        protected double _recalcWallThickness;                            // Толщина стенки труб м;

        /// <summary>
        /// Written through ref and out by FindWallTemperature and read by
        /// HeatTransferCoefficientCalculation, which evaluates Alpha1, Alpha2 and the wall
        /// conductivity at these values.
        /// </summary>
        [NonSerialized]
        protected double _wallTemperature1;                               // Температура стенки со стороны продукта 1 (C);
        [NonSerialized]
        protected double _wallTemperature2;                               // Температура стенки со стороны продукта 2 (C);
        //Опорные переменные для хранения начальных установок термодинамики.
        protected double _pressure1;                                // Давление продукта 1 (ат)
        /// <summary>
        /// Used only by InterpBoilingTemperature2 as the lookup argument when the mixture has a
        /// single component.
        /// </summary>
        protected double _pressure2;                                // Давление продукта 2 (ат)

        /// <summary>
        /// Read only when the mixture has more than one component; otherwise the boiling
        /// temperature is interpolated from the pressure.
        /// </summary>
        private double _boilingTemperature1;                        // Температура кипения продукта 1 (C)
        private double _boilingTemperature2;                        // Температура кипения продукта 2 (C)

        /// <summary>
        /// Supplies the wall thermal conductivity. Its SubstanceID must be at least 1 unless the
        /// calculation works from a given coefficient.
        /// </summary>
        private Substance _wallMaterialSubstance;                   // Материал внутренней трубы
        protected double _wallThickness;                            // Толщина стенки трубы (м)                                  

        /// <summary>
        /// Switches the HeatTransferCoefficient property to the alternative unit and is passed to
        /// the report writers. As a NonSerialized field it reads false after loading.
        /// </summary>
        [NonSerialized]
        private bool _useMiscUnit;                       // Использовать дополнительные единицы измерения
        [NonSerialized]
        private bool _useShortCalculation;               // Расчет по укороченному уравнению


        /// <summary>
        /// Set through the HeatProcess1/HeatProcess2 properties so that the mixture's HeatProcess,
        /// liquid flag and multi-calc flag follow.
        /// </summary>
        private HeatProcesses _heatProcess1;    //Тип теплового процесса для 1 продукта
        private HeatProcesses _heatProcess2;    //Тип теплового процесса для 2 продукта
        /// <summary>
        /// Set through CalculationType, which applies per-type rules. The constructor writes the
        /// field directly with ApproximateСalculation.
        /// </summary>
        private CalculationTypes _calculationType; //Тип расчета теплообменника
        //ориентировочное значение коэффициента теплопередачи
        private double _heatTransferCoefficient;
        #endregion
        #region Абстрактные методы
        /// <summary>
        /// Film heat-transfer coefficient on side 1 for a given wall temperature, supplied by each
        /// derived type. The wall-temperature residuals and the overall coefficient call it
        /// repeatedly, so it should have no side effects on the recalc fields.
        /// </summary>
        public abstract double Alpha1(double tw1);
        public abstract double Alpha2(double tw2);

        #endregion
        #region Свойства
        /// <summary>
        /// Продукт 1 - жидкость?
        /// </summary>
        public bool IsLiquid1
        {
            get
            {
                return _isLiquid1;
            }
            // Also writes the mixture's own liquid flag, so _mix1 must already exist; the
            // constructor creates the mixtures before it sets IsLiquid1.
            set
            {
                _isLiquid1 = value;
                _mix1.IsLiquid = _isLiquid1;
            }
        }

        /// <summary>
        /// Продукт 2 - жидкость?
        /// </summary>
        public bool IsLiquid2
        {
            get
            {
                return _isLiquid2;
            }
            // Same as IsLiquid1: keeps _mix2.IsLiquid equal to the field.
            set
            {
                _isLiquid2 = value;
                _mix2.IsLiquid = _isLiquid2;
            }
        }

        /// <summary>
        /// Массовый расход продукта 1 (кг/с), пересчитан
        /// </summary>
        [Browsable(false)]
        public double RecalcMassFlow1
        {
            // Holds a meaningful value only after RecalcInputData has run for the current inputs;
            // before that it is 0, or a stale result from the last run.
            get
            {
                return _recalcMassFlow1;
            }
        }

        /// <summary>
        /// Массовый расход продукта 2 (кг/с), пересчитан
        /// </summary>
        [Browsable(false)]
        public double RecalcMassFlow2
        {
            get
            {
                return _recalcMassFlow2;
            }
        }

        /// <summary>
        /// Входная температура продукта 1 (С), пересчитана
        /// </summary>
        [Browsable(false)]
        public double RecalcInitialTemperature1
        {
            get
            {
                return _recalcInitialTemperature1;
            }
        }


        /// <summary>
        /// Входная температура продукта 2 (С), пересчитана
        /// </summary>
        [Browsable(false)]
        public double RecalcInitialTemperature2
        {
            get
            {
                return _recalcInitialTemperature2;
            }
        }

        /// <summary>
        /// Выходная температура продукта 1 (С), пересчитана
        /// </summary>
        [Browsable(false)]
        public double RecalcFinalTemperature1
        {
            get
            {
                return _recalcFinalTemperature1;
            }
        }

        /// <summary>
        /// Выходная температура продукта 2 (С), пересчитана
        /// </summary>
        [Browsable(false)]
        public double RecalcFinalTemperature2
        {
            get
            {
                return _recalcFinalTemperature2;
            }
        }
        /// <summary>
        /// Толщина стенки (м)
        /// </summary>
        [Browsable(false)]
        public double RecalcWallThickness
        {
            // RecalcInputData overwrites any value set here on its next run.
            get { return _recalcWallThickness; }
            set { _recalcWallThickness = value; }
        }


        /// <summary>
        /// Температура стенки со стороны продукта 2 (С)
        /// </summary>
        [Browsable(false)]
        public double WallTemperature2
        {
            get{return _wallTemperature2;}
            set{_wallTemperature2 = value;}
        }
        /// <summary>
        /// Температура стенки со стороны продукта 1 (С)
        /// </summary>
        [Browsable(false)]
        public double WallTemperature1
        {
            get{return _wallTemperature1;}
            set{_wallTemperature1 = value;}
        }

        /// <summary>
        /// Задан 1 продукта
        /// </summary>
        public bool IsProduct1
        {
            get
            {
                return _isProduct1;
            }

            // For ShellAndTube, a mixture runs in multi-calc mode only when it is the product,
            // temperatures are used, and it changes phase. This setter refreshes Mix1 only; the
            // CalculationType and HeatProcess setters refresh the flags as well.
            set
            {
                _isProduct1 = value;
                if (this.GetType().Name.Equals("ShellAndTube"))
                {
                    ((ShellAndTube)this).Mix1.IsMultiCalc = _isProduct1 && ((ShellAndTube)this).UseTemperature && (HeatProcess1 != HeatProcesses.NoAggregativeChange);

                }
            }
        }

        /// <summary>
        /// Задан 2 продукта
        /// </summary>
        public bool IsProduct2
        {
            get
            {
                return !_isProduct1;
            }

            // Setting IsProduct2 writes the negation into the shared flag, so IsProduct1 and
            // IsProduct2 always read as opposites. For ShellAndTube only Mix2's multi-calc flag is
            // refreshed here.
            set
            {
                _isProduct1 = !value;
                if (this.GetType().Name.Equals("ShellAndTube"))
				{
					((ShellAndTube)this).Mix2.IsMultiCalc = !_isProduct1 && ((ShellAndTube)this).UseTemperature && (HeatProcess2 != HeatProcesses.NoAggregativeChange);

				}
            }
        }
        #endregion

        #region Основные методы


        //виртуальный метод, переопределяется в наследниках
        public virtual void Calculation(RichTextBox tb, LinesFormatter linesFormatter)
        {
            // The base report is produced only when the calculation works from a given
            // coefficient. For the other types nothing is written unless a derived override does
            // it.
            bool showReferenceDataFlag = Properties.Settings.Default.ShowReferenceDataFlag;

            string header1Text = string.Empty;
            if (_calculationType == CalculationTypes.ByHeatTransferCoefficient)
            {
                // Types not listed keep an empty header text.
                switch (this.GetType().Name)
                {
                    case "AnnularTube":
                        header1Text = "Расчет теплообменника типа \"Труба в трубе\"";
                        break;
                    case "ShellAndTube":
                        header1Text = "Расчет кожухотрубчатого теплообменника";
                        break;
                    case "Plate":
                        header1Text = "Расчет пластинчатого теплообменника";
                        break;
                    case "InternalCoil":
                        header1Text = "Расчет внутреннего змеевика";
                        break;
                    case "Jacket":
                        header1Text = "Расчет рубашки";
                        break;
                }
                // The box is cleared first, so every run replaces the previous report instead of
                // appending to it.
                tb.Clear();
                linesFormatter.AddHeader1Line(tb, header1Text);

                // When validation fails the report ends with the error lines, and no recalculation
                // or result is attempted.
                if (!ValidateInputData(tb, linesFormatter))
                {
                    return;
                }
                linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

                // This must come before the input listing and every value below, because
                // MeanTemperature, HeatLoadByProduct and MeanTemperatureDifference read only the
                // recalc fields it fills.
                RecalcInputData();

                linesFormatter.AddInputData(tb, this, showReferenceDataFlag);

                linesFormatter.AddHeader2Line(tb, "Расчет");
                linesFormatter.AddHeader3Line(tb, "Значения температур");

                // The two means are labelled by apparatus type; side 1 is the inner tube, tube
                // space, first circuit or coil, and side 2 the other space.
                switch (this.GetType().Name)
                {
                    case "AnnularTube":
                        linesFormatter.AddVarValueLine(tb, "Средняя температура во внутренней трубе, гр.С:",  MeanTemperature1()); 
                        linesFormatter.AddVarValueLine(tb, "Средняя температура во внешней трубе, гр.С:", MeanTemperature2()); 
                        break;
                    case "ShellAndTube":
                        linesFormatter.AddVarValueLine(tb, "Средняя температура в трубном пространстве, гр.С:", MeanTemperature1());
                        linesFormatter.AddVarValueLine(tb, "Средняя температура в межтрубном пространстве, гр.С:", MeanTemperature2()); 
                        break;
                    case "Plate":
                        linesFormatter.AddVarValueLine(tb, "Средняя температура в первом контуре, гр.С:", MeanTemperature1()); 
                        linesFormatter.AddVarValueLine(tb, "Средняя температура во втором контуре, гр.С:", MeanTemperature2()); 
                        break;
                    case "InternalCoil":
                        linesFormatter.AddVarValueLine(tb, "Средняя температура в змеевике, гр.С:", MeanTemperature1()); 
                        linesFormatter.AddVarValueLine(tb, "Средняя температура в аппарате, гр.С:", MeanTemperature2()); 
                        break;
                    // Jacket prints the two stored wall-temperature fields rather than means; this
                    // method does not compute them, so they show whatever a previous
                    // wall-temperature search left there.
                    case "Jacket":
                        linesFormatter.AddVarValueLine(tb, "Температура стенки в рубашке, гр.С:", WallTemperature1); 
                        linesFormatter.AddVarValueLine(tb, "Температура стенки в аппарате, гр.С:", WallTemperature2); 
                        break;
                }

                // The log-mean difference, the product load and the user coefficient together give
                // the approximate area Q / (Δt_mean · K).
                linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", MeanTemperatureDifference());
                linesFormatter.AddHeatFlow(tb, "Тепловой поток по продукту", HeatLoadByProduct(), UseMiscUnit);
                linesFormatter.AddHeatTransferCoefficient(tb, "Коэффициент теплопередачи", _heatTransferCoefficient, UseMiscUnit);
                linesFormatter.AddVarValueLine(tb, "Ориентировочная поверхность теплообмена, м.кв.:", ApproximatedHeatTransferArea());
            } 
        }

        //Проверка исходных данных
        public virtual bool ValidateInputData(RichTextBox tb, LinesFormatter linesFormatter)
        {
            // res starts true and every check runs without an early exit, so the user sees all
            // missing inputs at once. Each failed check adds an errs line and clears res.
            bool res = true;
            linesFormatter.AddHeader3Line(tb, "Проверка исходных данных для продукта и теплоносителя/хладагента");
            // Which side is the product only changes which fields are required and how messages
            // are worded; side 1 data is still _mix1/_massFlow1 and side 2 data is
            // _mix2/_massFlow2.
            if (IsProduct1)
            {
                if (_mix1.Count == 0)
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задано вещество/смесь");
                    res = false;
                }

                if (_mix2.Count == 0)
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задано вещество/смесь");
                    res = false;
                }

                // The wall material matters only when the coefficient is calculated, so it is
                // skipped for ByHeatTransferCoefficient. This check exists only in the product-1
                // branch.
                if ((_wallMaterialSubstance.SubstanceID < 1) && (CalculationType != CalculationTypes.ByHeatTransferCoefficient))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задан материал стенки");
                    res = false;
				}
                // Both NaN (never set) and zero count as a missing flow.
                if ((Double.IsNaN(_massFlow1) || ((_massFlow1) == 0)))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан массовый расход продукта");
                    res = false;
                }

                // A sensible-heat product needs both temperatures. A phase-changing product needs
                // them only for ShellAndTube with UseTemperature; otherwise RecalcInputData takes
                // its temperatures from the boiling point.
                if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                {
                    if (Double.IsNaN(_initialTemperature1))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана начальная температура продукта");
                        res = false;
                    }

                    if (Double.IsNaN(_finalTemperature1))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана конечная температура продукта");
                        res = false;
                    }
                } else 
                if ((this.GetType().Name.Equals("ShellAndTube")) && (((ShellAndTube)this).UseTemperature))
                {
                    if (Double.IsNaN(_initialTemperature1))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана начальная температура продукта");
                        res = false;
                    }

                    if (Double.IsNaN(_finalTemperature1))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана конечная температура продукта");
                        res = false;
                    }
				}

                // For a sensible-heat carrier the inlet is always required, and at least one of
                // outlet temperature or flow must be given. If the flow is missing it will be
                // derived; otherwise the outlet is derived, which matches RecalcInputData.
                if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                {
                    if (Double.IsNaN(_initialTemperature2))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана начальная температура теплоносителя/хладагента");
                        res = false;
                    }

                    // This fails only when both are missing. With a flow of 5 and an outlet of
                    // NaN, the flow test is false and control reaches the warning that the outlet
                    // will be calculated.
                    if (Double.IsNaN(_finalTemperature2) && (Double.IsNaN(_massFlow2) || ((_massFlow2) == 0)))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана конечная температура и расход теплоносителя/хладагента");
                        res = false;
                    }
                    else
                        if ((Double.IsNaN(_massFlow2) || (0 == (_massFlow2))))
                    {
                        linesFormatter.AddConcatStringLine(tb, warns, "Не задан расход теплоносителя/хладагента. Будет рассчитан");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, warns, "Конечная температура теплоносителя/хладагента будет рассчитана");
                    }
                }
                else
                {
					// A phase-changing carrier always has its flow derived from the product load
					// in RecalcInputData, so only a warning is shown.
					linesFormatter.AddConcatStringLine(tb, warns, "Расход теплоносителя/хладагента будет рассчитан");
                }

            }
            else
            {
                // This mirrors the product-1 branch with the sides swapped.
                if (_mix2.Count == 0)
                {
					linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задано вещество/смесь");
                    res = false;
                }

                if (_mix1.Count == 0)
                {
					linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задано вещество/смесь");
                    res = false;
                }

                // InternalCoil and Jacket do not require a side-2 flow, since their side 2 is the
                // apparatus side.
                if ((Double.IsNaN(_massFlow2) || ((_massFlow2) == 0)) && (!this.GetType().Name.Equals("Jacket")) && (!this.GetType().Name.Equals("InternalCoil")))
                {
					linesFormatter.AddConcatStringLine(tb, errs, "Не задан массовый расход продукта");
                    res = false;
                }

                if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                {
                    // A coil or jacket with a given heat flow takes the vessel's start temperature from its final
                    // one (RecalcInputData), so it is not asked for then.
                    if (Double.IsNaN(_initialTemperature2) &&
                        !((this.GetType().Name.Equals("InternalCoil") && ((InternalCoil)this).IsHeatFlowKnown) || (this.GetType().Name.Equals("Jacket") && ((Jacket)this).IsHeatFlowKnown)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Не задана начальная температура продукта");
                        res = false;
                    }

                    // The final temperature of a sensible-heat product on side 2 is always
                    // required, including for coil and jacket, because RecalcInputData copies it
                    // into the recalc final and, with a known heat flow, into the recalc initial
                    // as well.
                    if (Double.IsNaN(_finalTemperature2))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Не задана конечная температура продукта");
                        res = false;
                    }
                }
                else if ((this.GetType().Name.Equals("ShellAndTube")) && (((ShellAndTube)this).UseTemperature))
				{
				    if (Double.IsNaN(_initialTemperature2))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана начальная температура продукта");
                        res = false;
                    }

                    if (Double.IsNaN(_finalTemperature2))
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Не задана конечная температура продукта");
                        res = false;
                    }
				}

                // Side 1 is the carrier here and follows the same rules as the side-2 carrier in
                // the other branch: an inlet is required, plus at least one of outlet or flow.
                if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                {
                    if (Double.IsNaN(_initialTemperature1))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Не задана начальная температура теплоносителя/хладагента");
                        res = false;
                    }

                    if (Double.IsNaN(_finalTemperature1) && (Double.IsNaN(_massFlow1) || ((_massFlow1) == 0)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Не задана конечная температура и расход теплоносителя/хладагента");
                        res = false;
                    }
                    else
                        if ((Double.IsNaN(_massFlow1) || (0 == (_massFlow1))))
                    {
						linesFormatter.AddConcatStringLine(tb, warns, "Расход теплоносителя/хладагента будет рассчитан");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, warns, "Конечная температура теплоносителя/хладагента будет рассчитана");
                    }
                }
                else
                {
					linesFormatter.AddConcatStringLine(tb, warns, "Расход теплоносителя/хладагента будет рассчитан");
                }

            }
            // A given coefficient of NaN or zero would make ApproximatedHeatTransferArea divide by
            // it, so it is required for ByHeatTransferCoefficient.
            if ((Double.IsNaN(_heatTransferCoefficient) || (0 == _heatTransferCoefficient)) && (_calculationType == CalculationTypes.ByHeatTransferCoefficient))
            {
				linesFormatter.AddConcatStringLine(tb, errs, "Не задано ориентировочное значение коэффициента теплопередачи");
                res = false;
            }

            // A summary line is appended whether or not errors were found.
            linesFormatter.AddConcatStringLine(tb, "Проверка ", (res ? "завершена успешно" : "завершена с ошибками"));
			return res;
        }
		
		//Валидация теплофизических свойств
        public bool ValidateSubstanceProperties(RichTextBox tb, LinesFormatter linesFormatter)
        {
            // Each property is probed at 20 °C. A NaN or zero value counts as missing, and the
            // message names the liquid or gas phase according to the side's IsLiquid flag. Every
            // check runs, so all gaps are listed.
            bool res = true;
            linesFormatter.AddHeader3Line(tb, "Проверка теплофизических свойств веществ");
            // Both branches probe the same properties of both mixtures; only the wording changes,
            // with "product" used for the side chosen by IsProduct1 and "heat carrier/coolant" for
            // the other side.
            if (IsProduct1)
            {
                //1  Проверка значения плотности для продукта
                if (MyUtils.IsNaNOrZero(Density1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана плотность жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана плотность газообразной фазы");
                    }
                    res = false;
                }


                //Проверка значения плотности для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(Density2(20)))
                {
                    if (IsLiquid2)
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана плотность жидкой фазы");
                    }
                    else
                    {
                        linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана плотность газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения динамической вязкости для продукта
                if (MyUtils.IsNaNOrZero(DynamicViscosity1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана динамическая вязкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана динамическая вязкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения динамической вязкости для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(DynamicViscosity2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана динамическая вязкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана динамическая вязкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения удельной теплоемкости для продукта
                if (MyUtils.IsNaNOrZero(SpecificHeat1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана удельная теплоемкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана удельная теплоемкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения удельной теплоемкости для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(SpecificHeat2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана удельная теплоемкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана удельная теплоемкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения коэффициента теплопроводности для продукта
                if (MyUtils.IsNaNOrZero(HeatConductionCoefficient1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент теплопроводности жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент теплопроводности газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения коэффициента теплопроводности для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(HeatConductionCoefficient2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент теплопроводности жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент теплопроводности газообразной фазы");
                    }
                    res = false;
                }
                //Проверка значения коэффициента объемного расширения для продукта
                if (MyUtils.IsNaNOrZero(CoefficientOfCubicalExpansion1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент коэффициент объемного расширения жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент коэффициент объемного расширения газообразной фазы");
                    }
                    res = false;
                }


                //Проверка значения коэффициента объемного расширения для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(CoefficientOfCubicalExpansion2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент коэффициент объемного расширения жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент коэффициент объемного расширения газообразной фазы");
                    }
                    res = false;
                }
            }
            //В случае если задан продукт 2
            else
            {
                //1  Проверка значения плотности для продукта
                if (MyUtils.IsNaNOrZero(Density2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана плотность жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана плотность газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения плотности для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(Density1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана плотность жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана плотность газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения динамической вязкости для продукта
                if (MyUtils.IsNaNOrZero(DynamicViscosity2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана динамическая вязкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана динамическая вязкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения динамической вязкости для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(DynamicViscosity1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана динамическая вязкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана динамическая вязкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения удельной теплоемкости для продукта
                if (MyUtils.IsNaNOrZero(SpecificHeat2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана удельная теплоемкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана удельная теплоемкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения удельной теплоемкости для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(SpecificHeat1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана удельная теплоемкость жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана удельная теплоемкость газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения коэффициента теплопроводности для продукта
                if (MyUtils.IsNaNOrZero(HeatConductionCoefficient2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент теплопроводности жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент теплопроводности газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения коэффициента теплопроводности для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(HeatConductionCoefficient1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент теплопроводности жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент теплопроводности газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения коэффициента объемного расширения для продукта
                if (MyUtils.IsNaNOrZero(CoefficientOfCubicalExpansion2(20)))
                {
                    if (IsLiquid2)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент коэффициент объемного расширения жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент коэффициент объемного расширения газообразной фазы");
                    }
                    res = false;
                }

                //Проверка значения коэффициента объемного расширения для теплоносителя/хладагента
                if (MyUtils.IsNaNOrZero(CoefficientOfCubicalExpansion1(20)))
                {
                    if (IsLiquid1)
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент коэффициент объемного расширения жидкой фазы");
                    }
                    else
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент коэффициент объемного расширения газообразной фазы");
                    }
                    res = false;
                }
            }


            //Проверка удельной теплоты фазового перехода - для 1 продукта
            if (HeatProcess1 != HeatProcesses.NoAggregativeChange)
            {
                // Latent heat is needed only for a side that changes phase. Both branches call the
                // same side-1 function, and only the message wording depends on which side is the
                // product.
                if (IsProduct1)
                {
                    if (MyUtils.IsNaNOrZero(SpecificHeatOfEvaporation1(20)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана удельная теплота парообразования");
                        res = false;
                    }
                }
                else
                {
                    if (MyUtils.IsNaNOrZero(SpecificHeatOfEvaporation1(20)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана удельная теплота парообразования");
                        res = false;
                    }
                }
            }
            //Проверка поверностного натяжения - для 1 продукта
            if (HeatProcess1 == HeatProcesses.Vaporation)
            {
                // Surface tension is checked only for side 1 and only when it evaporates; no
                // side-2 surface-tension check exists here.
                if (IsProduct1)
                {
                    if (MyUtils.IsNaNOrZero(SurfaceTensionCoefficient1(20)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задан коэффициент поверхностного натяжения");
                        res = false;
                    }
                }
                else
                {
                    if (MyUtils.IsNaNOrZero(SurfaceTensionCoefficient1(20)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задан коэффициент поверхностного натяжения");
                        res = false;
                    }
                }
            }

            //Проверка удельной теплоты фазового перехода - для 2 продукта
            if (HeatProcess2 != HeatProcesses.NoAggregativeChange)
            {
                // Same rule as above for side 2: latent heat is checked only when side 2 changes
                // phase.
                if (IsProduct2)
                {
                    if (MyUtils.IsNaNOrZero(SpecificHeatOfEvaporation2(20)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для продукта не задана удельная теплота парообразования");
                        res = false;
                    }
                }
                else
                {
                    if (MyUtils.IsNaNOrZero(SpecificHeatOfEvaporation2(20)))
                    {
						linesFormatter.AddConcatStringLine(tb, errs, "Для теплоносителя/хладагента не задана удельная теплота парообразования");
                        res = false;
                    }
                }
            }

            //Проверка коэффициента теплопроводности для материала стенки
            if ((MyUtils.IsNaNOrZero(WallMaterialHeatConductionCoefficient(20))) && (CalculationType != CalculationTypes.ByHeatTransferCoefficient))
            {
                // Wall conductivity is needed only when the overall coefficient is calculated,
                // which mirrors the wall-material check in ValidateInputData.
                linesFormatter.AddConcatStringLine(tb, errs, "Для материала стенки не задан коэффициент теплопроводности");
                res = false;
            }

            linesFormatter.AddConcatStringLine(tb, "Проверка ", (res ? "завершена успешно" : "завершена с ошибками"));
			return res;
        }
        
        /// <summary>
        /// Serializes the whole object graph, including mixtures and wall material, with
        /// BinaryFormatter. NonSerialized working fields are left out.
        /// </summary>
        public virtual void Save(string filename)
        {
            // FileMode.Create replaces an existing file of that name.
            Stream stream = File.Open(filename, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(stream, this);
            stream.Close();
        }


        /// <summary>
        /// Asks for a file name with a save dialog and writes the object there through
        /// Save(string).
        /// </summary>
        public virtual string Save()
        {
            string fname = string.Empty;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Расчеты теплообменников (*.he)|*.he|Все файлы (*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            // If the dialog is cancelled nothing is written and the empty string is returned, so
            // callers can test for an empty result.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fname = sfd.FileName;
                Save(fname);
            }
            return fname;
        }

        #endregion

        //конструктор по умолчанию
        public BasicHeatExchanger()
        {
            //Смеси
            _mix1 = new SubstancesMixture();
            // Both mixtures must exist before the HeatProcess and IsLiquid setters below run,
            // because those setters write into the mixtures.
            _mix2 = new SubstancesMixture();

            //Входные температуры продуктов 
            _initialTemperature1 = Double.NaN;
            // NaN marks inputs that are not given; ValidateInputData tests for it with
            // Double.IsNaN.
            _initialTemperature2 = Double.NaN;
            //Массовые расходы
            _massFlow1 = Double.NaN;
            _massFlow2 = Double.NaN;
            // температуры выхода продуктов
            _finalTemperature1 = Double.NaN;
            _finalTemperature2 = Double.NaN;

            //По умолчанию противоток
            _forwardFlow = false;
            //Температуры кипения
            _boilingTemperature1 = Double.NaN;
            _boilingTemperature2 = Double.NaN;

            //Давление
            _pressure1 = Double.NaN;
            _pressure2 = Double.NaN;
            //Тепловые процессы
            HeatProcess1 = HeatProcesses.NoAggregativeChange;
            // Set through the properties so that each mixture receives the same heat process; any
            // value other than NoAggregativeChange would also force the liquid flag.
            HeatProcess2 = HeatProcesses.NoAggregativeChange;

            //Материал стенки
            _wallMaterialSubstance = new Substance(2);
            // The default wall material is read from the database in the constructor, so
            // MyUtils.DbConnection must be usable before any exchanger is created.
            _wallMaterialSubstance.ReadCharactPropertiesFromDB(MyUtils.DbConnection);

            _wallThickness = Double.NaN;

            // Set through the properties so that the mixtures' liquid flags match the fields.
            IsLiquid1 = true;
            IsLiquid2 = true;

            _useMiscUnit = false;
            _useShortCalculation = false;

            // Written straight to the field, so the per-type rules of the CalculationType setter
            // do not apply to this default.
            _calculationType = CalculationTypes.ApproximateСalculation;
            _heatTransferCoefficient = Double.NaN;

             // Tags each mixture with the side it belongs to.
             _mix1.LoopNumber = 1;
            _mix2.LoopNumber = 2;
        }

        //конструктор копирования
        public BasicHeatExchanger(BasicHeatExchanger orgBasicHeatExchanger)
        {
            // The copy takes the input fields only. The recalc and wall-temperature fields keep
            // their defaults until RecalcInputData or FindWallTemperature runs on the copy.
            _boilingTemperature1 = orgBasicHeatExchanger._boilingTemperature1;
            _boilingTemperature2 = orgBasicHeatExchanger._boilingTemperature2;

            _finalTemperature1 = orgBasicHeatExchanger._finalTemperature1;
            _finalTemperature2 = orgBasicHeatExchanger._finalTemperature2;

            _forwardFlow = orgBasicHeatExchanger._forwardFlow;

            _heatProcess1 = orgBasicHeatExchanger._heatProcess1;
            _heatProcess2 = orgBasicHeatExchanger._heatProcess2;

            _initialTemperature1 = orgBasicHeatExchanger._initialTemperature1;
            _initialTemperature2 = orgBasicHeatExchanger._initialTemperature2;


            // Copied into the fields directly, without going through IsLiquid1/IsLiquid2, so the
            // mixtures' own flags are not touched here.
            _isLiquid1 = orgBasicHeatExchanger._isLiquid1;
            _isLiquid2 = orgBasicHeatExchanger._isLiquid2;

            _isProduct1 = orgBasicHeatExchanger._isProduct1;

            _massFlow1 = orgBasicHeatExchanger._massFlow1;
            _massFlow2 = orgBasicHeatExchanger._massFlow2;

            // The mixtures and the wall material are assigned directly from the original rather
            // than rebuilt in this constructor.
            _mix1 = orgBasicHeatExchanger._mix1;
            _mix2 = orgBasicHeatExchanger._mix2;

            _pressure1 = orgBasicHeatExchanger._pressure1;
            _pressure2 = orgBasicHeatExchanger._pressure2;

            _wallMaterialSubstance = orgBasicHeatExchanger._wallMaterialSubstance;
            _wallThickness = orgBasicHeatExchanger._wallThickness;

            _useMiscUnit = orgBasicHeatExchanger._useMiscUnit;
            _useShortCalculation = orgBasicHeatExchanger._useShortCalculation;

            _calculationType = orgBasicHeatExchanger._calculationType;
            _heatTransferCoefficient = orgBasicHeatExchanger._heatTransferCoefficient;
        }

        #region Параметры продуктов

        /// <summary>
        /// Прямоток - true
        /// Противоток - false
        /// </summary>
        public bool IsForwardFlow
        {
            get
            {
                return _forwardFlow;
            }
            set
            {
                _forwardFlow = value;
            }
        }
        /// <summary>
        /// Only AnnularTube and ShellAndTube have a name here; every other type gets the empty
        /// string.
        /// </summary>
        [Browsable(false)]
        public string GetHeatExchangerName
        {
            get
            {
                string name = string.Empty;
                switch (this.GetType().Name)
                {
                    case "AnnularTube":
                        name = "Теплообменник Труба-в-трубе";
                        break;
                    case "ShellAndTube":
                        name = "Кожухотрубчатый теплообменник";
                        break;
                }
                return name;
            }
        }

        /// <summary>
        /// Начальная температура продукта 1 (C)
        /// </summary>
        public double InitialTemperature1
        {
            get
            {
                return _initialTemperature1;
            }
            set
            {
                _initialTemperature1 = value;
            }
        }

        /// <summary>
        /// Начальная температура продукта 2 (C)
        /// </summary>
        public  double InitialTemperature2
        {
            get
            {
                return _initialTemperature2;
            }
            set
            {
                _initialTemperature2 = value;
            }
        }

        /// <summary>
        /// Конечная температура продукта 1 (C)
        /// </summary>
        public double FinalTemperature1
        {
            get
            {
                return _finalTemperature1;
            }
            set
            {
                _finalTemperature1 = value;
            }
        }
        
        /// <summary>
        /// Конечная температура продукта 2 (C)
        /// </summary>
        public double FinalTemperature2
        {
            get
            {
                return _finalTemperature2;
            }
            set
            {
                _finalTemperature2 = value;
            }
        }

        /// <summary>
        /// Массовый расход продукта 1 (кг/ч)
        /// </summary>
        public double MassFlow1
        {
            // Converts the stored kg/s to kg/h and rounds to three decimals; for example 0.5 kg/s
            // gives 1800. NaN stays NaN.
            get
            {
                return Math.Round(_massFlow1 * 3600,3);
            }
            // Divides kg/h by 3600 to store kg/s; 7200 kg/h becomes 2.
            set
            {
                _massFlow1 = (value / 3600);
            }
            
        }

        /// <summary>
        /// Массовый расход продукта 2 (кг/ч)
        /// </summary>
        public double MassFlow2
        {
            get
            {
                // Same conversion as MassFlow1, applied to side 2.
                return System.Math.Round(_massFlow2 * 3600, 3);
            }
            set
            {
                _massFlow2 = (value / 3600);
            }
        }

        /// <summary>
        /// Давление продукта 1
        /// </summary>
        public double Pressure1
        {
            get
            {
                return _pressure1;
            }
            set
            {
                _pressure1 = value;
            }
        }

        /// <summary>
        /// Давление продукта 2
        /// </summary>
        public double Pressure2
        {
            get
            {
                return _pressure2;
            }
            set
            {
                _pressure2 = value;
            }
        }

        /// <summary>
        /// Смесь продукта 1
        /// </summary>
        public SubstancesMixture Mix1
        {
            get
            {
                return _mix1;
            }
            set
            {
                _mix1 = value;
            }
        }

        /// <summary>
        /// Смесь продукта 2
        /// </summary>
        public SubstancesMixture Mix2
        {
            get
            {
                return _mix2;
            }
            set
            {
                _mix2 = value;
            }
        }

        /// <summary>
        /// Температура кипения продукта 1
        /// </summary>
        public double BoilingTemperature1
        {
            get
            {
                return _boilingTemperature1;
            }
            // Used only when Mix1 has more than one component; a single-component mixture
            // interpolates its boiling point from Pressure1 instead.
            set
            {
                _boilingTemperature1 = value;
            }
        }

        /// <summary>
        /// Температура кипения продукта 2
        /// </summary>
        public double BoilingTemperature2
        {
            get
            {
                return _boilingTemperature2;
            }
            set
            {
                _boilingTemperature2 = value;
            }
        }

        /// <summary>
        /// Средняя температура продукта 1
        /// </summary>
        public double MeanTemperature1()
		{
			// The arithmetic mean of the recalculated inlet and outlet. For a side that changes
			// phase both are set to the boiling temperature, so the mean equals it.
			return (_recalcInitialTemperature1 + _recalcFinalTemperature1) / 2;
		}

        /// <summary>
        /// Средняя температура продукта 2
        /// </summary>
        public double MeanTemperature2()
        {
            return (_recalcInitialTemperature2 + _recalcFinalTemperature2) / 2;
        }
        #endregion

        #region Параметры теплообменника
        /// <summary>
        /// Разность входных температур продуктов
        /// </summary>
        public double InletTemperatureDifference()
        {
            // For forward flow both inlets sit at the same end. For counterflow stream 1's inlet
            // faces stream 2's outlet, so that pair forms the difference at that end.
            double res;
            if (_forwardFlow)
            {
                res = System.Math.Abs(_recalcInitialTemperature1 - _recalcInitialTemperature2);
            }
            else
            {
                // Counterflow example: stream 1 20→60 and stream 2 90→50 give |20 − 50| = 30.
                res = System.Math.Abs(_recalcInitialTemperature1 - _recalcFinalTemperature2);
            }
            return res;
        }

        /// <summary>
        /// Разность выходных температур продуктов
        /// </summary>
        public double OutletTemperatureDifference()
        {
            double res;
            if (_forwardFlow)
            {
                res = System.Math.Abs(_recalcFinalTemperature1 - _recalcFinalTemperature2);
            }
            else
            {
                // Counterflow example: with the same streams, |90 − 60| = 30 at the other end.
                res = System.Math.Abs(_recalcInitialTemperature2 - _recalcFinalTemperature1);
            }

            return res;
        }

        /// <summary>
        /// Средняя разница температур продукта 1 и 2
        /// </summary>
        public double MeanTemperatureDifference()
        {
            // Log-mean temperature difference of the two end differences. When they are exactly
            // equal the end difference itself is returned, which avoids 0/0 in the formula.
            double res;
            double tout = OutletTemperatureDifference();
            double tin = InletTemperatureDifference();
            if (tin == tout)
            {
                res = tin;
            }
            else
            {
                // Example: tin = 60 and tout = 20 give 40 / ln 3 ≈ 36.41.
                res = (tin - tout) / System.Math.Log(tin / tout);
            }
            return res;
        }


        /// <summary>
        /// Удельная теплоемкость продукта 1 при температуре t (Дж/кг * K)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается удельная теплоемкость</param>
        public double SpecificHeat1(double t)
        {
            double res;
            // The liquid code c is used for a liquid and c_p for a gas, interpolated at
            // temperature t from the mixture data.
            if (IsLiquid1)
            {
                res = _mix1.InterpValue(CharacteristicsCode.c, t);
            }
            else
            {
                res = _mix1.InterpValue(CharacteristicsCode.c_p, t);
            }
            return res;
        }

        /// <summary>
        /// Удельная теплоемкость продукта 2 при температуре t (Дж/кг * K)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается удельная теплоемкость</param>
        public double SpecificHeat2(double t)
        {
            double res;
            if (IsLiquid2)
            {
                res = _mix2.InterpValue(CharacteristicsCode.c, t);
            }
            else
            {
                res = _mix2.InterpValue(CharacteristicsCode.c_p, t);
            }
            return res;
        }

        /// <summary>
        /// Плотность продукта 1 при температуре t (кг/м3)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается плотность</param>
        public double Density1(double t)
        {
            double res;
            if (IsLiquid1)
            {
                res = _mix1.InterpValue(CharacteristicsCode.ro, t);
            }
            else
            {
                res = _mix1.InterpValue(CharacteristicsCode.ro_p, t);
            }
            return res;
        }

        /// <summary>
        /// Плотность продукта 2 при температуре t (кг/м3)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается плотность</param>
        public double Density2(double t)
        {
            double res;
            if (IsLiquid2)
            {
                res = _mix2.InterpValue(CharacteristicsCode.ro, t);
            }
            else
            {
                res = _mix2.InterpValue(CharacteristicsCode.ro_p, t);
            }
            return res;
        }

        /// <summary>
        /// Динамическая вязкость продукта 1 при температуре t (Па * с)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается динамическая вязкость</param>
        public double DynamicViscosity1(double t)
        {
            double res;
            if (IsLiquid1)
            {
                res = _mix1.InterpValue(CharacteristicsCode.mu, t);
            }
            else
            {
                res = _mix1.InterpValue(CharacteristicsCode.mu_p, t);
            }
            return res;
        }

        /// <summary>
        /// Динамическая вязкость продукта 2 при температуре t (Па * с)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается динамическая вязкость</param>
        public double DynamicViscosity2(double t)
        {
            double res;
            if (IsLiquid2)
            {
                res = _mix2.InterpValue(CharacteristicsCode.mu, t);
            }
            else
            {
                res = _mix2.InterpValue(CharacteristicsCode.mu_p, t);
            }
            return res;
        }

        /// <summary>
        /// Температура кипения продукта 1
        /// </summary>
        public double InterpBoilingTemperature1()
        {
            // A multi-component mixture uses the stored BoilingTemperature1. A single component
            // interpolates characteristic T at _pressure1, so the argument here is a pressure, not
            // a temperature.
            double res;
            if (_mix1.Count > 1)
            {
                res = BoilingTemperature1;
            }
            else
            {
                res = _mix1.InterpValue(CharacteristicsCode.T, _pressure1);
            }
            return res;
        }

        /// <summary>
        /// Температура кипения продукта 2
        /// </summary>
        public double InterpBoilingTemperature2()
        {
            // Same rule as side 1, using _mix2, BoilingTemperature2 and _pressure2.
            double res;
            if (_mix2.Count > 1)
            {
                res = BoilingTemperature2;
            }
            else
            {
                res = _mix2.InterpValue(CharacteristicsCode.T, _pressure2);
            }
            return res;
        }


        /// <summary>
        /// Температура кипения продукта
        /// </summary>
        public double ProductBoilingTemperature()
        {
            double res;
            // Picks the boiling temperature of whichever side IsProduct1 marks as the product.
            if(IsProduct1)
            {
                res = InterpBoilingTemperature1();
            }
            else
            {
                res = InterpBoilingTemperature2();
            }
            return res;
        }

        /// <summary>
        /// Коэффициент теплопроводности продукта 1 при температуре t (Вт/м * K).
        /// </summary>
        /// <param name="t">температура при которой рассчитывается коэффициент теплопроводности</param>
        public double HeatConductionCoefficient1(double t)
        {
            double res;
            if (IsLiquid1)
            {
                res = _mix1.InterpValue(CharacteristicsCode.lambda, t);
            }
            else
            {
                res = _mix1.InterpValue(CharacteristicsCode.lambda_p, t);
            }
            return res;
        }

        /// <summary>
        /// Коэффициент теплопроводности продукта 2 при температуре t (Вт/м * K)
        /// </summary>
        /// <param name="t">температура при которой рассчитывается коэффициент теплопроводности</param>
        public double HeatConductionCoefficient2(double t)
        {
            double res;
            if (IsLiquid2)
            {
                res = _mix2.InterpValue(CharacteristicsCode.lambda, t);
            }
            else
            {
                res = _mix2.InterpValue(CharacteristicsCode.lambda_p, t);
            }
            return res;
        }

        /// <summary>
        /// Коэффициент объемного расширения продукта 1 при температуре t
        /// </summary>
        /// <param name="t">температура при которой рассчитывается коэффициент объемного расширения</param>
        public double CoefficientOfCubicalExpansion1(double t)
        {
            double res;
            
            // When the liquid has no expansion data, 0.001 is used instead of NaN.
            if (IsLiquid1)
            {
                res = _mix1.InterpValue(CharacteristicsCode.beta, t);
                
                if (Double.IsNaN(res))
                    res = 0.001;
            }
            else
            {
                // When the gas has no expansion data, the reciprocal of absolute temperature is
                // used; at t = 20 this is 1 / 293.15 ≈ 0.00341.
                res = _mix1.InterpValue(CharacteristicsCode.beta_p, t);
                if (Double.IsNaN(res))
                    res = 1 / (t + TK);
            }

            return res;
        }


        /// <summary>
        /// Коэффициент объемного расширения продукта 2 при температуре t
        /// </summary>
        /// <param name="t">температура при которой рассчитывается коэффициент объемного расширения</param>
        public double CoefficientOfCubicalExpansion2(double t)
        {
            double res;
            if (IsLiquid2)
            {
                res = _mix2.InterpValue(CharacteristicsCode.beta, t);
                
                if (Double.IsNaN(res))
                    res = 0.001;
            }
            else
            {
                res = _mix2.InterpValue(CharacteristicsCode.beta_p, t);
                if (Double.IsNaN(res))
                    res = 1 / (t + TK);
            }
            
            return res;
        }

        /// <summary>
        /// Термическое сопротивление загрязнений со стороны продуктов 1
        /// </summary>
        /// <returns></returns>
        public double FoulingHeatResistance1()
        {
            // The fouling resistance is looked up at 0 and does not depend on temperature. Missing
            // data becomes 0, so the term drops out of the overall coefficient.
            double Rz = _mix1.InterpValue(CharacteristicsCode.Rz, 0);
            if (Double.IsNaN(Rz))
            {
                Rz = 0;
            }
            return Rz;
        }

        /// <summary>
        /// Термическое сопротивление загрязнений со стороны продуктов 2
        /// </summary>
        public double FoulingHeatResistance2()
        {
            double Rz = _mix2.InterpValue(CharacteristicsCode.Rz, 0);
            if (Double.IsNaN(Rz))
            {
                Rz = 0;
            }
            return Rz;
        }

        /// <summary>
        /// расчитать объемный расход по продукту 1
        /// </summary>
        public double VolumeFlow1()
        {
            // Mass flow divided by the density at the mean temperature; 2 kg/s at 1000 kg/m³ gives
            // 0.002 m³/s. It depends on RecalcInputData having run.
            return _recalcMassFlow1 / Density1(MeanTemperature1());
        }

        /// <summary>
        /// расчитать объемный расход по продукту 2
        /// </summary>
        public double VolumeFlow2()
        {
            return _recalcMassFlow2 / Density2(MeanTemperature2());
        }

        public double Prandtl1(double t)
        {
            // c·μ/λ at temperature t, all taken from the side's liquid or gas data; c = 4180, μ =
            // 0.001, λ = 0.6 give about 6.97.
            double pr = SpecificHeat1(t) * DynamicViscosity1(t) / HeatConductionCoefficient1(t);
            return pr;
        }

        public double Prandtl2(double t)
        {
            double pr = SpecificHeat2(t) * DynamicViscosity2(t) / HeatConductionCoefficient2(t);
            return pr;
        }

        #endregion

        #region Материал стенки
        /// <summary>
        /// These attributes place the wall material in the property grid, show it through
        /// SubstancesTypeConverter and edit it with SubstancesEditor.
        /// </summary>
        [PropertyOrder(10)]
        [Category("4. Теплообменник")]
        [Description("Материал внутренней трубы теплообменника")]
        [DisplayName("Материал внутренней трубы")]
        [TypeConverter(typeof(SubstancesTypeConverter))]
        [Editor(typeof(SubstancesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Substance WallMaterialSubstance
        {
            get
            {
                return _wallMaterialSubstance;
            }
            set
            {
                _wallMaterialSubstance = value;
            }
        }

        public double WallMaterialHeatConductionCoefficient(double t)
        {
            // Wall thermal conductivity interpolated at temperature t from the wall material's
            // lambda data.
            double res = _wallMaterialSubstance.InterpValue(CharacteristicsCode.lambda, t);
            return res;
        }

        /// <summary>
        /// Толщина стенки труб в мм
        /// </summary>
        public double WallThickness
        {
            get
            {
                // Exposed in millimetres. For ShellAndTube the value is read through a
                // ShellAndTube cast; for other types the stored metres are multiplied by 1000.
                double res = System.Double.NaN;
                if (this.GetType().Name.Equals("ShellAndTube"))
                {
                    res = ((ShellAndTube)this).WallThickness;
                }
                else
                {
                    res = _wallThickness * 1000;
                }
                return res;
            } 
            set
            {
                // Millimetres are stored as metres, so 2 mm becomes 0.002.
                _wallThickness = (value / 1000);
            }
        }

        /// <summary>
        /// Использовать дополнительные единицы измерения.
        /// </summary>
        [Browsable(false)]
        public bool UseMiscUnit
        {
            // Read by HeatTransferCoefficient and passed to the report writers in Calculation.
            get { return _useMiscUnit; }
            set { _useMiscUnit = value; }
        }
        /// <summary>
        /// Расчет по укороченному уравнению.
        /// </summary>
        [Browsable(false)]
        public bool UseShortCalculation
        {
            // Only stored here; it is NonSerialized, so it reads false after loading.
            get { return _useShortCalculation; }
            set { _useShortCalculation = value; }
        }


        #endregion

        /// <summary>
        /// Расчет коэффициента теплопередачи
        /// </summary>
        public double HeatTransferCoefficientCalculation()
        {
            double res;

            // Series resistances: 1/α1 + Rz1 + δ/λ + Rz2 + 1/α2, with the wall conductivity taken
            // at the mean of the two wall temperatures. The result depends on FindWallTemperature
            // having set those temperatures.
            double leff = WallMaterialHeatConductionCoefficient((_wallTemperature1 + _wallTemperature2) / 2);

            res = 1 / Alpha1(_wallTemperature1);
            res += FoulingHeatResistance1();
            res += _recalcWallThickness / leff; 
            res += FoulingHeatResistance2();
            res += 1/Alpha2(_wallTemperature2);

            // A jacket that is not welded and is of tube type adds an air-layer resistance,
            // evaluated at the mean wall temperature.
            if (this.GetType().Name.Equals("Jacket"))
            {
                Jacket jacket = (Jacket)this;
                if (!(jacket.IsWelded) &&
                    (jacket.JacketType == Jacket.JaketTypes.Tube))
                {
                    res += jacket.AirLayerHeatResistance((_wallTemperature1 + _wallTemperature2) / 2);
                }
            }

            // Example: α1 = 1000, α2 = 500, δ = 0.002 m, λ = 50 and no fouling give 0.001 +
            // 0.00004 + 0.002 = 0.00304, so K ≈ 329 W/(m²·K).
            res = 1 / res;

            return res;
        }

        public HeatProcesses HeatProcess1
        {
            get
            {
                return _heatProcess1;
            }
            set
            {
                // A phase change forces the side to liquid in both the field and the mixture.
                // Switching back to NoAggregativeChange does not restore a gas flag.
                _heatProcess1 = value;
                if (_heatProcess1 != HeatProcesses.NoAggregativeChange)
                {
                    _isLiquid1 = true;
                    _mix1.IsLiquid = true;
                }
                _mix1.HeatProcess = _heatProcess1;
                if (this.GetType().Name.Equals("ShellAndTube"))
                {
                    // Recomputes the ShellAndTube multi-calc flag for Mix1 with the same rule used
                    // by IsProduct1 and CalculationType.
                    Mix1.IsMultiCalc = ((ShellAndTube)this).UseTemperature && IsProduct1 && (HeatProcess1 != HeatProcesses.NoAggregativeChange);
                }
            }
        }

        public HeatProcesses HeatProcess2
        {
            get
            {
                return _heatProcess2;
            }
            set
            {
                // Same as HeatProcess1 for side 2; the multi-calc condition here uses IsProduct2.
                _heatProcess2 = value;
                if (_heatProcess2 != HeatProcesses.NoAggregativeChange)
                {
                    _isLiquid2 = true;
                    _mix2.IsLiquid = true;
                }
                _mix2.HeatProcess = _heatProcess2;
                if (this.GetType().Name.Equals("ShellAndTube"))
                {
                    Mix2.IsMultiCalc = ((ShellAndTube)this).UseTemperature && IsProduct2 && (HeatProcess2 != HeatProcesses.NoAggregativeChange);
                }
            }
        }
        /// <summary>
        /// Расчет критерия Грасгофа
        /// </summary>
        /// <param name="t">Температура продукта 1</param>
        /// <param name="tw">Температура стенки со стороны продукта 2</param>
        /// <param name="d">Эквивалентный диаметр</param>
        /// <param name="ro">Плотность продукта 1 при температуре t</param>
        /// <param name="mu">Динамическая вязкость продукта 1 при температуре t</param>
        /// <param name="beta">Коэффициент объемного расширения продукта 1 при температуре t</param>
        /// <returns>Критерий Грасгофа (Gr)</returns>
        protected double Grashof(double t, double tw, double d, double ro, double mu, double beta)
        {
            // Gr = g·β·d³·ρ²·Δt / μ². Example: β = 0.0003, d = 0.02, ρ = 1000, μ = 0.001 and Δt =
            // 10 give about 2.35·10⁵.
            double res, G, Gm;
            double d3 = d * d * d;
            double ro2 = ro * ro;
            double delta_t;
            // The temperature difference is the whole gap between the stream and the wall.
            delta_t = System.Math.Abs(t - tw);
            Gm = g * beta * d3 * ro2;
            G = mu * mu;
            res = Gm / G;
            res = res * delta_t;
            return res;
        }

        /// <summary>
        /// Удельная теплота парообразования продукта 1
        /// </summary>
        /// <param name="t">Температура продукта 1</param>
        /// <returns>Удельная теплота парообразования продукта 1 (Дж/кг)</returns>
        public double SpecificHeatOfEvaporation1(double t)
        {
            // Latent heat interpolated at t from code r. It is used for phase-change loads and for
            // flows derived from them.
            double res = _mix1.InterpValue(CharacteristicsCode.r, t);
            return res;
        }

        /// <summary>
        /// Удельная теплота парообразования продукта 2
        /// </summary>
        /// <param name="t">Температура продукта 2</param>
        /// <returns>Удельная теплота парообразования продукта 2 (Дж/кг)</returns>
        public double SpecificHeatOfEvaporation2(double t)
        {
            double res = _mix2.InterpValue(CharacteristicsCode.r, t);
            return res;
        }

        /// <summary>
        /// Плотность паровой фазы продукта 1
        /// </summary>
        /// <param name="t">Температура продукта 1</param>
        /// <returns>Плотность паровой фазы продукта 1 (кг/м3)</returns>
        public double VaporDensity1(double t)
        {
            // Always reads the vapour density code, whatever IsLiquid1 says.
            double res = _mix1.InterpValue(CharacteristicsCode.ro_p, t);
            return res;
        }

        /// <summary>
        /// Плотность паровой фазы продукта 2
        /// </summary>
        /// <param name="t">Температура продукта 2</param>
        /// <returns>Плотность паровой фазы продукта 2 (кг/м3)</returns>
        public double VaporDensity2(double t)
        {
            double res = _mix2.InterpValue(CharacteristicsCode.ro_p, t);
            return res;
        }

        /// <summary>
        /// Поверхностное натяжение для продукта 1
        /// </summary>
        public double SurfaceTensionCoefficient1(double t)
        {
            double res = _mix1.InterpValue(CharacteristicsCode.sigma, t);
            return res;
        }

        /// <summary>
        /// Поверхностное натяжение для продукта 2
        /// </summary>
        public double SurfaceTensionCoefficient2(double t)
        {
            double res = _mix2.InterpValue(CharacteristicsCode.sigma, t);
            return res;
        }

        /// <summary>
        /// Расчет тепловой нагрузки по продукту
        /// </summary>
        public double HeatLoadByProduct()
        {
            // InternalCoil and Jacket take the load from their own HeatFlow. Other types use the
            // load of the product side, which is then the basis for the balance and the area.
            double res = 0;
            if (this.GetType().Name.Equals("InternalCoil"))
            {
                res = ((InternalCoil)this).HeatFlow();
            }
            else if (this.GetType().Name.Equals("Jacket"))
            {
                res = ((Jacket)this).HeatFlow();
            }
            else
            {
                if (IsProduct1)
                {
                    res = HeatLoad1();
                }
                else
                {
                    res = HeatLoad2();
                }
            }
            return res;
        }

        /// <summary>
        /// Расчет тепловой нагрузки по продукту 1
        /// </summary>
        public double HeatLoad1()
        {
            double res;
            // Sensible load m·c·|Δt|, with c taken at the mean temperature; 2 kg/s, c = 4180 and
            // Δt = 30 give 250800 W.
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                double deltaT = System.Math.Abs(_recalcFinalTemperature1 - _recalcInitialTemperature1);
                double c = SpecificHeat1(MeanTemperature1());
                res = _recalcMassFlow1 * c * deltaT;
            }
            else
            {
                // Latent load m·r, with r taken at the boiling temperature; 0.5 kg/s and r =
                // 2.26·10⁶ give 1.13·10⁶ W.
                double r = SpecificHeatOfEvaporation1(InterpBoilingTemperature1());
                res = _recalcMassFlow1 * r;
            }
            return res;
        }

        /// <summary>
        /// Same formulas as HeatLoad1 but on the raw inputs rather than the recalc fields. The
        /// specific heat is still evaluated at MeanTemperature1, which reads the recalc
        /// temperatures.
        /// </summary>
        public double InputDataHeatFlow1()
        {
            double res;
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                double deltaT = System.Math.Abs(_finalTemperature1 - _initialTemperature1);
                double c = SpecificHeat1(MeanTemperature1());
                res = _massFlow1 * c * deltaT;
            }
            else
            {
                double r = SpecificHeatOfEvaporation1(InterpBoilingTemperature1());
                res = _massFlow1 * r;
            }
            return res;
        }
        /// <summary>
        /// Расчет тепловой нагрузки по продукту 2
        /// </summary>
        public double HeatLoad2()
        {
            // Side-2 counterpart of HeatLoad1, using the recalc flow and temperatures of side 2.
            double res;
            if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
            {
                double deltaT = System.Math.Abs(_recalcFinalTemperature2 - _recalcInitialTemperature2);
                double c = SpecificHeat2(MeanTemperature2());
                res = _recalcMassFlow2 * c * deltaT;
            }
            else
            {
                double r = SpecificHeatOfEvaporation2(InterpBoilingTemperature2());
                res = _recalcMassFlow2 * r;
            }
            return res;
        }


        public double InputDataHeatFlow2()
        {
            // Side-2 counterpart of InputDataHeatFlow1, using raw inputs with c evaluated at
            // MeanTemperature2.
            double res;
            if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
            {
                double deltaT = System.Math.Abs(_finalTemperature2 - _initialTemperature2);
                double c = SpecificHeat2(MeanTemperature2());
                res = _massFlow2 * c * deltaT;
            }
            else
            {
                double r = SpecificHeatOfEvaporation2(InterpBoilingTemperature2());
                res = _massFlow2 * r;
            }
            return res;
        }

        /// <summary>
        /// Расчет требуемой поверхности теплообмена
        /// </summary>
        public double RequiredHeatTransferArea()
        {
            // Q / Δt_mean / K with the computed coefficient. Example: 250800 / 36.41 / 329 ≈ 20.9
            // m². It needs both RecalcInputData and the wall-temperature search to have run.
            double res = HeatLoadByProduct() / MeanTemperatureDifference() / HeatTransferCoefficientCalculation();
            return res;
        }


        /// <summary>
        /// Ориентировочная поверхность теплообмена
        /// </summary>
        public double ApproximatedHeatTransferArea()
        {
            // The approximate area uses the user-given coefficient and the product load.
            double res = HeatLoadByProduct() / MeanTemperatureDifference() / _heatTransferCoefficient;
            return res;
        }

        /// <summary>
        /// Определение конечной температуры продукта 2
        /// </summary>
        /// <returns>Разница тепловых нагрузок продуктов 1 и 2</returns>
        protected double DefineT22(double t22)
        {
            // Residual for the bisection in RecalcInputData. As a side effect it writes the trial
            // outlet into the recalc field, so HeatLoad2 sees it; the root is where the two loads
            // balance.
            _recalcFinalTemperature2 = t22;

            double res = HeatLoad1() - HeatLoad2();
            return res;
        }

        protected double DefineT12(double t12)
        {

            // Side-1 counterpart of DefineT22: it writes the trial outlet of side 1, then returns
            // the load difference.
            _recalcFinalTemperature1 = t12;
            double res = HeatLoad1() - HeatLoad2();
            return res;
        }


        #region Поиск температуры стенки

        /// <summary>
        /// Определение распределения температур на стенки
        /// </summary>
        protected void InitWallTemperature(out double tw1, out double tw2)
        {
            // Builds the starting guess for the Newton search. Each side contributes its boiling
            // temperature when it changes phase, or its mean otherwise.
            double tw0, tw0low, tw0high;

            double tc;
            if (HeatProcess1 == HeatProcesses.Vaporation)
            {
                tc = InterpBoilingTemperature1() + 0.0;
            }
            else if (HeatProcess1 == HeatProcesses.Condensation)
            {
                tc = InterpBoilingTemperature1() - 0.0;
            }
            else
            {
                tc = MeanTemperature1();
            }

            double th;
            if (HeatProcess2 == HeatProcesses.Vaporation)
            {
                th = InterpBoilingTemperature2() + 0.0;
            }
            else if (HeatProcess2 == HeatProcesses.Condensation)
            {
                th = InterpBoilingTemperature2() - 0.0;
            }
            else
            {
                th = MeanTemperature2();
            }




            double deltastTs;
            // Orders the two temperatures so that tc ≤ th, giving the bisection an ascending
            // interval.
            if (tc > th)
            {
                double t = tc;
                tc = th;
                th = t;
            }

            // Bisects between the two stream temperatures for the single wall temperature at which
            // both film fluxes match, the root of a.
            tw0 = NumericalCalculations.BipartitioningMethod(tc, th, new NumericalCalculations.OneVariableFunction(this.a));

            tw0low = tc;
            tw0high = th;
            // An offset from the wall conductivity times the thickness splits the single guess
            // into two wall faces.
            deltastTs = WallMaterialHeatConductionCoefficient((tw0low + tw0high) / 2) * _recalcWallThickness;
            // The face toward the hotter stream gets the higher temperature: for example, with
            // stream 1 hotter, tw1 = tw0 + offset and tw2 = tw0 − offset.
            if (MeanTemperature1() > MeanTemperature2())
            {
                tw1 = (tw0 + deltastTs);
                tw2 = (tw0 - deltastTs);
            }
            else
            {
                tw1 = (tw0 - deltastTs);
                tw2 = (tw0 + deltastTs);
            }
        }

        protected void CalcDeltaT(double tw1, double tw2, out double deltaTw1, out double deltaTw2, out double deltaTw)
        {
            // Signs are chosen so the differences are positive when the wall lies between the
            // streams. Example: t = 80, T = 20, tw1 = 60 and tw2 = 55 give 20, 35 and 5.
            double t = MeanTemperature1();
            double T = MeanTemperature2();
            if (t > T)
            {
                deltaTw1 = t - tw1;
                deltaTw2 = tw2 - T;
                deltaTw = tw1 - tw2;
            }
            else
            {
                deltaTw1 = tw1 - t;
                deltaTw2 = T - tw2;
                deltaTw = tw2 - tw1;
            }
        }

        protected double a(double tw)
        {
            double res, deltaTw1, deltaTw2, deltaTw;
            // Both faces get the same temperature, so the wall drop is zero. The residual is
            // film-1 flux minus film-2 flux.
            CalcDeltaT(tw, tw, out deltaTw1, out deltaTw2, out deltaTw);
            double q1 = Alpha1(tw) * deltaTw1;
            double q2 = Alpha2(tw) * deltaTw2;
            res = q1 - q2;
            return res;
        }

        /// <summary>
        /// First Newton residual: film-1 flux minus film-2 flux, each evaluated at its own wall
        /// face.
        /// </summary>
        protected double a1(double tw1, double tw2)
        {
            double res, deltaTw1, deltaTw2, deltaTw;
            CalcDeltaT(tw1, tw2, out deltaTw1, out deltaTw2, out deltaTw);
            res = Alpha1(tw1) * deltaTw1 - Alpha2(tw2) * deltaTw2;
            return res;
        }

        /// <summary>
        /// Second Newton residual: film-2 flux minus conduction through the wall, λ/δ times the
        /// wall drop. It needs a nonzero _recalcWallThickness.
        /// </summary>
        protected double a2(double tw1, double tw2)
        {
            double res, deltaTw1, deltaTw2, deltaTw;
            CalcDeltaT(tw1, tw2, out deltaTw1, out deltaTw2, out deltaTw);
            res = Alpha2(tw2) * deltaTw2 - WallMaterialHeatConductionCoefficient((tw1 + tw2) / 2) / _recalcWallThickness * deltaTw;
            return res;
        }

        protected void FindWallTemperature(RichTextBox tb, LinesFormatter lineFormatter)
        {
            // The debug lines are written only when ShowDebugInfoFlag is set.
            bool showDebugInfo = Properties.Settings.Default.ShowDebugInfoFlag;
            InitWallTemperature(out _wallTemperature1, out _wallTemperature2);
            lineFormatter.AddVarValueLine(tb, "Нач. темп-ра стенки 1, гр.С:", _wallTemperature1, showDebugInfo);
            lineFormatter.AddVarValueLine(tb, "Нач. темп-ра стенки 2, гр.С:", _wallTemperature2, showDebugInfo);
            
            // Newton refines both wall temperatures in place so that a1 and a2 reach zero, meaning
            // film 1, the wall and film 2 all carry the same flux.
            NumericalCalculations.NewtonMethod2(ref _wallTemperature1, ref _wallTemperature2,
                new NumericalCalculations.TwoVariableFunction(a1),
                new NumericalCalculations.TwoVariableFunction(a2));
        }
        #endregion

        
        #region Вспомогательные методы

        /// <summary>
        /// Определение входных и конечных температур продуктов и расходов продукта в случае отстутствия смены их агрегатного состояния
        /// если задан материальный поток, то конечная температура определяется из теплового баланса и нагрузки по 
        /// другую сторону от материального потока. 
        /// </summary>
        protected void RecalcInputData()
        {
            // The inlets are copied first; each branch below then fills the outlets and flows,
            // either by copying the inputs or by solving the heat balance.
            _recalcInitialTemperature1 = _initialTemperature1;
            _recalcInitialTemperature2 = _initialTemperature2;
            // WallThickness is in millimetres, so dividing by 1000 gives metres; 2 mm becomes
            // 0.002.
            _recalcWallThickness = WallThickness / 1000;
            double deltaT, td, tc, heatFlow;
            // For coil and jacket, side 2 is the apparatus and side 1 the coil or jacket medium;
            // side 2 takes its final temperature as given.
            if (this.GetType().Name.Equals("InternalCoil") || this.GetType().Name.Equals("Jacket"))
            {
                if (this.GetType().Name.Equals("InternalCoil"))
                {
                    _recalcFinalTemperature2 = _finalTemperature2;
                    // With a known heat flow, the apparatus inlet is set equal to its final
                    // temperature, so its mean is that final value.
                    if (((InternalCoil)this).IsHeatFlowKnown)
                    {
                        _recalcInitialTemperature2 = _finalTemperature2;
                    }
                }
                else if (this.GetType().Name.Equals("Jacket"))
                {
                    _recalcFinalTemperature2 = _finalTemperature2;
                    if (((Jacket)this).IsHeatFlowKnown)
                    {
                        _recalcInitialTemperature2 = _finalTemperature2;
                    }
                }


                // The side-1 values are set first as given; a sensible outlet or a phase-change
                // boiling point is needed before MeanTemperature1 is used below.
                if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                {
                    _recalcFinalTemperature1 = _finalTemperature1;
                    _recalcMassFlow1 = _massFlow1;
                }
                else if ((HeatProcess1 == HeatProcesses.Condensation) || (HeatProcess1 == HeatProcesses.Vaporation))
                {
                    _recalcInitialTemperature1 = InterpBoilingTemperature1();
                    _recalcFinalTemperature1 = _recalcInitialTemperature1;
                    _recalcMassFlow1 = _massFlow1;
                }


                // With no side-1 flow, it is derived from the type's HeatFlow.
                if (MyUtils.IsNaNOrZero(_massFlow1))
                {
                    heatFlow = 0;
                    if (this.GetType().Name.Equals("InternalCoil"))
                    {
                        heatFlow = ((InternalCoil)this).HeatFlow();
                    }
                    else if (this.GetType().Name.Equals("Jacket"))
                    {
                        heatFlow = ((Jacket)this).HeatFlow();
                    }

                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                    {
                        
						_recalcFinalTemperature1 = _finalTemperature1;
						// Example: HeatFlow = 100000 W, c = 4000 and |Δt| = 25 give 1 kg/s.
						tc = MeanTemperature1();
						deltaT = System.Math.Abs(_recalcInitialTemperature1 - _recalcFinalTemperature1) * SpecificHeat1(tc);
						_recalcMassFlow1 = heatFlow / deltaT;
                        return;
                    }
                    else if ((HeatProcess1 == HeatProcesses.Vaporation) || (HeatProcess1 == HeatProcesses.Condensation))
                    {
                        _recalcInitialTemperature1 = InterpBoilingTemperature1();
                        _recalcFinalTemperature1 = _recalcInitialTemperature1;
						tc = MeanTemperature1();
						// A phase-changing side-1 flow is HeatFlow divided by the latent heat at
						// the boiling temperature.
						deltaT = SpecificHeatOfEvaporation1(tc);
						_recalcMassFlow1 = heatFlow / deltaT;
						return;
                    }
                }
                else
                {
                    // With a known flow the side-1 outlet is searched between its inlet and the
                    // side-2 temperature at the same end as that outlet: the side-2 outlet for
                    // forward flow, the side-2 inlet for counterflow.
                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                    {
                        _recalcMassFlow1 = _massFlow1;
                        tc = _recalcInitialTemperature1;
                        if (IsForwardFlow)
                        {
                            td = _recalcFinalTemperature2;
                        }
                        else
                        {
                            td = _recalcInitialTemperature2;
                        }
                        // The bisection leaves the last trial value in the field; assigning the
                        // returned root fixes the final value.
                        _recalcFinalTemperature1 = NumericalCalculations.BipartitioningMethod(tc, td,
                            new NumericalCalculations.OneVariableFunction(DefineT12));
                        return;
                    }
                    else if ((HeatProcess1 == HeatProcesses.Vaporation) || (HeatProcess1 == HeatProcesses.Condensation))
                    {
                        _recalcInitialTemperature1 = InterpBoilingTemperature1();
                        _recalcFinalTemperature1 = _recalcInitialTemperature1;
                        return;
                    }
                }

            }
            else if (IsProduct1)
            {
         
                 // The product side's values are taken from its inputs first, because HeatLoad1
                 // below reads them.
                 if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                {
                    _recalcFinalTemperature1 = _finalTemperature1;
                    _recalcMassFlow1 = _massFlow1;
                }
                else if ((HeatProcess1 == HeatProcesses.Condensation) || (HeatProcess1 == HeatProcesses.Vaporation))
                {
                    _recalcInitialTemperature1 = InterpBoilingTemperature1();
                    _recalcFinalTemperature1 = _recalcInitialTemperature1;
                    _recalcMassFlow1 = _massFlow1;
                }


                // Product 1 given and the other flow missing, or side 2 changing phase (its flow
                // is hidden then and always derived): the flow of side 2 is taken from the
                // product 1 load.
                if (MyUtils.IsNaNOrZero(_massFlow2) || (HeatProcess2 != HeatProcesses.NoAggregativeChange))
                {
                    // The balance assumes the carrier absorbs or gives up exactly the product
                    // load.
                    heatFlow = HeatLoad1();
                    if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                    {
						_recalcFinalTemperature2 = _finalTemperature2;
                        tc = MeanTemperature2();
						// Example: Q = 250800 W, c = 4180 and |Δt| = 20 give 3 kg/s for side 2.
						deltaT = System.Math.Abs(_recalcFinalTemperature2 - _recalcInitialTemperature2) * SpecificHeat2(tc);
                        _recalcMassFlow2 = heatFlow / deltaT;
                        return;
                    }
                    else if ((HeatProcess2 == HeatProcesses.Vaporation) || (HeatProcess2 == HeatProcesses.Condensation))
                    {
                        // A phase-changing carrier has both temperatures pinned to its boiling
                        // point, and its flow is Q divided by the latent heat.
                        _recalcInitialTemperature2 = InterpBoilingTemperature2();
                        _recalcFinalTemperature2 = _recalcInitialTemperature2;
                        tc = MeanTemperature2();
                        deltaT = SpecificHeatOfEvaporation2(tc);
                        _recalcMassFlow2 = heatFlow / deltaT;
                        return;
                    }   
                }
                else
                {
                    if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                    {
                        // The given flow is stored before the search because DefineT22 calls
                        // HeatLoad2, which reads _recalcMassFlow2.
                        _recalcMassFlow2 = _massFlow2;
                        tc = _recalcInitialTemperature2;
                        if (IsForwardFlow)
                        {
                            td = _recalcFinalTemperature1;
                        }
                        else
                        {
                            td = _recalcInitialTemperature1;
                        }

                        // The side-2 outlet is searched between its inlet and side 1's outlet
                        // (forward flow) or side 1's inlet (counterflow) until HeatLoad1 equals
                        // HeatLoad2.
                        _recalcFinalTemperature2 = NumericalCalculations.BipartitioningMethod(tc, td,
                        new NumericalCalculations.OneVariableFunction(DefineT22));
                        return;
                    }


                }
            }
            else
            {

                
                // Product on side 2: this mirrors the product-1 branch with the sides swapped.
                if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
                {
                    _recalcFinalTemperature2 = _finalTemperature2;
                    _recalcMassFlow2 = _massFlow2;
                }
                else if ((HeatProcess2 == HeatProcesses.Vaporation) || (HeatProcess2 == HeatProcesses.Condensation))
                {
                    _recalcInitialTemperature2 = InterpBoilingTemperature2();
                    _recalcFinalTemperature2 = _recalcInitialTemperature2;
                    _recalcMassFlow2 = _massFlow2;
                }


                // As for side 2 above, a side 1 changing phase always takes its flow from the load.
                if (MyUtils.IsNaNOrZero(_massFlow1) || (HeatProcess1 != HeatProcesses.NoAggregativeChange))
                {
                    // The side-1 flow or outlet is derived from the side-2 product load.
                    heatFlow = HeatLoad2();
                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                    {
						_recalcFinalTemperature1 = _finalTemperature1;
                        tc = MeanTemperature1();
						deltaT = System.Math.Abs(_recalcInitialTemperature1 - _recalcFinalTemperature1) * SpecificHeat1(tc);
                        _recalcMassFlow1 = heatFlow / deltaT;
                        return;
                    }
                    else if ((HeatProcess1 == HeatProcesses.Vaporation) || (HeatProcess1 == HeatProcesses.Condensation))
                    {
                        _recalcInitialTemperature1 = InterpBoilingTemperature1();
                        _recalcFinalTemperature1 = _recalcInitialTemperature1;
						tc = MeanTemperature1();
                        deltaT = SpecificHeatOfEvaporation1(tc);
                        _recalcMassFlow1 = heatFlow / deltaT;
                        return;
                    }
                }
                else
                {
                    if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
                    {
                        // Side-1 flow is known, so its outlet is found by bisection exactly as in
                        // the coil and jacket branch.
                        _recalcMassFlow1 = _massFlow1;
                        tc = _recalcInitialTemperature1;
                        if (IsForwardFlow)
                        {
                            td = _recalcFinalTemperature2;
                        }
                        else
                        {
                            td = _recalcInitialTemperature2;
                        }
                        _recalcFinalTemperature1 = NumericalCalculations.BipartitioningMethod(tc, td,
                                                                                    new NumericalCalculations.OneVariableFunction(DefineT12));
                        return;
                    }
                }
            }
        }

        #endregion
        #region Тестовые методы
        /// <summary>
        /// Opens a non-modal form holding a docked RichTextBox and runs Calculation into it, so the
        /// report can be inspected directly.
        /// </summary>
        public void TestCalc(LinesFormatter linesFormatter)
        {
            Form frm = new Form();
            RichTextBox rtb = new RichTextBox() { Multiline = true, Dock = DockStyle.Fill };
            frm.Controls.Add(rtb);
            frm.Size = new System.Drawing.Size(1000, 500);
            frm.Show();
            Calculation(rtb, linesFormatter);
        }

        #endregion

        /// <summary>
        /// Тип расчета теплообменника
        /// </summary>
        public CalculationTypes CalculationType
        {
            get
            {
                return _calculationType;
            }
            set
            {
                // The value is stored only for the types named here; for any other runtime type
                // the setter leaves the field unchanged. ShellAndTube also recomputes both
                // multi-calc flags.
                switch (this.GetType().Name)
                {
                    case "ShellAndTube":
                        _calculationType = value;
                        ShellAndTube shEx = (ShellAndTube)this;
                        this.Mix1.IsMultiCalc = shEx.UseTemperature && IsProduct1 && (HeatProcess1 != HeatProcesses.NoAggregativeChange);
                        this.Mix2.IsMultiCalc = shEx.UseTemperature && IsProduct2 && (HeatProcess2 != HeatProcesses.NoAggregativeChange);
                        break;
                    case "InternalCoil":
                        _calculationType = value;
                        break;
                    case "Jacket":
                        _calculationType = value;
                        break;
                    case "Plate":
                        // Plate and AnnularTube do not keep the approximate type; it is stored as
                        // СheckingСalculation, while other values pass through.
                        if (value == CalculationTypes.ApproximateСalculation)
                        {
                            _calculationType = CalculationTypes.СheckingСalculation;
                        }
                        else
                        {
                            _calculationType = value;
                        }

                        break;
                    case "AnnularTube":
                        if (value == CalculationTypes.ApproximateСalculation)
                        {
                            _calculationType = CalculationTypes.СheckingСalculation;
                        }
                        else
                        {
                            _calculationType = value;
                        }

                        break;

                }
            }
        }

        /// <summary>
        /// Ориентировочное значение коэффициента теплопередачи
        /// </summary>
        public double HeatTransferCoefficient
        {
            get
            {
                double k;
                // With the alternative unit, the stored value is divided by 1.163 and rounded to
                // three decimals, so a stored 116.3 reads back as 100.
                if (UseMiscUnit)
                {
                    k = 1.163;
                }
                else
                {
                    k = 1;
                }
                return System.Math.Round(_heatTransferCoefficient / k,3);
            }
            set
            {
                double k;
                if (UseMiscUnit)
                {
                    k = 1.163;
                }
                else
                {
                    k = 1;
                }
                // The given value is multiplied by 1.163 with the alternative unit, or by 1
                // otherwise, so the field always holds the base-unit value that
                // ApproximatedHeatTransferArea divides by.
                _heatTransferCoefficient = value * k;
            }
        }
    }
}
