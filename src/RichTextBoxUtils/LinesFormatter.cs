using System;
using System.Drawing;
using System.Windows.Forms;

namespace HeatExchange.RichTextBoxUtils
{
    /// <summary>
    /// Форматирование строк в окне RichTextBox
    /// </summary>
    public class LinesFormatter
    {
        /// <summary>
        /// Шрифт заголовка первого уровня
        /// </summary>
        public Font Header1Font;
        /// <summary>
        /// Шрифт заголовка второго уровня
        /// </summary>
        public Font Header2Font;
        /// <summary>
        /// Шрифт заголовка третьего уровня
        /// </summary>
        public Font Header3Font;
        /// <summary>
        /// Шрифт текста
        /// </summary>
        public Font TextFont;

        /// <summary>
        /// Пересчетный коэффициент для тепловой мощности из ватт в килокалории в час
        /// </summary>
        const double WattToKilocalorie = 1.163;  // Вт to ккал/ч
        /// <summary>
        /// Пересчетный коэффициент для удельной теплоёмкости из Дж/(кг*К)
        /// в ккал/(кг*К)
        /// </summary>
        const double JouleToKilocalorie = 4186.8;  // Дж/(кг*К) to ккал/(кг*К)
        /// <summary>
        /// Пересчетный коэффициент для вязкости  из Па*с в сП
        /// </summary>
        const double PascTosP = 0.001;  // Па*с to сП

        /// <summary>
        /// Привязка дополнительных позиций табулятора к тексту
        /// Значение равно 550 twips отступа текста слева.
        /// </summary>
        private static int[] tabs = { 550 };

        /// <summary>
        /// Конструктор класса LinesFormatter
        /// для форматирования строк в окне RichTextBox
        /// </summary>
        public LinesFormatter()
        {
            // шрифты
            Header1Font = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
            // All four fonts are created once per formatter and shared by every line it writes;
            // Header3Font and TextFont differ only in style at 12 pt.
            Header2Font = new Font("Microsoft Sans Serif", 13, FontStyle.Bold | FontStyle.Italic);
            Header3Font = new Font("Microsoft Sans Serif", 12, FontStyle.Italic);
            TextFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);
        }

