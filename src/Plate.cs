/*
 * Models a plate heat exchanger on top of BasicHeatExchanger, adding channel geometry, plate count
 * and allowed pressure loss. Calculation validates the inputs and writes them to the RichTextBox.
 * It then derives, in a chain, channel counts, pack counts, flow velocities and Reynolds numbers,
 * and from those the heat transfer coefficients of a Re^0.73·Pr^0.43·(Pr/Prw)^0.25 correlation.
 * Finally it reports the required area corrected by a factor read from tabulated curves. The
 * diameter is stored in metres and the pressure loss 1e6 times the MPa property value, and the
 * public properties convert on each get and set. When CalculationType is
 * ByHeatTransferCoefficient, the base class does the whole calculation.
 */
using System;
using System.Windows.Forms;
using Props = HeatExchange.Properties.Settings;
using RBU = HeatExchange.RichTextBoxUtils;
using DocResource = HeatExchange.Properties.Resources;

namespace HeatExchange
{
	/// <summary>
	/// Класс для модели пластинчатого теплообменника
	/// </summary>
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(PropertyGridUtils.PropertySorter))]
	class Plate : BasicHeatExchanger
	{
		/// <summary>
		/// Эквивалентный диаметр каналов
		/// </summary>
		private double _equivalentDiameter;
		/// <summary>
		/// Площадь поперчного сечения каналов
		/// </summary>
		private double _flowArea;
		/// <summary>
		/// Число пластин
		/// </summary>
		private double _plateCount;
		/// <summary>
		/// Допустимые потери напора
		/// </summary>
		private double _pressureLoss;

		/// <summary>
		/// Heat transfer coefficient on side 1 for wall temperature tw1: alpha =
		/// 0.135·Re^0.73·Pr^0.43·(Pr/Prw)^0.25·lambda/d, with Pr and lambda at the mean temperature
		/// and Prw at tw1.
		/// </summary>
		public override double Alpha1(double tw1)
		{
			double a;
			double c;
			double Pr0;
			double Pr1;
			double lambdaByDiameter;
			double Re;
			double mean_temperature;

			mean_temperature = MeanTemperature1();
			Pr0 = Prandtl1(mean_temperature);
			Pr1 = Prandtl1(tw1);
			Re = Reynolds1();
			// lambda/d turns the criterion product below into a coefficient in W/(m2*K).
			// _equivalentDiameter is in metres, so a zero diameter yields infinity.
			lambdaByDiameter = HeatConductionCoefficient1(mean_temperature)/_equivalentDiameter;

			// Example: Re = 1000 gives 1000^0.73 ≈ 154.9, so a ≈ 20.9 before the property factors
			// are applied.
			a = 0.135 * Math.Pow(Re, 0.73);
			c = Math.Pow(Pr0, 0.43);
			// Wall correction factor: it equals 1 when the wall and bulk Prandtl numbers match; a
			// zero wall Prandtl number makes it infinite.
			double d = Math.Pow(Pr0 / Pr1, 0.25);

			a *= lambdaByDiameter * c * d;

			return a;
		}

		/// <summary>
		/// Same correlation and constants as Alpha1, applied to the side-2 properties, so a change
		/// to one should be mirrored in the other.
		/// </summary>
		public override double Alpha2(double tw2)
		{
			double a;
			double c;
			double Pr0;
			double Pr1;
			double lambdaByDiameter;
			double Re;
			double mean_temperature;

			mean_temperature = MeanTemperature2();

			Pr0 = Prandtl2(mean_temperature);
			Pr1 = Prandtl2(tw2);
			Re = Reynolds2();

			lambdaByDiameter = HeatConductionCoefficient2(mean_temperature)/_equivalentDiameter;

			a = 0.135 * Math.Pow(Re, 0.73);
			c = Math.Pow(Pr0, 0.43);
			double d = Math.Pow(Pr0 / Pr1, 0.25);

			a *= lambdaByDiameter * c * d;

			return a;
		}


		/// <summary>
		/// Проверка заполнения исходных данных
		/// </summary>
		/// <param name="tb">Рич текст бокс для вывода результата</param>
		/// <param name="linesFormatter">Объект, упрощающий добавление или форматирование строк в RichTextBox</param>
		/// <returns></returns>
		public override bool ValidateInputData(RichTextBox tb, RBU.LinesFormatter linesFormatter)
		{
			bool result = true;

			// Describes both circuits before any check, so the report shows which roles and phases
			// were assumed.
			linesFormatter.AddHeader2Line(tb, "Проверка исходных данных");

			linesFormatter.AddConcatStringLine(tb, "Вещество/смесь в первом контуре является ", this.IsProduct1 ? "продуктом" : "теплоносителем/хладагентом");
			// The liquid/gas line is written only when circuit 1 has no aggregate-state change.
			if (this.HeatProcess1 == HeatProcesses.NoAggregativeChange)
			{
				linesFormatter.AddVarValueLine(tb, "Находится в " + (this.IsLiquid1 ? "жидком" : "газообразном") + " состоянии");
			}

			linesFormatter.AddConcatStringLine(tb, "Вещество/смесь во втором контуре является ", this.IsProduct2 ? "продуктом" : "теплоносителем/хладагентом");
			if (this.HeatProcess2 == HeatProcesses.NoAggregativeChange)
			{
				linesFormatter.AddVarValueLine(tb, "Находится в " + (this.IsLiquid2 ? "жидком" : "газообразном") + " состоянии");
			}

			// общая базовая проверка
			result = base.ValidateInputData(tb, linesFormatter);
			// The substance check runs even after a base failure, so that every error is reported.
			result = ValidateSubstanceProperties(tb, linesFormatter) && result;

			// Plate geometry is needed only when coefficients are computed; with a given heat
			// transfer coefficient, only that value must be non-zero.
			if (this.CalculationType != CalculationTypes.ByHeatTransferCoefficient)
			{
				// проверка характеристик теплообменника
				linesFormatter.AddHeader3Line(tb, "Проверка характеристик теплообменника");

				// Conductivity is probed at 20 degrees; NaN or zero means no wall material data is
				// set.
				if (MyUtils.IsNaNOrZero(this.WallMaterialHeatConductionCoefficient(20)))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопроводности материала стенки");
					result = false;
				}

				if (MyUtils.IsNaNOrZero(this._wallThickness))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина пластин");
					result = false;
				}

				if (MyUtils.IsNaNOrZero(this._pressureLoss))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не заданы допустимые потери напора");
					result = false;
				}

				if (MyUtils.IsNaNOrZero(this._wallThickness))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задана толщина пластин");
					result = false;
				}
				
				if (MyUtils.IsNaNOrZero(this._equivalentDiameter))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задан эквивалентный диаметр каналов");
					result = false;
				}
				
				if (MyUtils.IsNaNOrZero(this._flowArea))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задана площадь поперчного сечения каналов");
					result = false;
				}

				if (MyUtils.IsNaNOrZero(this._plateCount))
				{
					linesFormatter.AddConcatStringLine(tb, errs, "Не задано число пластин");
					result = false;
				}

				// The summary line is written only on the geometry branch.
				linesFormatter.AddConcatStringLine(tb, "Проверка ", result ? "завершена успешно" : "завершена с ошибками");
			}
			else if (MyUtils.IsNaNOrZero(this.HeatTransferCoefficient))
			{
				linesFormatter.AddConcatStringLine(tb, errs, "Не задан коэффициент теплопередачи");
				result = false;
			}

			return result;
		}

		public override void Calculation(RichTextBox tb, RBU.LinesFormatter linesFormatter)
		{
			bool showDebugInfoFlag = Props.Default.ShowDebugInfoFlag;
			bool showReferenceDataFlag = Props.Default.ShowReferenceDataFlag;

			// In this mode the base class produces the entire report, and the output box is not
			// cleared here.
			if (this.CalculationType == CalculationTypes.ByHeatTransferCoefficient)
			{
				base.Calculation(tb,  linesFormatter);
				return;
			}

			tb.Clear();

			linesFormatter.AddHeader1Line(tb, "Расчет пластинчатого теплообменника");

			// On failure the validation messages stay in the box and nothing further is computed.
			if (!this.ValidateInputData(tb, linesFormatter)) return;
			linesFormatter.AddVarValueLine(tb, "Проверка исходных данных завершена");

			// пересчет исходных данных
			RecalcInputData();

			// вывод исходных данных
			linesFormatter.AddInputData(tb, this, showReferenceDataFlag);

			linesFormatter.AddHeader3Line(tb, "Параметры теплообменника");
			linesFormatter.AddVarValueLine(tb, "Материал перегородки:", this.WallMaterialSubstance.ToString());
			linesFormatter.AddVarValueLine(tb, "Толщина стенки, мм:", this.WallThickness);
			// The properties convert on read: MPa for pressure loss and mm for diameter.
			linesFormatter.AddVarValueLine(tb, "Допустимые потери напора, МПа", this.PressureLoss);
			linesFormatter.AddVarValueLine(tb, "Эквивалентный диаметр каналов, мм:", this.EquivalentDiameter);
			// FlowArea is kept in square metres, so multiplying by 1e6 shows it in square
			// millimetres.
			linesFormatter.AddVarValueLine(tb, "Площадь поперечного сечения каналов, кв.мм:", this.FlowArea * 1e6);
			linesFormatter.AddVarValueLine(tb, "Количество пластин, шт.:", this.PlateCount);
			
			// вывод результатов
			linesFormatter.AddHeader2Line(tb, "Расчет");

			linesFormatter.AddHeader3Line(tb, "Значения температур");
			linesFormatter.AddVarValueLine(tb, "Средняя температура в первом контуре, гр.С:", this.MeanTemperature1());
			linesFormatter.AddVarValueLine(tb, "Средняя температура во втором контуре, гр.С:", this.MeanTemperature2());
			linesFormatter.AddVarValueLine(tb, "Средняя разность температур, гр.С:", this.MeanTemperatureDifference());
			linesFormatter.AddVarValueLine(tb, "Разности темп-р на входе в теплообменник, гр.С:", this.InletTemperatureDifference(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Разности темп-р на выходе из теплообменника, гр.С:", this.OutletTemperatureDifference(), showDebugInfoFlag);

			// Each of these values is recomputed on every call; for example, FlowVelocity1
			// recalculates VolumeFlow1, PackCount1 and ChannelCount1.
			linesFormatter.AddVarValueLine(tb, "Число каналов для первого вещества/смеси, шт.:", this.ChannelCount1(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Число каналов для второго вещества/смеси, шт.:", this.ChannelCount2(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Объемный расход первого вещества/смеси, м.куб./с:", this.VolumeFlow1(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Объемный расход второго вещества/смеси, м.куб./с:", this.VolumeFlow2(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Число пакетов для первого вещества/смеси, шт.:", this.PackCount1(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Число пакетов для второго вещества/смеси, шт.:", this.PackCount2(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Скорость потока первого вещества/смеси, м./с:", this.FlowVelocity1(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Скорость потока второго вещества/смеси, м./с:", this.FlowVelocity2(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Число Рейнольдса для первого вещества/смеси, м./с:", this.Reynolds1(), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Число Рейнольдса для второго вещества/смеси, м./с:", this.Reynolds2(), showDebugInfoFlag);

			this.AddAlphaEquation(tb, linesFormatter);

			// The wall temperatures are read after this call, and the coefficients below are
			// evaluated at them.
			FindWallTemperature(tb, linesFormatter);

			linesFormatter.AddHeader3Line(tb, "Найденные температуры стенок");
			linesFormatter.AddVarValueLine(tb, "Температура стенки в первом контуре, гр.С:", this.WallTemperature1);
			linesFormatter.AddVarValueLine(tb, "Температура стенки во втором контуре, гр.С:", this.WallTemperature2);
			linesFormatter.AddVarValueLine(tb, "Первое уравнение системы:", this.a1(this._wallTemperature1, this._wallTemperature2), showDebugInfoFlag);
			linesFormatter.AddVarValueLine(tb, "Второе уравнение системы:", this.a2(this._wallTemperature1, this._wallTemperature2), showDebugInfoFlag);

			linesFormatter.AddHeader2Line(tb, "Результат расчета");
			// Conductivity is taken at the mean of the two wall temperatures; for example, walls
			// at 60 and 40 give 50.
			linesFormatter.AddHeatConductionCoefficient(tb, "Коэффициент теплопр-ти материала пластины", this.WallMaterialHeatConductionCoefficient((this.WallTemperature1 + this.WallTemperature2) / 2), this.UseMiscUnit);
			linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи в первом контуре", this.Alpha1(this.WallTemperature1), this.UseMiscUnit);
			linesFormatter.AddHeatTransferCoefficient(tb, "Коэфф-т теплоотдачи во втором контуре", this.Alpha2(this.WallTemperature2), this.UseMiscUnit);
			linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений в первом контуре", this.FoulingHeatResistance1(), this.UseMiscUnit);
			linesFormatter.AddFoulingHeatResistance(tb, "Сопр-е загрязнений во втором контуре", this.FoulingHeatResistance2(), this.UseMiscUnit);
			linesFormatter.AddHeatTransferCoefficient(tb, "Коэффициент теплопередачи", this.HeatTransferCoefficientCalculation(), this.UseMiscUnit);
			linesFormatter.AddHeatFlow(tb, "Тепловой поток по продукту", this.HeatLoadByProduct(), this.UseMiscUnit);
			linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена, м.кв.:", this.RequiredHeatTransferArea());
			linesFormatter.AddVarValueLine(tb, "Коррекция средней разности температур:", this.EpsilonDeltaT());
			// The correction factor lies in [0.5, 1], so the area can grow by up to twice; for
			// example, 10 m² with a factor of 0.8 gives 12.5 m².
			linesFormatter.AddVarValueLine(tb, "Требуемая поверхность теплообмена с учетом коррекции, м.кв.:", this.RequiredHeatTransferArea() / this.EpsilonDeltaT());

		}

		/// <summary>
		/// Поправка среднелогарифмического температурного напора для сложного пути движения теплоносителей
		/// </summary>
		/// <param name="P">Параметр</param>
		/// <param name="R">Параметр</param>
		/// <returns>Коррекция средней разности температур</returns>
		private double EpsilonDeltaT(double P, double R)
		{
			// One curve per tabulated R value; ParameterR[i] and turntable[i] share an index.
			const int count = 9;
			int i;

			// Level step for the interpolated curve: endpoints 1.0 and 0.5 plus 9 inner levels
			// from 0.95 down to 0.55 make esize = 11 points, and each tabulated curve has qsize =
			// 6 points.
			const double dQ = 0.05;
			const int qsize = 6;
			const int esize = 11;
			int j;

			double[] ParameterR = new double[count];
			// R values in ascending order. The search loop below relies on this ordering, and
			// turntable[i] must correspond to ParameterR[i].
			ParameterR[count - 1] = 4.0;
			ParameterR[count - 2] = 3.0;
			ParameterR[count - 3] = 2.0;
			ParameterR[count - 4] = 1.5;
			ParameterR[count - 5] = 1.0;
			ParameterR[count - 6] = 0.8;
			ParameterR[count - 7] = 0.6;
			ParameterR[count - 8] = 0.4;
			ParameterR[count - 9] = 0.2;

			// If no curve is selected, this 0 survives until the final clamp turns it into 0.5; a
			// NaN R, which fails every comparison, takes this path.
			double EpsilonDefault = 0;

			DataSeries[] turntable = new DataSeries[count];
			i = 0;
			while (i < count)
			{
				turntable[i] = new DataSeries();
				turntable[i].AllocateArrays(qsize);

				// Each curve's outside values are set to its end values, 1.0 and 0.5.
				turntable[i].BeforeFunctionValue = 1.0;
				turntable[i].AfterFunctionValue = 0.500;
				i++;
			}
			// Each SetData call stores (index, P, factor); the factor falls from 1 to 0.5 as P
			// grows, and curves for larger R end at smaller P (0.25 for R = 4, 0.99 for R = 0.2).
			turntable[8].SetData(0, 0.13, 1.000);
			turntable[8].SetData(1, 0.15, 0.990);
			turntable[8].SetData(2, 0.19, 0.950);
			turntable[8].SetData(3, 0.22, 0.900);
			turntable[8].SetData(4, 0.23, 0.850);
			turntable[8].SetData(5, 0.25, 0.500);

			turntable[7].SetData(0, 0.16, 1.000);
			turntable[7].SetData(1, 0.25, 0.950);
			turntable[7].SetData(2, 0.29, 0.850);
			turntable[7].SetData(3, 0.30, 0.800);
			turntable[7].SetData(4, 0.315, 0.650);
			turntable[7].SetData(5, 0.32, 0.500);

			turntable[6].SetData(0, 0.17, 1.000);
			turntable[6].SetData(1, 0.34, 0.950);
			turntable[6].SetData(2, 0.39, 0.900);
			turntable[6].SetData(3, 0.42, 0.850);
			turntable[6].SetData(4, 0.43, 0.800);
			turntable[6].SetData(5, 0.45, 0.500);

			turntable[5].SetData(0, 0.24, 1.000);
			turntable[5].SetData(1, 0.35, 0.975);
			turntable[5].SetData(2, 0.40, 0.955);
			turntable[5].SetData(3, 0.50, 0.860);
			turntable[5].SetData(4, 0.53, 0.770);
			turntable[5].SetData(5, 0.57, 0.500);

			turntable[4].SetData(0, 0.32, 1.000);
			turntable[4].SetData(1, 0.50, 0.960);
			turntable[4].SetData(2, 0.60, 0.900);
			turntable[4].SetData(3, 0.65, 0.840);
			turntable[4].SetData(4, 0.70, 0.710);
			turntable[4].SetData(5, 0.73, 0.500);

			turntable[3].SetData(0, 0.37, 1.000);
			turntable[3].SetData(1, 0.59, 0.950);
			turntable[3].SetData(2, 0.675, 0.900);
			turntable[3].SetData(3, 0.72, 0.850);
			turntable[3].SetData(4, 0.74, 0.800);
			turntable[3].SetData(5, 0.80, 0.500);

			turntable[2].SetData(0, 0.41, 1.000);
			turntable[2].SetData(1, 0.67, 0.950);
			turntable[2].SetData(2, 0.74, 0.900);
			turntable[2].SetData(3, 0.82, 0.800);
			turntable[2].SetData(4, 0.85, 0.690);
			turntable[2].SetData(5, 0.87, 0.500);

			turntable[1].SetData(0, 0.43, 1.000);
			turntable[1].SetData(1, 0.65, 0.975);
			turntable[1].SetData(2, 0.755, 0.950);
			turntable[1].SetData(3, 0.835, 0.900);
			turntable[1].SetData(4, 0.89, 0.800);
			turntable[1].SetData(5, 0.94, 0.500);

			turntable[0].SetData(0, 0.50, 1.000);
			turntable[0].SetData(1, 0.70, 0.980);
			turntable[0].SetData(2, 0.80, 0.945);
			turntable[0].SetData(3, 0.95, 0.870);
			turntable[0].SetData(4, 0.97, 0.800);
			turntable[0].SetData(5, 0.99, 0.500);

			i = 0;
			while (i < count)
			{
				// Spline tables must be built before InterpFunction is called on any curve.
				turntable[i].BuildSplineTable(true); // строим таблицу со сплайнами для линии i
				i++;
			}

			int P1, P2;
			double p1, p2, pt, pp, p;
			double level;
			double Epsilon;
			Epsilon = EpsilonDefault;
			double ep1, ep2;
			ep1 = 0.0;
			ep2 = 0.0;
			P1 = -1;
			P2 = -1;
			// The search sets P1 to the largest tabulated R that is ≤ R and P2 to the smallest
			// that is ≥ R. For example, R = 1.2 gives P1 = 4 (1.0) and P2 = 5 (1.5), and R = 1.0
			// gives P1 = P2 = 4.
			p1 = ParameterR[0];
			p2 = ParameterR[count - 1];
			i = 0;
			while (i < count)
			{
				if (p1 <= ParameterR[i] && ParameterR[i] <= R)
				{
					p1 = ParameterR[i];
					P1 = i;
				}
				if (p2 >= ParameterR[i] && ParameterR[i] >= R)
				{
					p2 = ParameterR[i];
					P2 = i;
				}
				i++;
			}
			if (P1 != -1 && P2 != -1)
			{
				// Between two curves, an 11-point curve is built whose P at each level is
				// interpolated linearly in R between the two curves' P values, then splined and
				// evaluated at P.
				if (P1 != P2)
				{
					DataSeries epsilon = new DataSeries();
					epsilon.AllocateArrays(esize);
					epsilon.BeforeFunctionValue = 1.0;
					epsilon.AfterFunctionValue = 0.500;
					pt = turntable[P1].GetDataX(0);
					pp = turntable[P2].GetDataX(0);
					// Example: for R = 1.2, the start points 0.32 (R = 1) and 0.24 (R = 1.5) give
					// p = 0.24 + 0.3·0.08/0.5 = 0.288.
					p = pp + (p2 - R) * (pt - pp) / (p2 - p1);
					epsilon.SetData(0, p, 1.0);
					pt = turntable[P1].GetDataX(turntable[P1].Size - 1);
					pp = turntable[P2].GetDataX(turntable[P2].Size - 1);
					p = pp + (p2 - R) * (pt - pp) / (p2 - p1);
					epsilon.SetData(esize - 1, p, 0.500);
					level = 1.0;
					j = 1;
					while (j < esize - 1)
					{
						level -= dQ;
						// P on each curve at the current level is found by bisection over [0, 2].
						pt = NumericalCalculations.BipartitioningMethod(0, 2, turntable[P1].InterpFunction, level);
						pp = NumericalCalculations.BipartitioningMethod(0, 2, turntable[P2].InterpFunction, level);
						p = pp + (p2 - R) * (pt - pp) / (p2 - p1);
						epsilon.SetData(j, p, level);
						j++;
					}
					epsilon.BuildSplineTable(true);
					Epsilon = epsilon.InterpFunction(P);
				}
				else
				{
					ep1 = turntable[P1].InterpFunction(P);
					Epsilon = ep1;
				}
			}
			else if (P1 == -1 && P2 != -1)
			{
				ep2 = turntable[P2].InterpFunction(P);
				Epsilon = ep2;
			}
			else if (P1 != -1 && P2 == -1)
			{
				ep1 = turntable[P1].InterpFunction(P);
				Epsilon = ep1;
			}

			// Clamps the result to [0.5, 1], the range covered by the tables.
			if (Epsilon < 0.5)
			{
				Epsilon = 0.5;
			}
			else if (Epsilon > 1.0)
			{
				Epsilon = 1.0;
			}
			return Epsilon;
		}

		/// <summary>
		/// Computes P = (t1out − t1in)/(t2in − t1in) and R = (t2in − t2out)/(t1out − t1in) from the
		/// recalculated temperatures, reusing R as a temporary. Example: t1 from 20 to 60 and t2
		/// from 90 to 70 give P = 40/70 ≈ 0.571 and R = 20/40 = 0.5.
		/// </summary>
		public double EpsilonDeltaT()
		{
			double result, P, R, t;

			t = _recalcFinalTemperature1 - _recalcInitialTemperature1;
			R = _recalcInitialTemperature2 - _recalcInitialTemperature1;
			P = t / R;
			R = t;
			t = _recalcInitialTemperature2 - _recalcFinalTemperature2;
			R = t / R;

			result = this.EpsilonDeltaT(P, R);

			return result;
		}

		/// <summary>
		/// Uses double division with no rounding: 20 plates give 11 and 10 channels, and an odd
		/// count gives fractional values.
		/// </summary>
		public double ChannelCount1()
		{
			return PlateCount / 2 + 1;
		}

		public double ChannelCount2()
		{
			return PlateCount / 2;
		}

		/// <summary>
		/// Packs n = ceil(0.01·(ΔP·N²·f²/V)^(1/3)), with ΔP in the stored scale and f in m².
		/// Example: a ratio of 8e6 has a cube root of 200, giving 2 packs. A zero flow makes the
		/// ratio infinite.
		/// </summary>
		public double PackCount1()
		{
			double result, top, bottom;

			top = _pressureLoss * PlateCount * PlateCount * FlowArea * FlowArea;
			bottom = VolumeFlow1();

			result = 0.01 * Math.Pow(top / bottom, 1.0 / 3.0);
			result = Math.Ceiling(result);

			return result;
		}

		public double PackCount2()
		{
			double result, top, bottom;

			top = _pressureLoss * PlateCount * PlateCount * FlowArea * FlowArea;
			bottom = VolumeFlow2();

			result = 0.01 * Math.Pow(top / bottom, 1.0 / 3.0);
			result = Math.Ceiling(result);

			return result;
		}

		/// <summary>
		/// Velocity w = V·packs/(f·channels). Example: V = 0.01 m³/s, 2 packs, f = 0.002 m² and 11
		/// channels give about 0.909 m/s.
		/// </summary>
		public double FlowVelocity1()
		{
			double result, top, bottom;

			top = VolumeFlow1() * PackCount1();
			bottom = FlowArea * ChannelCount1();
			result = top / bottom;

			return result;
		}

		public double FlowVelocity2()
		{
			double result, top, bottom;

			top = VolumeFlow2() * PackCount2();
			bottom = FlowArea * ChannelCount2();
			result = top / bottom;

			return result;
		}

		/// <summary>
		/// Re = w·rho·d/mu, with properties at the mean temperature and d in metres. Example: w =
		/// 0.5, rho = 1000, d = 0.008 and mu = 0.001 give Re = 4000.
		/// </summary>
		public double Reynolds1()
		{
			double result;
			double tm;

			tm = this.MeanTemperature1();

			result = FlowVelocity1() * Density1(tm) * _equivalentDiameter;
			result /= DynamicViscosity1(tm);

			return result;
		}

		public double Reynolds2()
		{
			double result;
			double tm;

			tm = this.MeanTemperature2();

			result = FlowVelocity2() * Density2(tm) * _equivalentDiameter;
			result /= DynamicViscosity2(tm);

			return result;
		}

		/// <summary>
		/// Writes the correlation description, both Reynolds numbers (recomputed here) and the
		/// formula image resource into the report.
		/// </summary>
		private void AddAlphaEquation(RichTextBox tb, RBU.LinesFormatter linesFormatter)
		{
			double re1 = this.Reynolds1();
			double re2 = this.Reynolds2();

			linesFormatter.AddHeader3Line(tb, "Формулы для расчета коэффициентов теплоотдачи");
			linesFormatter.AddVarValueLine(tb, "Коэффициент теплоотдачи для пространства первого и второго контура рассчитываются по формуле для случая вынужденного движения жидкости или газа в пластинчатом теплообменнике");
			linesFormatter.AddVarValueLine(tb, "Источник: Машины и аппараты химических производств. Примеры и задачи: Учеб. пособие для студентов вузов / И.В. Доманский и др. - Л: Машиностроение, 1982. - с.178");
			linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для первого контура:", re1);
			linesFormatter.AddVarValueLine(tb, "Критерий Рейнольдса для второго контура:", re2);

			System.Drawing.Image img = DocResource.PlateForcedMovement;
			linesFormatter.AddImage(tb, img);
		}

		#region Properties
		/// <summary>
		/// Эквивалентный диаметр каналов (мм)
		/// </summary>
		public double EquivalentDiameter
		{
			get
			{
				// Stored in metres and shown in mm; for example, setting 8 stores 0.008.
				return (_equivalentDiameter * 1000);
			}
			set
			{
				_equivalentDiameter = value / 1000;
			}
		}

		/// <summary>
		/// Площадь поперечного сечения каналов (м.кв.)
		/// </summary>
		public double FlowArea
		{
			get
			{
				// No unit conversion here, unlike the diameter and pressure-loss properties.
				return (_flowArea);
			}
			set
			{
				_flowArea = value;
			}
		}

		/// <summary>
		/// Число пластин
		/// </summary>
		public double PlateCount
		{
			get { return _plateCount; }
			set
			{
				_plateCount = value;
			}
		}

		/// <summary>
		/// Допустимые потери напора (МПа)
		/// </summary>
		public double PressureLoss
		{
			// Example: setting 0.1 MPa stores 100000.
			get { return _pressureLoss / 1e6; }
			set
			{
				_pressureLoss = value * 1e6;
			}
		}
		#endregion

		/// <summary>
		/// Defaults are a 1 mm wall, circuit 1 as product, IsForwardFlow false and no
		/// aggregate-state change. Geometry fields stay 0, so validation fails until they are set.
		/// </summary>
		public Plate()
		{
			_wallThickness = 0.001; //1 мм
			_isProduct1 = true;
			this.IsForwardFlow = false;
			this.HeatProcess1 = HeatProcesses.NoAggregativeChange;
			this.HeatProcess2 = HeatProcesses.NoAggregativeChange;
		}

		/// <summary>
		/// The base constructor copies the shared state, and only the four plate fields are copied
		/// here, so any new plate field must be added to this list.
		/// </summary>
		public Plate(Plate orgPlate) : base(orgPlate)
		{
			this._equivalentDiameter = orgPlate._equivalentDiameter;
			this._flowArea = orgPlate._flowArea;
			this._plateCount = orgPlate._plateCount;
			this._pressureLoss = orgPlate._pressureLoss;
		}
	}
}
