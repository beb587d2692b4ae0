/*
 * Works out the geometry, flow and heat-transfer figures for a pipe-in-pipe exchanger, with fluid
 * 1 in the inner pipe and fluid 2 in the annulus, and writes a step-by-step report into a
 * RichTextBox. Diameters are stored in meters and shown in millimeters. Calculation drives the
 * run: it validates, calls RecalcInputData, then derives flow areas, velocities, Reynolds numbers
 * and the regime-dependent Alpha1/Alpha2. With those it finds wall temperatures, the overall
 * coefficient, the required area and the required length. Annulus quantities use the equivalent
 * diameter wherever inner-pipe ones use the internal diameter. In the given-coefficient mode all
 * work goes to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HeatExchange
{
    /// <summary>
    /// Теплообменник типа "труба в трубе"
    /// </summary>
    /// <remarks>Внутренняя труба - проходное сечение product1, межтрубного - проходное сечение product2</remarks>
    [Serializable, TypeConverter(typeof(PropertyGridUtils.PropertySorter))]
    internal class AnnularTube : BasicHeatExchanger
    {
        #region Свойства теплообменника

        /// <summary>
        /// Inner pipe internal diameter in meters. The constructor sets it to NaN, and
        /// ValidateInputData reports it as missing until a value is set.
        /// </summary>
        private double _innerTubeInternalDiameter;
        /// <summary>
        /// Outer pipe internal diameter in meters, with the same NaN-until-set rule. Together with
        /// the inner pipe's outer diameter (inner diameter plus two walls) it bounds the annulus.
        /// </summary>
        private double _outerTubeInternalDiameter;

        /// <summary>
        /// Shows the stored meters as millimeters for editing and for the report. Setting 50 stores
        /// 0.05, and reading it back gives 50.
        /// </summary>
        public double OuterTubeInternalDiameter
        {
            get
            {
                return _outerTubeInternalDiameter * 1000;
            }
            set
            {
                _outerTubeInternalDiameter = value / 1000;
            }
        }

        /// <summary>
        /// Same millimeter-to-meter conversion as OuterTubeInternalDiameter; setting 25 stores
        /// 0.025.
        /// </summary>
        public double InnerTubeInternalDiameter
        {
            get
            {
                return _innerTubeInternalDiameter * 1000;
            }
            set
            {
                _innerTubeInternalDiameter = value / 1000;
            }
        }

        #endregion

        /// <summary>
        /// Проходное сечение межтрубного пространства
        /// </summary>
        /// <remarks>
        /// Пусть r/w - толщина стенки;
        /// R - радиус наружной трубы R=r+w;
        /// r - радиус внутренней трубы;
        /// S = pi*R^2-pi*r^2
        /// </remarks>
        public double OuterTubeFlowArea()
        {
            double Res;

            // Outer bore area minus the area covered by the inner pipe's outside diameter d + 2w.
            // For D=0.05, d=0.025, w=0.002 this is 0.0019635 − 0.0006605 ≈ 0.001303 m².
            double S1 = Math.PI * Math.Pow(_outerTubeInternalDiameter, 2) / 4;
            double S2 = Math.PI * Math.Pow(_innerTubeInternalDiameter + 2 * _wallThickness, 2) / 4;
            Res = S1 - S2;
            return Res;
        }

        /// <summary>
        /// Эквивалентный диаметр межтрубного пространства
        /// </summary>
        /// <remarks>
        /// dэ = 4S/П = D - (d + 2w); для D=0.05, d=0.025 и w=0.002 м dэ=0.021 м
        /// </remarks>
        public double OuterTubeEquivalentDiameter()
        {
            // This value is the length scale used by Reynolds2, Grashof2 and Alpha2, so all
            // annulus criteria share it.
            return _outerTubeInternalDiameter - (_innerTubeInternalDiameter + 2 * _wallThickness);
        }
        
        /// <summary>
        /// Проходное сечение внутренней трубы
        /// </summary>
        /// <remarks>
        /// S=pi*R^2
        /// </remarks>
        public double InnerTubeFlowArea()
        {
            // For d = 0.025 m this gives about 0.000491 m², the area used by
            // InnerTubeFlowVelocity.
            double S1 = Math.PI * Math.Pow(_innerTubeInternalDiameter, 2) / 4;
            return S1;
        }

        /// <summary>
        /// Reports each fluid's role and, when it does not change phase, its state, then combines
        /// the base and substance checks with this class's own checks. It returns false if any
        /// check fails.
        /// </summary>
        public override bool ValidateInputData(RichTextBox tb, RichTextBoxUtils.LinesFormatter linesFormatter)
        {
            bool Res;

            Res = true;
            linesFormatter.AddHeader2Line(tb, "Проверка исходных данных");
            linesFormatter.AddConcatStringLine(tb,
                "Вещество/смесь во внутренней трубе является ", IsProduct1 ? "продуктом" : "теплоносителем/хладагентом");
            if (HeatProcess1 == HeatProcesses.NoAggregativeChange)
            {
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid1 ? "жидком" : "газообразном") + " состоянии");
            }
            linesFormatter.AddConcatStringLine(tb,
                "Вещество/смесь во внешней трубе является ", IsProduct2 ? "продуктом" : "теплоносителем/хладагентом");
            if (HeatProcess2 == HeatProcesses.NoAggregativeChange)
            {
                linesFormatter.AddVarValueLine(tb, "Находится в " + (IsLiquid2 ? "жидком" : "газообразном") + " состоянии");
            }

            // ValidateSubstanceProperties sits left of && so it runs and writes its messages even
            // when the base check already failed.
            Res = base.ValidateInputData(tb, linesFormatter);
            Res = ValidateSubstanceProperties(tb, linesFormatter) && Res;

            // Geometry and wall conductivity are needed only when the coefficient is computed.
            // Each failed check writes a line and clears Res without returning, so every missing
            // value is listed in one pass.
            if (CalculationType != CalculationTypes.ByHeatTransferCoefficient)
            {
                linesFormatter.AddHeader3Line(tb, "Проверка характеристик теплообменника");
                // Conductivity is probed here at 20. Calculation later passes the mean wall
                // temperature to the same method.
                if (MyUtils.IsNaNOrZero(WallMaterialHeatConductionCoefficient(20)))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопроводности материала стенки");
                    Res = false;
                }
                if (MyUtils.IsNaNOrZero(_innerTubeInternalDiameter))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан внутренний диаметр внутренней трубы");
                    Res = false;
                }
                if (MyUtils.IsNaNOrZero(_outerTubeInternalDiameter))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан внутренний диаметр внешней трубы");
                    Res = false;
                }
                if (MyUtils.IsNaNOrZero(_wallThickness))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина стенки");
                    Res = false;
                }
                linesFormatter.AddConcatStringLine(tb, "Проверка ", Res ? "завершена успешно" : "завершена с ошибками");
            }
            else
            {
                // In given-coefficient mode the only value this class requires is
                // HeatTransferCoefficient.
                if (MyUtils.IsNaNOrZero(HeatTransferCoefficient))
                {
                    linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопередачи");
                    Res = false;
                }
            }
            return Res;
        }

        /// <summary>
        /// Writes the full report in a fixed order: validation, input data, geometry, temperatures,
        /// flow figures, regime formulas, wall temperatures and results. Later lines depend on
        /// state set by earlier steps.
        /// </summary>
        public override void Calculation(RichTextBox tb, RichTextBoxUtils.LinesFormatter linesFormatter)
        {
            bool ShowDebugInfoFlag = Properties.Settings.Default.ShowDebugInfoFlag;
            bool ShowReferenceDataFlag = Properties.Settings.Default.ShowReferenceDataFlag;

            // This branch hands everything to the base class and returns before tb.Clear, so this
            // class writes no output for that mode.
            if (CalculationType == CalculationTypes.ByHeatTransferCoefficient)
            {
                base.Calculation(tb, linesFormatter);
                return;
            }

            tb.Clear();
            linesFormatter.AddHeader1Line(tb, "Расчет теплообменника типа \"Труба в трубе\"");

            // On failure the method stops here, and tb keeps the header plus the validation
            // messages.
            if (!ValidateInputData(tb, linesFormatter))
            {
                return;
            }
            linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

            // Must run before anything that reads _recalcMassFlow1/2, which includes the
            // velocities, Reynolds numbers, AddAlphaEquation and both Alpha methods.
            RecalcInputData();
            linesFormatter.AddInputData(tb, this, ShowReferenceDataFlag);

            linesFormatter.AddHeader3Line(tb, "Параметры теплообменника");
            linesFormatter.AddVarValueLine(tb, "Схема движения потоков:", IsForwardFlow ? "Прямоточная" : "Противоточная");
            linesFormatter.AddVarValueLine(tb, "Материал внутренней трубы:", WallMaterialSubstance.ToString());
            linesFormatter.AddVarValueLine(tb, "Толщина стенки внутр. трубы, мм:", WallThickness);
            linesFormatter.AddVarValueLine(tb, "Внутр. диаметр внутр. трубы, мм:", InnerTubeInternalDiameter);
            linesFormatter.AddVarValueLine(tb, "Внутр. диаметр внешней трубы, мм:", OuterTubeInternalDiameter);

            linesFormatter.AddHeader2Line(tb, "Расчет");
            linesFormatter.AddHeader3Line(tb, "Значения температур");
            linesFormatter.AddVarValueLine(tb, "Средняя температура во внутренней трубе, гр.С:", MeanTemperature1());
            linesFormatter.AddVarValueLine(tb, "Средняя температура во внешней трубе, гр.С:", MeanTemperature2());
            linesFormatter.AddVarValueLine(tb, "Разности темп-р на входе в теплообменник, гр.С:", InletTemperatureDifference(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Разности темп-р на выходе из теплообменника, гр.С:", OutletTemperatureDifference(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", MeanTemperatureDifference());
            linesFormatter.AddVarValueLine(tb, "Площадь проходн. сечения внутр. трубы, м.кв.:", InnerTubeFlowArea(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Площадь проходн. сечения внешн. трубы, м.кв.:", OuterTubeFlowArea(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Объемный расход во внутренней трубе, м.куб./с:", VolumeFlow1(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Объемный расход во внешней трубе, м.куб./с:", VolumeFlow2(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Скорость течения по внутр. трубе, м/с:", InnerTubeFlowVelocity(), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Скорость течения по внешн. трубе, м/с:", OuterTubeFlowVelocity(), ShowDebugInfoFlag);
            // Only prints the chosen regime and formula image. It computes Reynolds numbers
            // itself, so it relies on the recalculated flows above.
            AddAlphaEquation(tb, linesFormatter);
            // Wall temperatures must be found before the result lines below, which pass
            // WallTemperature1/2 into the Alpha and conductivity calculations.
            FindWallTemperature(tb, linesFormatter);
            linesFormatter.AddHeader3Line(tb, "Найденные температуры стенок");
            linesFormatter.AddVarValueLine(tb, "Температура стенки во внутренней трубе, гр.С:", WallTemperature1);
            linesFormatter.AddVarValueLine(tb, "Температура стенки во внешней трубе, гр.С:", WallTemperature2);
            linesFormatter.AddVarValueLine(tb, "Первое уравнение системы:", a1(_wallTemperature1, _wallTemperature2), ShowDebugInfoFlag);
            linesFormatter.AddVarValueLine(tb, "Второе уравнение системы:", a2(_wallTemperature1, _wallTemperature2), ShowDebugInfoFlag);

            linesFormatter.AddHeader2Line(tb, "Результат расчета");

            // The wall conductivity is taken at the average of the two wall temperatures found by
            // FindWallTemperature.
            linesFormatter.AddHeatConductionCoefficient(tb, "Коэффициент теплопр-ти материала трубы", WallMaterialHeatConductionCoefficient((WallTemperature1 + WallTemperature2) / 2), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи во внутр. трубе", Alpha1(WallTemperature1), UseMiscUnit);
            linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи во внешн. трубе", Alpha2(WallTemperature2), UseMiscUnit);
            linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений во внутренней трубе", FoulingHeatResistance1(), UseMiscUnit);
            linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений во внешней трубе", FoulingHeatResistance2(), UseMiscUnit);

            linesFormatter.AddHeatTransferCoefficient(tb, "Коэффициент теплопередачи", HeatTransferCoefficientCalculation(), UseMiscUnit);
            linesFormatter.AddHeatFlow(tb, "Тепловой поток по продукту", HeatLoadByProduct(), UseMiscUnit);
            linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", RequiredHeatTransferArea());
            // Length follows from area divided by the perimeter of the inner pipe wall's mid-line,
            // see RequiredApparatsLength.
            linesFormatter.AddVarValueLine(tb, "Требуемая длина теплообменика, м:", RequiredApparatsLength());
        }

        /// <summary>
        /// Скорость течения по внутренней трубе
        /// </summary>
        public double InnerTubeFlowVelocity()
        {
            // Mass flow over area over density at the mean temperature. Example: 0.5 kg/s through
            // 0.000491 m² at 1000 kg/m³ gives about 1.02 m/s.
            return _recalcMassFlow1 / InnerTubeFlowArea() / Density1(MeanTemperature1());
        }

        /// <summary>
        /// Скорость течения по межтрубному пространству
        /// </summary>
        public double OuterTubeFlowVelocity()
        {
            // Same as InnerTubeFlowVelocity, but uses fluid 2's recalculated flow, the annulus
            // flow area and density 2.
            return _recalcMassFlow2 / OuterTubeFlowArea() / Density2(MeanTemperature2());
        }
        
        /// <summary>
        /// Критерий Рейнольдса для внутренней трубы
        /// </summary>
        public double Reynolds1()
        {
            double Res;
            double t;

            t = MeanTemperature1();
            // w·ρ·d/μ with all properties at the mean temperature. Example: 1.02 m/s, 1000 kg/m³,
            // d = 0.025 m and μ = 0.001 Pa·s give about 25500, which falls in the turbulent branch
            // of Alpha1.
            Res = InnerTubeFlowVelocity() * Density1(t) * _innerTubeInternalDiameter / DynamicViscosity1(t);
            return Res;
        }
        
        /// <summary>
        /// Критерий Рейнольдса для внешней трубы
        /// </summary>
        public double Reynolds2()
        {
            double Res;
            double t;

            t = MeanTemperature2();
            // The length scale here is the annulus equivalent diameter.
            Res = OuterTubeFlowVelocity()*Density2(t) * OuterTubeEquivalentDiameter() / DynamicViscosity2(t);
            return Res;
        }

        public double Grashof1(double t, double tw)
        {
            double res;

            // Passes the inner diameter and fluid-1 properties taken at t, together with t and tw,
            // to the base Grashof. Alpha1 calls it only in its laminar branch.
            res = Grashof(t, tw, _innerTubeInternalDiameter, Density1(t), DynamicViscosity1(t),
                          CoefficientOfCubicalExpansion1(t));
            return res;
        }

        public double Grashof2(double t, double tw)
        {
            double res;

            // Uses the annulus equivalent diameter, matching Reynolds2, with fluid-2 properties at
            // t.
            res = Grashof(t, tw, OuterTubeEquivalentDiameter(), Density2(t), DynamicViscosity2(t),
                          CoefficientOfCubicalExpansion2(t));
            return res;
        }

        /// <summary>
        /// Расчет коэффициента теплоотдачи
        /// </summary>
        /// <param name="tw1">Температура стенки внутренней трубы</param>
        /// <remarks>
        /// источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с. 128,129
        /// </remarks>
        public override double Alpha1(double tw1)
        {
            double Res;
            double _Re;
            double _Pr, _Prw;
            double _Gr;
            double _L;
            double _A;
            double PrRatio, PrChem;

            // Reynolds number and conductivity use the mean temperature. The wall temperature tw1
            // enters only through Prw and, in the laminar branch, through Grashof, so this is
            // where the wall-temperature search affects the coefficient.
            _Re = Reynolds1();
            _Pr = Prandtl1(MeanTemperature1());
            _Prw = Prandtl1(tw1);
            _L = _innerTubeInternalDiameter;
            // λ/L turns the Nusselt number built below into a heat transfer coefficient.
            _A = HeatConductionCoefficient1(MeanTemperature1())/_L;  
            PrChem = Math.Pow(_Pr, 0.43);
            PrRatio = Math.Pow(_Pr / _Prw, 0.25);
            // Re of 10000 and above takes the turbulent correlation, 2300 up to 10000 the
            // transitional one, and anything lower the laminar one. A value of exactly 10000 lands
            // in the first branch.
            if (_Re >= 10000)
            {
                Res = 0.021 * Math.Pow(_Re, 0.8);
            }
            else if (_Re >= 2300 && _Re <= 10000)
            {
                Res = 0.0015*Math.Pow(_Re, 1.09);
            }
            else
            {
                // Only the laminar correlation includes free convection, through Gr^0.1.
                Res = 0.17*Math.Pow(_Re, 0.33);
                _Gr = Grashof1(MeanTemperature1(), tw1);
                Res *= Math.Pow(_Gr, 0.1);
            }
            // Example: Re=25500, Pr=7, Prw=5, λ=0.6, L=0.025 gives Nu ≈ 0.021·3350·2.31·1.088 ≈
            // 177. Then α ≈ 177·24 ≈ 4240 W/(m²·K).
            Res *= _A * PrChem * PrRatio;
            return Res;
        }

        /// <summary>
        /// Расчет коэффициента теплоотдачи
        /// </summary>
        /// <param name="tw2">Температура стенки межтрубного пространства</param>
        /// <remarks>
        /// источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с. 128,129
        /// </remarks>
        public override double Alpha2(double tw2)
        {
            double Res;
            double _Re;
            double _Pr, _Prw;
            double _Gr;
            double _L;
            double _A;
            double PrRatio, PrChem;

            // Reynolds2 already uses the equivalent diameter, so the regime choice below reflects
            // the annulus and not the inner pipe.
            _Re = Reynolds2();
            _Pr = Prandtl2(MeanTemperature2());
            _Prw = Prandtl2(tw2);
            _L = OuterTubeEquivalentDiameter();
            // Same scheme as Alpha1, applied to the annulus fluid with its equivalent diameter as
            // length.
            _A = HeatConductionCoefficient2(MeanTemperature2())/_L;

            PrChem = Math.Pow(_Pr, 0.43);
            PrRatio = Math.Pow(_Pr / _Prw, 0.25);
            if (_Re >= 10000)
            {
                Res = 0.021 * Math.Pow(_Re, 0.8);
            }
            else if (_Re >= 2300 && _Re <= 10000)
            {
                Res = 0.0015 * Math.Pow(_Re, 1.09);
            }
            else
            {
                Res = 0.17 * Math.Pow(_Re, 0.33);
                _Gr = Grashof2(MeanTemperature2(), tw2);
                Res *= Math.Pow(_Gr, 0.1);
            }
            Res *= _A * PrChem * PrRatio;
            return Res;
        }
        
        /// <summary>
        /// Необходимая длина теплообменного аппарата 
        /// </summary>
        public double RequiredApparatsLength()
        {
            // Divides the required area by π(d + w), the perimeter at the mid-thickness of the
            // inner pipe wall. For d=0.025 and w=0.002 that is 0.0848 m per meter, so 1 m² needs
            // about 11.8 m.
            return RequiredHeatTransferArea()/(Math.PI*(_innerTubeInternalDiameter+_wallThickness));
        }

        /// <summary>
        /// Default state: zero recalculated flows, fluid 1 marked as the product, no phase change
        /// on either side, and diameters left unset.
        /// </summary>
        public AnnularTube()
        {
            //типовые значения свойств
            _recalcMassFlow1 = 0;
            _recalcMassFlow2 = 0;

            _isProduct1 = true;

            // NaN marks the diameters as not entered. ValidateInputData catches this through
            // IsNaNOrZero.
            _innerTubeInternalDiameter = Double.NaN;
            _outerTubeInternalDiameter = Double.NaN;
            HeatProcess1 = HeatProcesses.NoAggregativeChange;
            HeatProcess2 = HeatProcesses.NoAggregativeChange;
        }
        
        /// <summary>
        /// The two diameters are the only fields this class declares, so they are copied here after
        /// the base copy runs.
        /// </summary>
        public AnnularTube(AnnularTube orgAnnularTube):base(orgAnnularTube)
        {
            this._innerTubeInternalDiameter = orgAnnularTube._innerTubeInternalDiameter;
            this._outerTubeInternalDiameter = orgAnnularTube._outerTubeInternalDiameter;
        }

        /// <summary>
        /// Writes the formula source, the Reynolds number, the regime name and an image for each
        /// side. The result is text only and does not feed into any numbers.
        /// </summary>
        private void AddAlphaEquation(RichTextBox tb, RichTextBoxUtils.LinesFormatter linesFormatter)
        {
            double _Re;

            _Re = Reynolds1();

            linesFormatter.AddHeader3Line(tb, "Формулы для расчета коэффициентов теплоотдачи");
            linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства внутренней трубы рассчитывается по формуле для случая вынужденного движения жидкости или газа по трубам и каналам");
            linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с. 128,129");
            linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для внутренней трубы:", _Re);
            System.Drawing.Image tubeEq;
            // The regime is chosen with strict comparisons: above 10000 shows image A, above 2300
            // up to 10000 image B, and 2300 or less image C.
            if (_Re > 10000)
            {
                linesFormatter.AddVarValueLine(tb, "Турбулентный режим (Re>10000)");
                tubeEq = Properties.Resources.ForcedMovementA;
            }
            else if (_Re > 2300 && _Re <= 10000)
            {
                linesFormatter.AddVarValueLine(tb, "Переходный режим (2300<Re<10000)");
                tubeEq = Properties.Resources.ForcedMovementB;
            }
            else
            {
                linesFormatter.AddVarValueLine(tb, "Ламинарный режим (Re<2300)");
                tubeEq = Properties.Resources.ForcedMovementC;
            }
            linesFormatter.AddImage(tb, tubeEq);

            // Repeats the same selection for the annulus, using Reynolds2.
            _Re = Reynolds2();

            linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства внешней трубы рассчитывается по формуле для случая вынужденного движения жидкости или газа по трубам и каналам");
            linesFormatter.AddVarValueLine(tb, "Источник: Методы расчетов процессов и аппаратов химической технологии (примеры и задачи): Учеб. пособие для вузов/ П.Г. Романков и др. - СПб: Химия, 1993.  с. 128,129");
            linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для внешней трубы:", _Re);
            if (_Re > 10000)
            {
                linesFormatter.AddVarValueLine(tb, "Турбулентный режим (Re>10000)");
                tubeEq = Properties.Resources.ForcedMovementA;
            }
            else if (_Re > 2300 && _Re <= 10000)
            {
                linesFormatter.AddVarValueLine(tb, "Переходный режим (2300<Re<10000)");
                tubeEq = Properties.Resources.ForcedMovementB;
            }
            else
            {
                linesFormatter.AddVarValueLine(tb, "Ламинарный режим (Re<2300)");
                tubeEq = Properties.Resources.ForcedMovementC;
            }
            linesFormatter.AddImage(tb, tubeEq);
        }
    }
}