        /// <summary>
        /// Форматировать заголовок первого уровня
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен форматируемый заголовок</param>
        /// <param name="header">Текст заголовка первого уровня</param>
        public void AddHeader1Line(RichTextBox tb, string header)
        {
            // форматировать заголовок первого уровня можно только в том
            // случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и выравнивание
                Font savedFont = tb.SelectionFont;
                // Font and alignment are captured before the header so text inserted afterwards
                // keeps whatever formatting the caret had, not the centered header style.
                HorizontalAlignment savedAlignment = tb.SelectionAlignment;

                // установить Header1Font шрифт и horizontal выравнивание по центру
                tb.SelectionFont = Header1Font;
                // Centering applies to the whole paragraph holding the caret, so the header must
                // end with a newline to keep the centering from spilling into the next line.
                tb.SelectionAlignment = HorizontalAlignment.Center;

                // копируем весь заголовок с управляющим символом
                // перехода на новую строку
                string strHeader = header + Environment.NewLine;

                // добавить заголовок первого уровня
                tb.SelectedText = strHeader;

                // восстановить сохраненные шрифт и выравнивание
                tb.SelectionFont = savedFont;
                // Restoring after insertion means the next paragraph starts with the saved
                // alignment; skipping this would center all following report lines.
                tb.SelectionAlignment = savedAlignment;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать заголовок второго уровня
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен форматируемый заголовок</param>
        /// <param name="header">Форматируемый текст заголовка второго уровня</param>
        public void AddHeader2Line(RichTextBox tb, string header)
        {
            // форматировать заголовок второго уровня можно только в том
            // случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и выравнивание
                Font savedFont = tb.SelectionFont;
                // Same save-and-restore pattern as the first-level header; only the font and the
                // left alignment differ.
                HorizontalAlignment savedAlignment = tb.SelectionAlignment;

                // установить Header2Font шрифт и horizontal выравнивание по левому краю
                tb.SelectionFont = Header2Font;
                // Explicit left alignment overrides any centering left over from a preceding
                // first-level header.
                tb.SelectionAlignment = HorizontalAlignment.Left;

                // копируем весь заголовок с управляющим символом
                // перехода на новую строку
                string strHeader = header + Environment.NewLine;

                // добавить заголовок второго уровня
                tb.SelectedText = strHeader;

                // восстановить сохраненные шрифт и выравнивание
                tb.SelectionFont = savedFont;
                // Restoring the saved alignment here returns the caret to its prior formatting for
                // the next insertion.
                tb.SelectionAlignment = savedAlignment;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать коэффициент теплопередачи
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в Вт/(м.кв.*К)</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddHeatTransferCoefficient(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op; the unit conversion is skipped as well.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // The kcal/h conversion divides by 1.163 W per kcal/h, e.g. 1163 W/(m2*K)
                    // becomes 1000 kcal/(h*m2*degC).
                    value = varvalue / WattToKilocalorie;
                    strName = varname + ", ккал/(ч.*м.кв.*гр.C):";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", Вт/(м.кв.*К):";
                }
                // The double overload picks decimals from the converted magnitude, so the same
                // quantity may print with different precision in each unit system.
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать коэффициент теплопроводности
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в Вт/(м*К)</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddHeatConductionCoefficient(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // Same 1.163 divisor as heat transfer: 58.15 W/(m*K) shows as 50
                    // kcal/(h*m*degC).
                    value = varvalue / WattToKilocalorie;
                    strName = varname + ", ккал/(ч.*м*гр.C):";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", Вт/(м*К):";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать удельную теплоёмкость
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в Дж/(кг*К)</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddSpecificHeat(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // Divides by 4186.8 J per kcal, so 4186.8 J/(kg*K) (roughly water) prints as 1
                    // kcal/(kg*degC).
                    value = varvalue / JouleToKilocalorie;
                    strName = varname + ", ккал/(кг*гр.С):";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", Дж/(кг*К):";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать динамическую вязкость
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в Па*с</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddDynamicViscosity(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // Dividing by 0.001 multiplies by 1000: 0.00032 Pa*s becomes 0.32 cP.
                    value = varvalue / PascTosP;
                    strName = varname + ", сП:";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", Па*с:";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать удельную теплоту парообразования
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в Дж/кг</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddSpecificHeatOfEvaporation(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // Reuses the 4186.8 J/kcal factor: 2 093 400 J/kg prints as 500 kcal/kg.
                    value = varvalue / JouleToKilocalorie;
                    strName = varname + ", ккал/кг:";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", Дж/кг:";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать коэффициент объемного расширения
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в 1/K</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddCoefficientOfCubicalExpansion(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // значение не пересчитывается, меняется только размерность
                if (UseMiscUnitsFlag)
                {
                    // Both branches keep the number; a one-kelvin step equals a one-degree-Celsius
                    // step, so only the unit label changes.
                    value = varvalue;
                    strName = varname + ", 1/гр.С:";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", 1/K:";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать тепловой поток
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в Вт</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddHeatFlow(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // Watts divided by 1.163 give kcal/h: 11 630 W shows as 10 000 kcal/h.
                    value = varvalue / WattToKilocalorie;
                    strName = varname + ", ккал/ч:";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", Вт:";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать сопротивление слоев загрязнений
        /// в выбранных единицах измерения
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Значение в м.кв.*К/Вт</param>
        /// <param name="UseMiscUnitsFlag">Признак необходимости
        /// использования внесистемных размерностей</param>
        public void AddFoulingHeatResistance(RichTextBox tb, string varname, double varvalue, bool UseMiscUnitsFlag)
        {
            // A null box makes the call a no-op.
            if (tb != null)
            {
                string strName;
                double value;
                // пересчитать значение во внесистемные единицы, если нужно
                if (UseMiscUnitsFlag)
                {
                    // Resistance is the reciprocal of a heat-transfer coefficient, so the factor
                    // multiplies here instead of dividing: 0.0002 m2*K/W becomes 0.0002326
                    // m2*degC*h/kcal.
                    value = varvalue * WattToKilocalorie;
                    strName = varname + ", м.кв.*гр.C*ч./ккал:";
                }
                else
                {
                    value = varvalue;
                    strName = varname + ", м.кв.*К/Вт:";
                }
                AddVarValueLine(tb, strName, value);
            }
        }

        /// <summary>
        /// Форматировать заголовок третьего уровня
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен форматируемый заголовок</param>
        /// <param name="header">Форматируемый текст заголовка третьего уровня</param>
        public void AddHeader3Line(RichTextBox tb, string header)
        {
            // форматировать заголовок третьего уровня можно только в том
            // случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и выравнивание
                Font savedFont = tb.SelectionFont;
                // Same save-and-restore pattern as the other header levels.
                HorizontalAlignment savedAlignment = tb.SelectionAlignment;

                // установить Header3Font шрифт и horizontal выравнивание по левому краю
                tb.SelectionFont = Header3Font;
                // Left alignment overrides any centering inherited from a first-level header.
                tb.SelectionAlignment = HorizontalAlignment.Left;

                // копируем весь заголовок с управляющим символом
                // перехода на новую строку
                string strHeader = header + Environment.NewLine;

                // добавить заголовок третьего уровня
                tb.SelectedText = strHeader;

                // восстановить сохраненные шрифт и выравнивание
                tb.SelectionFont = savedFont;
                // Restoring here keeps later body lines from inheriting the italic header font.
                tb.SelectionAlignment = savedAlignment;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Добавить заголовок третьего уровня ,если Addflag = true
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен форматируемый заголовок</param>
        /// <param name="header">Текст заголовка третьего уровня</param>
        /// <param name="AddFlag">Флаг-признак добавления заголовка третьего уровня</param>
        public void AddHeader3Line(RichTextBox tb, string header, bool AddFlag)
        {
            // When AddFlag is false nothing is written, not even an empty line.
            if (AddFlag)
                AddHeader3Line(tb, header);
        }

        /// <summary>
        /// Форматировать строку "Имя переменной: значение" типа string
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка формата
        /// "Имя переменной: значение"</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Выводимое значение переменной</param>
        public void AddVarValueLine(RichTextBox tb, string varname, string varvalue)
        {
            // форматировать строку формата "Имя переменной: значение"
            // можно только в том случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и табуляция (tabs)
                Font savedFont = tb.SelectionFont;
                // The tab stops are saved so the single 550-twip stop applies only to this
                // inserted line.
                int[] savedTabs = tb.SelectionTabs;

                // установить TextFont шрифт и привязку
                // дополнительных позиций табулятора к тексту
                tb.SelectionFont = TextFont;
                // One stop at 550 twips lines every value up at the same offset after its name,
                // provided the name is shorter than that offset.
                tb.SelectionTabs = tabs;

                // сделать выравнивание текста по левому краю
                tb.SelectionAlignment = HorizontalAlignment.Left;

                // копируем в strText имя переменной, символ табуляции,
                // значение переменной и управляющий символ перехода на новую строку
                string strText = varname + "\t" + varvalue + '\n';

                // добавить строку формата "Имя переменной: значение"
                tb.SelectedText = strText;

                // восстановить сохраненные шрифт и табуляцию (tabs)
                tb.SelectionFont = savedFont;
                // Alignment is forced left above but not restored, so later insertions stay
                // left-aligned.
                tb.SelectionTabs = savedTabs;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать строку, составленную из двух строк s1 и s2,
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка</param>
        /// <param name="s1">Первая часть выводимой строки</param>
        /// <param name="s2">Вторая часть выводимой строки</param>
        public void AddConcatStringLine(RichTextBox tb, string s1, string s2)
        {
            // форматировать строку можно только в том случае,
            // когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и табуляция (tabs)
                Font savedFont = tb.SelectionFont;
                // Same tab save-and-restore pattern as the name/value line; the tab stop has no
                // effect unless s1 or s2 holds a tab.
                int[] savedTabs = tb.SelectionTabs;

                // установить TextFont шрифт и привязку
                // дополнительных позиций табулятора к тексту
                tb.SelectionFont = TextFont;
                // The 550-twip stop is set only for this line's insertion.
                tb.SelectionTabs = tabs;

                // сделать выравнивание текста по левому краю
                tb.SelectionAlignment = HorizontalAlignment.Left;

                // копируем в strText обе строки и управляющий символ
                // перехода на новую строку
                string strText = s1 + s2 + Environment.NewLine;

                // добавить строку
                tb.SelectedText = strText;

                // восстановить сохраненные шрифт и табуляцию (tabs)
                tb.SelectionFont = savedFont;
                // Restoring tabs here keeps the shared stop from applying to text typed later at
                // the caret.
                tb.SelectionTabs = savedTabs;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать строку "Имя переменной: значение" типа string, 
        /// если AddFlag = true
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="varname"></param>
        /// <param name="varvalue"></param>
        /// <param name="AddFlag"></param>
        public void AddVarValueLine(RichTextBox tb, string varname, string varvalue, bool AddFlag)
        {
            // When AddFlag is false nothing is written.
            if (AddFlag)
                AddVarValueLine(tb, varname, varvalue);
        }

        /// <summary>
        /// Форматировать строку "Значение переменной" типа string
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка формата
        /// "Значение переменной"</param>
        /// <param name="varvalue">Выводимое значение переменной</param>
        public void AddVarValueLine(RichTextBox tb, string varvalue)
        {
            // форматировать строку формата "Значение переменной"
            // можно только в том случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и табуляция (tabs)
                Font savedFont = tb.SelectionFont;
                // Same tab save-and-restore pattern; this line has no name, so the stop matters
                // only if varvalue itself contains a tab.
                int[] savedTabs = tb.SelectionTabs;

                // установить TextFont шрифт и привязку
                // дополнительных позиций табулятора к тексту
                tb.SelectionFont = TextFont;
                // The 550-twip stop is set only for this line's insertion.
                tb.SelectionTabs = tabs;

                // сделать выравнивание текста по левому краю
                tb.SelectionAlignment = HorizontalAlignment.Left;

                // копируем в strText значение переменной
                // и управляющий символ перехода на новую строку
                string strText = varvalue + '\n';

                // добавить строку формата "Значение переменной"
                tb.SelectedText = strText;

                // восстановить сохраненные шрифт и табуляцию (tabs)
                tb.SelectionFont = savedFont;
                // Restoring tabs here keeps the shared stop from applying to later text.
                tb.SelectionTabs = savedTabs;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать строку "Значение переменной" типа string, 
        /// если AddFlag = true
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="varvalue"></param>
        /// <param name="AddFlag"></param>
        public void AddVarValueLine(RichTextBox tb, string varvalue, bool AddFlag)
        {
            // When AddFlag is false nothing is written.
            if (AddFlag)
                AddVarValueLine(tb, varvalue);
        }

        /// <summary>
        /// Форматировать строку "Имя переменной: значение" типа double
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная строка формата
        /// "Имя переменной: значение"</param>
        /// <param name="varname">Выводимое имя переменной</param>
        /// <param name="varvalue">Выводимое значение переменной</param>
        public void AddVarValueLine(RichTextBox tb, string varname, double varvalue)
        {
            // форматировать строку формата "Имя переменной: значение"
            // можно только в том случае, когда указана ссылка на текстовое поле
            string strText = string.Empty;

            // абсолютное значение переменной 
            double absvarvalue = Math.Abs(varvalue);
            // The number is chosen by magnitude, so a null box still costs only the Math.Abs
            // above; unlike the string overloads this one does not force left alignment.
            if (tb != null)
            {
                // сохранить текущий шрифт
                Font savedFont = tb.SelectionFont;

                // установить TextFont шрифт
                tb.SelectionFont = TextFont;

                // привязка дополнительных позиций
                // табулятора к тексту сохраняется
                int[] savedTabs = tb.SelectionTabs;
                // установить привязку
                // дополнительных позиций табулятора к тексту
                tb.SelectionTabs = tabs;

                // копируем в strText имя переменной, символ табуляции,
                // значение переменной и управляющий символ перехода на новую строку
                // varvalue округлить до целого числа, до трех или пяти знаков
                // после десятичной точки
                // если число Целое, то вывести его целым
                if (absvarvalue == Math.Floor(absvarvalue))
                {
                    // Whole numbers, zero included, print with no decimals, e.g. 3600 prints
                    // "3600" and -5.0 prints "-5".
                    strText = string.Format(varname + "\t{0:0}\n", varvalue);
                }
                    // если число вещественное от 1.0E-05 до Па*с  = 0.001 Па*c
                    // по умолчанию выводить с пятью знаками после десятичной точки
                    // иначе в смесях в сП выходят нули, 
                    // например, вязкость смеси 50 мас.% ацетон + вода : 
                    // вязкость при 80 гр.С = 0.00032 Па*с = 0.32 сП
                else if (absvarvalue >= 0.00001 && absvarvalue <= PascTosP)
                {
                    // From 1e-05 to 0.001 five decimals keep small values such as viscosities in
                    // Pa*s from rounding to zero: 0.00032 prints "0.00032".
                    strText = string.Format(varname + "\t{0:0.00000}\n", varvalue);
                }
                    // иначе если число вещественное от Па*с  = 0.001 Па*c до 1,
                    // по умолчанию выводить с тремя знаками 
                    // после десятичной точки,  например : 0.032 сП
                else if (absvarvalue >= PascTosP && absvarvalue < 1.0)
                {
                    // The value exactly 0.001 is caught by the branch above, so this one covers
                    // only above 0.001 up to below 1, e.g. 0.032 prints "0.032".
                    strText = string.Format(varname + "\t{0:0.000}\n", varvalue);
                }
                    // иначе по умолчанию выводить с тремя знаками 
                    // после десятичной точки
                    // например : 320.032 сП или 0.032 кг/м2 
                else if (absvarvalue >= 1.0 && absvarvalue < 100000.0)
                {
                    // From 1 up to below 100 000, three decimals: 320.032 prints "320.032".
                    strText = string.Format(varname + "\t{0:0.000}\n", varvalue);
                }
                    // иначе выводить в экспоненциальной форме, например, 3.21e+05
                else
                {
                    // All remaining values, both non-integers below 1e-05 and 100 000 or more, use
                    // exponent form with up to three decimals: 321000.5 prints "3.21e+05". NaN
                    // fails every comparison above and also lands here.
                    strText = string.Format(varname + "\t{0:0.###e+00}\n", varvalue);
                }

                // добавить строку формата "Имя переменной: значение"
                tb.SelectedText = strText;

                // восстановить сохраненные шрифт
                tb.SelectionFont = savedFont;

                // восстановить сохраненные табуляцию (tabs)
                tb.SelectionTabs = savedTabs;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать строку "Имя переменной: значение" типа double, 
        /// если AddFlag = true
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="varname"></param>
        /// <param name="varvalue"></param>
        /// <param name="AddFlag"></param>
        public void AddVarValueLine(RichTextBox tb, string varname, double varvalue, bool AddFlag)
        {
            // When AddFlag is false nothing is written.
            if (AddFlag)
                AddVarValueLine(tb, varname, varvalue);
        }

        /// <summary>
        /// Форматировать перевод строки Environment.NewLine
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен перевод строки</param>
        public void AddEmptyLine(RichTextBox tb)
        {
            // форматировать строку формата Environment.NewLine
            // можно только в том случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // сохранить текущие шрифт и привязку
                // дополнительных позиций табулятора к тексту
                Font savedFont = tb.SelectionFont;
                // An empty line still gets the text font and tab stops, so its height matches the
                // body text instead of the caret's previous font.
                int[] savedTabs = tb.SelectionTabs;

                // установить TextFont шрифт и привязку
                // дополнительных позиций табулятора к тексту
                tb.SelectionFont = TextFont;
                // The 550-twip stop is set only for this line's insertion.
                tb.SelectionTabs = tabs;

                // сделать выравнивание текста по левому краю
                tb.SelectionAlignment = HorizontalAlignment.Left;

                // копируем в szText символ перехода на новую строку
                string strText = String.Empty + Environment.NewLine;

                // добавить перевод строки
                tb.SelectedText = strText;

                // восстановить сохраненные шрифт и табуляцию (tabs)
                tb.SelectionFont = savedFont;
                // Restoring tabs here keeps the shared stop from applying to later text.
                tb.SelectionTabs = savedTabs;

                // переместить указатель на конец текста в Control
                tb.ScrollToCaret();
            }
        }

        /// <summary>
        /// Форматировать состав смеси типа SubstancesMixture 
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен состав смеси</param>
        /// <param name="mix">Смесь типа SubstancesMixture</param>
        public void AddMixComposition(RichTextBox tb, SubstancesMixture mix)
        {
            // Only tb is checked; a null mix throws at the foreach.
            if (tb != null)
            {
                // форматировать состав смеси
                AddVarValueLine(tb, "Состав смеси:");

                // по всем элементам коллекции SubstanceMixture
                foreach (SubstanceMassFraction substmass in mix)
                {
                    // форматировать строку, содержащую название и
                    // массовую долю компонента в смеси
                    AddVarValueLine(tb, substmass.SubstanceName + ":",
                        "" + substmass.MassFractionPercentage + "%");
                }
            }
        }

        /// <summary>
        /// Форматировать исходные данные типа BasicHeatExchanger
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будут размещены исходные данные</param>
        /// <param name="he">Передаваемый в метод теплообменный аппарат,
        /// являющийся наследником BasicHeatExchanger</param>
        /// <param name="ShowReferenceDataFlag">Флаг-признак вывода справочных теплофизическиx характеристик
        /// каждой смеси, true - вывод, false - справочные данные не выводятся</param>
        public void AddInputData(RichTextBox tb, BasicHeatExchanger he, bool ShowReferenceDataFlag)
        {
            // header carries text between the switches below; an unlisted heat-exchanger type
            // leaves it empty or holding the previous text, and an empty third-level line is then
            // written.
            string header = String.Empty;

            // Only tb is checked; he is dereferenced without a null test.
            if (tb != null)
            {
                // Sections are chosen by the runtime class name, so renaming a derived class
                // silently drops its circuit captions.
                AddHeader2Line(tb, "Исходные данные");

                // The first circuit's caption depends on the concrete exchanger type.
                switch (he.GetType().Name)
                {
                    // Only the listed type names get a caption.
                    case "AnnularTube":
                        {
                            // Caption for the inner-tube circuit.
                            header = "Внутренняя труба";
                            // Leaves the switch with the caption set.
                            break;
                        }
                    // Caption for the tube-side circuit.
                    case "ShellAndTube":
                        {
                            // Caption text used as the third-level header for circuit one.
                            header = "Трубное пространство";
                            // Leaves the switch with the caption set.
                            break;
                        }
                    // Caption for the first plate circuit.
                    case "Plate":
                        {
                            // Caption text used as the third-level header for circuit one.
                            header = "Первый контур";
                            // Leaves the switch with the caption set.
                            break;
                        }
                    // Caption for the coil-side circuit.
                    case "InternalCoil":
                        {
                            // Caption text used as the third-level header for circuit one.
                            header = "Пространство змеевика";
                            // Leaves the switch with the caption set.
                            break;
                        }
                    // Caption for the jacket-side circuit.
                    case "Jacket":
                        {
                            // Caption text used as the third-level header for circuit one.
                            header = "Пространство рубашки";
                            // Leaves the switch with the caption set.
                            break;
                        }
                    // Any other type keeps header unchanged.
                    default:
                        {
                            // Leaves the switch with header unchanged.
                            break;
                        }
                }
                // первый контур
                AddHeader3Line(tb, header);
                // форматировать состав смеси первого контура
                AddMixComposition(tb, he.Mix1);

                // форматировать информацию о том,
                // что вещество(смесь) является продуктом или теплоносителем/хладагентом,
                // первого контура
                AddVarValueLine(tb, "Вещество/смесь является " +
                    (he.IsProduct1 ? "продуктом" : "теплоносителем/хладагентом"));

                // Unlisted enum values leave header holding the circuit caption, which is then
                // printed again as a plain line.
                switch (he.HeatProcess1)
                {
                    // Case for no change of phase.
                    case BasicHeatExchanger.HeatProcesses.NoAggregativeChange:
                        {
                            // Label for the no-phase-change process.
                            header = "Тепловой процесс без изменения агрегатного состояния";
                            // Leaves the switch with the label set.
                            break;
                        }
                    // Case for evaporation.
                    case BasicHeatExchanger.HeatProcesses.Vaporation:
                        {
                            // Label for the evaporation process.
                            header = "Изменение агрегатного состояния (испарение)";
                            // Leaves the switch with the label set.
                            break;
                        }
                    // Case for condensation.
                    case BasicHeatExchanger.HeatProcesses.Condensation:
                        {
                            // Label for the condensation process.
                            header = "Изменение агрегатного состояния (конденсация)";
                            // Leaves the switch with the label set.
                            break;
                        }
                }
                // форматировать информацию о том,  какой тепловой процесс происходит   
                // в первом контуре
                AddVarValueLine(tb, header);

                // форматировать информацию о том,  что тепловой процесс происходит без изменения
                // агрегатного состояния в первом контуре
                if (he.HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                {
                    // форматировать информацию о том, что тело в первом контуре находится
                    // в жидком/газообразном (пар) состоянии
                    AddVarValueLine(tb, "Вещество/смесь находится в " +
                        (he.IsLiquid1 ? "жидком" : "газообразном") + " состоянии");

                    // форматировать информацию о начальной и конечной температуре в градусах
                    // Цельсия в первом контуре
                    AddVarValueLine(tb, "Начальная температура, гр.С:", he.RecalcInitialTemperature1);
                    // Both temperatures use the recalculated values, unlike the phase-change
                    // branch, which may show the raw inputs.
                    AddVarValueLine(tb, "Конечная температура, гр.С:", he.RecalcFinalTemperature1);

                    // The cast runs only after the name check passes, so the as never yields null
                    // here; the raw MassFlow1 is printed unscaled, while the other path multiplies
                    // by 3600, which suggests RecalcMassFlow1 is per second.
                    if (he.GetType().Name == "ShellAndTube" && (he as ShellAndTube).UseTemperature == true && he.IsProduct2 == true)
                    {
                        // Raw mass flow printed as is.
                        AddVarValueLine(tb, "Массовый расход, кг/ч:", he.MassFlow1);
                    }
                    else
                    {
                        // форматировать информацию о массовом расходе кг/ч в первом контуре
                        AddVarValueLine(tb, "Массовый расход, кг/ч:", he.RecalcMassFlow1 * 3600);
                    }
                }
                else
                {
                    // For a phase change, raw temperatures and flow print only for a tube-side
                    // product in temperature mode.
                    if (he.GetType().Name == "ShellAndTube" && (he as ShellAndTube).UseTemperature == true && he.IsProduct1 == true)
                    {
                        // Raw initial temperature printed.
                        AddVarValueLine(tb, "Начальная температура, гр.С:", he.InitialTemperature1);
                        // Raw final temperature printed.
                        AddVarValueLine(tb, "Конечная температура, гр.С:", he.FinalTemperature1);
                        // Raw mass flow printed unscaled.
                        AddVarValueLine(tb, "Массовый расход, кг/ч:", he.MassFlow1);
                    }
                    // This check excludes the one above, so at most one flow line appears;
                    // non-ShellAndTube types print no flow here.
                    if (he.GetType().Name == "ShellAndTube" && (he as ShellAndTube).UseTemperature == false && he.IsProduct1 == true)
                    {
                        // The recalculated flow is multiplied by 3600, e.g. 0.5 becomes 1800 kg/h.
                        AddVarValueLine(tb, "Массовый расход, кг/ч:", he.RecalcMassFlow1 * 3600);
                    }
                    // форматировать информацию о том, какое давление в первом контуре
                    AddVarValueLine(tb, "Давление вещества/смеси, МПа:", he.Pressure1);
                    // форматировать информацию о том, какая температура кипения в первом контуре
                    AddVarValueLine(tb, "Температура кипения, гр.С:",
                        he.InterpBoilingTemperature1());
                }
                // если был выбран полный расчет, то вывести физические характеристики
                if (he.UseShortCalculation == false)
                {
                    // форматировать физические характеристики смеси первого контура
                    AddSubstanceMixProperties(tb, he.Mix1, he.MeanTemperature1(),
                        he.UseMiscUnit, ShowReferenceDataFlag);
                }

                // второй контур
                switch (he.GetType().Name)
                {
                    case "AnnularTube":
                        {
                            header = "Внешняя труба";
                            break;
                        }
                    case "ShellAndTube":
                        {
                            header = "Межтрубное пространство";
                            break;
                        }
                    case "Plate":
                        {
                            header = "Второй контур";
                            break;
                        }
                    case "InternalCoil":
                        {
                            header = "Пространство аппарата";
                            break;
                        }
                    case "Jacket":
                        {
                            header = "Пространство аппарата";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                AddHeader3Line(tb, header);
                // форматировать состав смеси второго контура
                AddMixComposition(tb, he.Mix2);

                // форматировать информацию о том,  что вещество(смесь) является продуктом
                // или теплоносителем/хладагентом во втором контуре
                AddVarValueLine(tb, "Вещество/смесь является " +
                    (he.IsProduct2 ? "продуктом" : "теплоносителем/хладагентом"));

                switch (he.HeatProcess2)
                {
                    case BasicHeatExchanger.HeatProcesses.NoAggregativeChange:
                        {
                            header = "Тепловой процесс без изменения агрегатного состояния";
                            break;
                        }
                    case BasicHeatExchanger.HeatProcesses.Vaporation:
                        {
                            header = "Изменение агрегатного состояния (испарение)";
                            break;
                        }
                    case BasicHeatExchanger.HeatProcesses.Condensation:
                        {
                            header = "Изменение агрегатного состояния (конденсация)";
                            break;
                        }
                }
                // форматировать информацию о том,  какой тепловой процесс происходит   
                // во втором контуре
                AddVarValueLine(tb, header);

                // форматировать информацию о том,  что тепловой процесс происходит без изменения
                // агрегатного состояния во втором контуре
                if (he.HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                {
                    // если это объект - змеевик
                    // для TypeName == InternalCoil нет InternalCoil.IsLiquid2
                    if (string.Equals(he.GetType().Name, "InternalCoil") == true)
                    {
                        // The name check guarantees the as-cast succeeds.
                        InternalCoil intcoil = he as InternalCoil;
                        // Coil data show either start/end temperatures and heat-up time or a set
                        // heat flow with final temperature only.
                        if (intcoil.IsHeatFlowKnown == false)
                        {
                            // форматировать информацию о начальной и конечной температуре в градусах
                            // Цельсия в аппарате
                            AddVarValueLine(tb, "Начальная температура в аппарате, гр.С:", he.RecalcInitialTemperature2);
                            // Final temperature printed alongside the initial one.
                            AddVarValueLine(tb, "Конечная температура  в аппарате, гр.С:", he.RecalcFinalTemperature2);
                            // TimeSpan.ToString gives the hh:mm:ss form named in the label;
                            // durations of a day or more gain a leading days part.
                            AddVarValueLine(tb, "Длительность нагрева, чч:мм:сс", intcoil.HeatProcessTimeSpan.ToString());
                        }
                        // если известен тепловой поток в аппарате
                        else
                        {
                            // форматировать заданный тепловой поток в аппарате  
                            AddHeatFlow(tb, "Заданный тепловой поток в аппарате", intcoil.SetHeatFlow,
                                he.UseMiscUnit);
                            // форматировать информацию о конечной температуре в градусах
                            // Цельсия в аппарате
                            AddVarValueLine(tb, "Конечная температура  в аппарате, гр.С:", he.RecalcFinalTemperature2);
                        }

                        // The volume prints in both branches.
                        AddVarValueLine(tb, "Объем среды в аппарате, м.куб.", intcoil.Volume);
                    }
                    else
                    {
                        // Jacket mirrors the coil branch field for field.
                        if (string.Equals(he.GetType().Name, "Jacket") == true)
                        {
                            // The name check guarantees the as-cast succeeds.
                            Jacket jacket = he as Jacket;
                            // Jacket data show either start/end temperatures and heat-up time or a
                            // set heat flow with final temperature only.
                            if (jacket.IsHeatFlowKnown == false)
                            {
                                // форматировать информацию о начальной и конечной температуре в градусах
                                // Цельсия в аппарате
                                AddVarValueLine(tb, "Начальная температура в аппарате, гр.С:", he.RecalcInitialTemperature2);
                                // Final temperature printed alongside the initial one.
                                AddVarValueLine(tb, "Конечная температура  в аппарате, гр.С:", he.RecalcFinalTemperature2);
                                // TimeSpan.ToString gives the hh:mm:ss form, with a days part once
                                // the span reaches a day.
                                AddVarValueLine(tb, "Длительность нагрева, чч:мм:сс", jacket.HeatProcessTimeSpan.ToString());
                            }
                            // если известен тепловой поток в аппарате
                            else
                            {
                                // форматировать заданный тепловой поток в аппарате  
                                AddHeatFlow(tb, "Заданный тепловой поток в аппарате", jacket.SetHeatFlow,
                                    he.UseMiscUnit);
                                // форматировать информацию о конечной температуре в градусах
                                // Цельсия в аппарате
                                AddVarValueLine(tb, "Конечная температура  в аппарате, гр.С:", he.RecalcFinalTemperature2);
                            }
                            // The volume prints in both branches.
                            AddVarValueLine(tb, "Объем среды в аппарате, м.куб.", jacket.Volume);
                        }
                        else
                        {
                            // форматировать информацию о том, что тело во втором контуре находится
                            // в жидком/газообразном (пар) состоянии
                            AddVarValueLine(tb, "Вещество/смесь находится в " +
                                (he.IsLiquid2 ? "жидком" : "газообразном") + " состоянии");

                            // форматировать информацию о начальной и конечной температуре в градусах
                            // Цельсия во втором контуре
                            AddVarValueLine(tb, "Начальная температура, гр.С:", he.RecalcInitialTemperature2);
                            // Final temperature for a regular second circuit.
                            AddVarValueLine(tb, "Конечная температура, гр.С:", he.RecalcFinalTemperature2);

                            // This tests IsProduct1 while the phase-change branch below tests
                            // IsProduct2; it mirrors the first-circuit test, which checks
                            // IsProduct2.
                            if (he.GetType().Name == "ShellAndTube" && (he as ShellAndTube).UseTemperature == true && he.IsProduct1 == true)
                            {
                                // Raw mass flow printed unscaled.
                                AddVarValueLine(tb, "Массовый расход, кг/ч:", he.MassFlow2);
                            }
                            else
                            {
                                // форматировать информацию о массовом расходе кг/ч во втором контуре
                                AddVarValueLine(tb, "Массовый расход, кг/ч:", he.RecalcMassFlow2 * 3600);
                            }
                        }
                    }
                }
                else
                {
                    // For a phase change, raw temperatures and flow print only for a shell-side
                    // product in temperature mode.
                    if (he.GetType().Name == "ShellAndTube" && (he as ShellAndTube).UseTemperature == true && he.IsProduct2 == true)
                    {
                        // Raw initial temperature printed.
                        AddVarValueLine(tb, "Начальная температура, гр.С:", he.InitialTemperature2);
                        // Raw final temperature printed.
                        AddVarValueLine(tb, "Конечная температура, гр.С:", he.FinalTemperature2);
                        // Raw mass flow printed unscaled.
                        AddVarValueLine(tb, "Массовый расход, кг/ч:", he.MassFlow2);
                    }
                    // This check excludes the one above, so at most one flow line appears.
                    if (he.GetType().Name == "ShellAndTube" && (he as ShellAndTube).UseTemperature == false && he.IsProduct2 == true)
                    {
                        // The recalculated flow is multiplied by 3600, as in the first circuit.
                        AddVarValueLine(tb, "Массовый расход, кг/ч:", he.RecalcMassFlow2 * 3600);
                    }
                    // форматировать информацию о том, какое давление во втором контуре
                    AddVarValueLine(tb, "Давление вещества/смеси, МПа:", he.Pressure2);
                    // форматировать информацию о том, какая температура кипения во втором контуре
                    AddVarValueLine(tb, "Температура кипения, гр.С:",
                        he.InterpBoilingTemperature2());
                }
                // если был выбран полный расчет, то вывести физические характеристики
                if (he.UseShortCalculation == false)
                {
                    // форматировать физические характеристики смеси второго контура
                    AddSubstanceMixProperties(tb, he.Mix2, he.MeanTemperature2(), he.UseMiscUnit,
                        ShowReferenceDataFlag);
                }
            }
        }

        /// <summary>
        /// Форматировать объект-схему теплообменного аппарата - 
        /// изображение .jpg
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещен образ изображения</param>
        /// <param name="img">Изображение .jpg</param>
        public void AddImage(RichTextBox tb, Image img)
        {
            // форматировать изображение теплообменного аппарата
            // можно только в том случае, когда указана ссылка на текстовое поле
            if (tb != null)
            {
                // вставка изображения
                Clipboard.SetImage(img);
                // The image passes through the system clipboard, replacing whatever the user had
                // copied there.
                DataFormats.Format imgFormat = DataFormats.GetFormat(DataFormats.Bitmap);
                // If the box refuses bitmaps nothing is inserted and no line break is added.
                if (tb.CanPaste(imgFormat))
                {
                    // The paste lands at the caret, so the image appears wherever previous appends
                    // left it.
                    tb.Paste(imgFormat);

                    // добавить перевод строки 
                    AddEmptyLine(tb);
                }
            }
        }

        /// <summary>
        /// Форматировать теплофизические характеристики - 
        /// физические свойства каждого компонента смеси
        /// При t градусах Цельсия
        /// для вывода в области текстового редактора tb
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле (область текстового редактора),
        /// в котором будет размещена отформатированная теплофизическая характеристика смеси</param>
        /// <param name="mix">Смесь типа SubstancesMixture</param>
        /// <param name="t">Температура </param>
        /// <param name="UseMiscUnitsFlag"> Признак необходимости
        /// использования внесистемных размерностей</param>
        /// <param name="AddFlag">Флаг - признак необходимости
        /// вывода данных (если true, то вывод)</param>
        public void AddSubstanceMixProperties(RichTextBox tb, SubstancesMixture mix, double t,
            bool UseMiscUnitsFlag, bool AddFlag)
        {
            // Only AddFlag is checked here; each called method tests tb for null itself, but a
            // null mix throws.
            if (AddFlag)
            {
                // добавить перевод строки 
                AddEmptyLine(tb);

                // добавить При t (гр.С)
                AddVarValueLine(tb, "Значения характеристик при температуре, гр.С:", t);

                // добавить плотность
                AddVarValueLine(tb, "Плотность, кг/м.куб:", mix.InterpValue(CharacteristicsCode.ro, t));
                // добавить теплоёмкость
                AddSpecificHeat(tb, "Удельная теплоёмкость", mix.InterpValue(CharacteristicsCode.c, t),
                    UseMiscUnitsFlag);
                // добавить теплопроводность
                AddHeatConductionCoefficient(tb, "Коэффициент теплопроводности", mix.InterpValue(CharacteristicsCode.lambda, t),
                    UseMiscUnitsFlag);
                // добавить динамическую вязкость
                AddDynamicViscosity(tb, "Динамическая вязкость", mix.InterpValue(CharacteristicsCode.mu, t), UseMiscUnitsFlag);
                // добавить КТР
                AddCoefficientOfCubicalExpansion(tb, "Коэффициент объемного расширения", mix.InterpValue(CharacteristicsCode.beta, t),
                    UseMiscUnitsFlag);
                // добавить удельную теплоту парообразования
                AddSpecificHeatOfEvaporation(tb, "Удельная теплота парообразования", mix.InterpValue(CharacteristicsCode.r, t),
                    UseMiscUnitsFlag);
                // добавить коэффициент поверхностного натяжения
                AddVarValueLine(tb, "Коэффициент поверхностного натяжения, Н/м", mix.InterpValue(CharacteristicsCode.sigma, t));
                // добавить сопротивление слоев загрязнений
                AddFoulingHeatResistance(tb, "Сопротивление слоев загрязнений", mix.InterpValue(CharacteristicsCode.Rz, 0),
                    UseMiscUnitsFlag);

                // добавить плотность газа (пара)
                AddVarValueLine(tb, "Плотность газа (пара), кг/м.куб:", mix.InterpValue(CharacteristicsCode.ro_p, t));
                // добавить теплоёмкость газа (пара)
                AddSpecificHeat(tb, "Удельная теплоёмкость газа (пара)", mix.InterpValue(CharacteristicsCode.c_p, t),
                    UseMiscUnitsFlag);
                // добавить теплопроводность газа (пара)
                AddHeatConductionCoefficient(tb, "Коэффициент теплопроводности газа (пара)",
                    mix.InterpValue(CharacteristicsCode.lambda_p, t), UseMiscUnitsFlag);
                // добавить динамическую вязкость газа (пара)
                AddDynamicViscosity(tb, "Динамическая вязкость газа (пара)", mix.InterpValue(CharacteristicsCode.mu_p, t),
                    UseMiscUnitsFlag);
                // добавить КТР газа (пара)
                AddCoefficientOfCubicalExpansion(tb, "Коэффициент объемного расширения газа (пара)",
                    mix.InterpValue(CharacteristicsCode.beta_p, t), UseMiscUnitsFlag);

                // добавить давление насыщенных паров
                AddVarValueLine(tb, "Абсолютное давление паров, МПа:", mix.InterpValue(CharacteristicsCode.P, t));

                // добавить перевод строки 
                AddEmptyLine(tb);
            }
        }

        /// <summary>
        /// Вывести характеристики кожухотрубчатого теплообменника
        /// типа ShellAndTubeCharacteristics
        /// </summary>
        /// <param name="tb">Ссылка на текстовое поле 
        /// (область текстового редактора), в котором будут размещены характеристики 
        /// кожухотрубчатого теплообменника типа ShellAndTubeCharacteristics</param>
        /// <param name="charact">Ссылка на объект типа ShellAndTubeCharacteristics,
        /// содержашего характеристики кожухотрубчатогоо теплообменника</param>
        public void AddShellAndTubeCharacteristics(RichTextBox tb, ShellAndTubeCharacteristics charact)
        {
            // Only tb is checked; a null charact throws.
            if (tb != null)
            {
                // форматировать заголовок третьего уровня
                AddHeader3Line(tb, "Параметры кожухотрубчатого теплообменника");

                // Обозначение теплообменника
                AddVarValueLine(tb, "Обозначение теплообменника:", charact.TypeOfHeatExchangers);

                // Поверхность теплообмена
                AddVarValueLine(tb, "Поверхность теплообмена, м.кв.:", charact.HeatTransferArea);

                // Внутренний диаметр кожуха
                AddVarValueLine(tb, "Внутренний диаметр кожуха, мм:", charact.ShellDiameter);

                // Длина труб теплообменника
                AddVarValueLine(tb, "Длина труб теплообменника, мм:", charact.TubeLength);

                // Толщина стенок труб
                AddVarValueLine(tb, "Толщина стенок труб, мм:", charact.WallThiсkness);

                // Наружный диаметр труб
                AddVarValueLine(tb, "Наружный диаметр труб, мм:", charact.TubeDiameter);

                // Число ходов по трубам
                AddVarValueLine(tb, "Число ходов по трубам:", charact.PassesNumber);

                // Площадь проходного сечения одного хода по трубам
                AddVarValueLine(tb, "Площадь проходного сечения одного хода по трубам, м.кв.:", charact.TubeFlowArea);

                // Площадь проходного сечения в вырезе перегородки
                AddVarValueLine(tb, "Площадь проходного сечения в вырезе перегородки, м.кв.:", charact.BaffleFlowArea);

                // Площадь проходного сечения между перегородками
                AddVarValueLine(tb, "Площадь проходного сечения между перегородками, м.кв.:", charact.InterBaffleFlowArea);

                // Расположение труб в трубной решетке
                AddVarValueLine(tb, "Расположение труб в трубной решетке:", charact.TubeLayoutID == 1 ? "Шахматное" : "Рядное");

                // Максимальное число рядов труб по диагонали
                AddVarValueLine(tb, "Максимальное число рядов труб:", charact.TubeLayersNumber);
            }
        }
    }
}
