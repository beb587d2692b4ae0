using System;

namespace HeatExchange
{
    /// <summary>
    /// Компонент смеси SubstancesMixture: вещество и его массовая доля в процентах
    /// </summary>
    [Serializable]
    public class SubstanceMassFraction
    {
        private Substance _substance = new Substance(1);
        private double _massFractionPercentage;

        /// <summary>
        /// Вещество
        /// </summary>
        public Substance Substance
        {
            get { return _substance; }
            set { _substance = value; }
        }

        /// <summary>
        /// Массовая доля вещества в смеси, %
        /// </summary>
        public double MassFractionPercentage
        {
            get { return _massFractionPercentage; }
            set { _massFractionPercentage = value; }
        }

        /// <summary>
        /// Наименование вещества (его название или имя в БД)
        /// </summary>
        public string SubstanceName
        {
            get { return _substance.ToString(); }
        }
    }
}
