/*
 * Describes one substance as a list of Characteristic objects, each tabulating one dependent
 * CharacteristicsCode against an independent one, most of them against T. The constructors fill
 * the list by SubstanceType: types 0 and 1 get fifteen characteristics, and every other type gets
 * only lambda against T. Once SubstanceID is set, the two read methods hand the connection to each
 * characteristic in turn. The property methods then go through InterpValue, which finds a
 * characteristic by its dependent code and interpolates it. EditSubstance lets the user change the
 * substance in a dialog that works on a copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using HeatExchange.Forms;
using System.Data.OleDb;

namespace HeatExchange
{
    /// <summary>
    /// Marks the class for runtime serialization; the List base is serializable, so its
    /// characteristics are stored with it as long as Characteristic is serializable too.
    /// </summary>
    [SerializableAttribute()]
    public class Substance : System.Collections.Generic.List<Characteristic>
    {
        private int _substanceType;
        public int SubstanceType
        {
            get
            {
                return _substanceType;
            }
            set
            {
                _substanceType = value;
            }
        }

        private int _substance_ID;
        public int SubstanceID
        {
            get
            {
                return _substance_ID;
            }
            set
            {
                _substance_ID = value;
            }
        }

        private bool _useMiscUnit;
        /// <summary>
        /// Browsable(false) hides this from a PropertyGrid. Setting it pushes the value to each
        /// characteristic now in the list, while characteristics added later keep their own
        /// setting.
        /// </summary>
        [Browsable(false)]
        public bool UseMiscUnit
        {
            get
            {
                return _useMiscUnit;
            }
            set
            {
                _useMiscUnit = value;

                foreach (Characteristic ch in this)
                {
                    ch.UseMiscUnit = value;
                }
            }
        }

        private string _substanceDbName;
        [Browsable(false)]
        public string SubstanceDBName
        {
            get
            {
                return _substanceDbName;
            }
            set
            {
                _substanceDbName = value;
            }
        }

        private string _substanceName;
        public string SubstanceName
        {
            get
            {
                return _substanceName;
            }
            set
            {
                _substanceName = value;
            }
        }

        /// <summary>
        /// List's collection constructor copies references, so the copy and the original share the
        /// same Characteristic objects and only the list itself is new.
        /// </summary>
        public Substance(Substance orgSubstance) : base(orgSubstance)
        {
            _substance_ID = orgSubstance._substance_ID;
            _substanceName = orgSubstance._substanceName;
            _substanceType = orgSubstance._substanceType;
            _substanceDbName = orgSubstance._substanceDbName;
        }

        public Substance()
        {
            _substance_ID = 0;
            _substanceName = string.Empty;
            _substanceType = 0;
            _substanceDbName = string.Empty;

            // With type 0, this adds the full set of fifteen characteristics.
            AllocateCharactSet();
        }

        public Substance(int substanceType)
        {
            _substance_ID = 0;
            _substanceName = string.Empty;
            _substanceType = substanceType;
            _substanceDbName = string.Empty;

            AllocateCharactSet();
        }

        public void ReadCharacteristicsFromDB(OleDbConnection DbConnection)
        {
            // Only a connection found closed is opened here and closed in finally, so a caller's
            // open connection stays open, even when a read throws.
            bool isIDB_Closed = DbConnection.State == ConnectionState.Closed;
            if (isIDB_Closed) { DbConnection.Open(); }
            try
            {
                foreach (Characteristic ch in this)
                {
                    // Each characteristic reads its data for this substance's id, so SubstanceID
                    // must be set before the call.
                    ch.ReadDataSeriesFromDB(DbConnection, _substance_ID);
                }
            }
            finally
            {
                if (isIDB_Closed) { DbConnection.Close(); }
            }
        }

        public void ReadCharactPropertiesFromDB(OleDbConnection DbConnection)
        {
            // Same open-and-restore pattern as ReadCharacteristicsFromDB; here each characteristic
            // reads its own properties without the substance id.
            bool isIDB_Closed = DbConnection.State == ConnectionState.Closed;
            if (isIDB_Closed) { DbConnection.Open(); }
            try
            {
                foreach (Characteristic ch in this)
                {
                    ch.ReadCharactPropertiesFromDB(DbConnection);
                }
            }
            finally
            {
                if (isIDB_Closed) { DbConnection.Close(); }
            }
        }

        /// <summary>
        /// Stops at the first characteristic with the given dependent code; in the default sets
        /// each dependent code appears once, so that is the only match.
        /// </summary>
        public void SetCharacteristicDontShowFlag(CharacteristicsCode dependentCharact, bool dontShowFlag)
        {
            foreach (Characteristic ch in this)
            {
                if (ch.DependentCharactID == dependentCharact)
                {
                    ch.DontShow = dontShowFlag;
                    break;
                }
            }
        }

        public void HideAllCharacteristic()
        {
            foreach (Characteristic ch in this)
            {
                ch.DontShow = true;
            }
        }

        /// <summary>
        /// T and P appear both ways round, T against P and P against T, so every dependent code in
        /// each set is distinct and lookups by dependent code stay unambiguous.
        /// </summary>
        private void AllocateCharactSet()
        {
            if (_substanceType == 0 || _substanceType == 1)
            {
                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.ro)); 

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.c));

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.lambda)); 

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.mu)); 

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.beta)); 

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.r)); 

                Add(new Characteristic(CharacteristicsCode.P, CharacteristicsCode.T));

                // this[Count - 1] is the characteristic just added, so only the P-to-T entry gets
                // this caption, which means boiling temperature.
                this[Count - 1].CharacteristicName = "Температура кипения"; 

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.sigma)); 

                // Rz has NONE as its independent code; FoulingHeatResistance reads it by passing x
                // = 0.
                Add(new Characteristic(CharacteristicsCode.NONE, CharacteristicsCode.Rz)); 

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.ro_p));

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.c_p));

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.lambda_p));  

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.mu_p));

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.beta_p));

                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.P));
            }
            else
            {
                // Lookups for any other code find nothing here: the plain property methods return
                // NaN, while the methods with fallbacks return 0, 0.001 or the 1/T estimate.
                Add(new Characteristic(CharacteristicsCode.T, CharacteristicsCode.lambda));
            }
        }

        public double LiquidDensity(double t)
        {
            return InterpValue(CharacteristicsCode.ro, t);
        }

        public double GasDensity(double t)
        {
            return InterpValue(CharacteristicsCode.ro_p, t);
        }
        public double LiquidDynamicViscosity(double t)
        {
            return InterpValue(CharacteristicsCode.mu, t);
        }

        public double GasDynamicViscosity(double t)
        {
            return InterpValue(CharacteristicsCode.mu_p, t);
        }

        /// <summary>
        /// Looks up the characteristic whose dependent code is T, which is the one built against P,
        /// so the argument here is a P value.
        /// </summary>
        public double BoilingTemperature(double p)
        {
            return InterpValue(CharacteristicsCode.T, p);
        }

        public double SpecificHeatOfEvaporation(double t)
        {
            return InterpValue(CharacteristicsCode.r, t);
        }

        public double SurfaceTensionCoefficient(double t)
        {
            return InterpValue(CharacteristicsCode.sigma, t);
        }

        public double FoulingHeatResistance()
        {
            // When InterpValue yields NaN, for example because no Rz characteristic exists, the
            // result is 0.
            double foulingHeatResistance = InterpValue(CharacteristicsCode.Rz, 0);

            if (double.IsNaN(foulingHeatResistance))
            {
                foulingHeatResistance = 0;
            }

            return foulingHeatResistance;
        }

        public double LiquidCoefficientOfCubicalExpansion(double t)
        {
            // A NaN result is replaced by 0.001, so this method never returns NaN.
            double liquidCoefficientOfCubicalExpansion = InterpValue(CharacteristicsCode.beta, t);

            if (double.IsNaN(liquidCoefficientOfCubicalExpansion))
            {
                liquidCoefficientOfCubicalExpansion = 0.001;
            }

            return liquidCoefficientOfCubicalExpansion;
        }

        public double GasCoefficientOfCubicalExpansion(double t)
        {
            double gasCoefficientOfCubicalExpansion = InterpValue(CharacteristicsCode.beta_p, t);

            // Ideal-gas estimate 1/T in kelvin, e.g. t = 26.85 °C gives 1/300 ≈ 0.00333. At absolute
            // zero, t == -273.15, the NaN is returned unchanged.
            if ((double.IsNaN(gasCoefficientOfCubicalExpansion)) && !(t == -BasicHeatExchanger.TK))
            {
                gasCoefficientOfCubicalExpansion = 1 / (t + BasicHeatExchanger.TK);
            }

            return gasCoefficientOfCubicalExpansion;
        }

        public double LiquidHeatConductionCoefficient(double t)
        {
            return InterpValue(CharacteristicsCode.lambda, t);
        }

        public double GasHeatConductionCoefficient(double t)
        {
            return InterpValue(CharacteristicsCode.lambda_p, t);
        }

        public double LiquidSpecificHeat(double t)
        {
            return InterpValue(CharacteristicsCode.c, t);
        }

        public double GasSpecificHeat(double t)
        {
            return InterpValue(CharacteristicsCode.c_p, t);
        }

        public double BoilingPressure(double t)
        {
            return InterpValue(CharacteristicsCode.P, t);
        }

        /// <summary>
        /// Returns the interpolation from the first characteristic whose dependent code matches; if
        /// none matches, y stays NaN, so asking a type 2 substance for ro gives NaN.
        /// </summary>
        public double InterpValue(CharacteristicsCode dependentCharact, double x)
        {
            double y = double.NaN;

            foreach (Characteristic ch in this)
            {
                if (ch.DependentCharactID == dependentCharact)
                {
                    y = ch.InterpValue(x);
                    break;
                }
            }

            return y;
        }

        /// <summary>
        /// Same first-match search as InterpValue, but returns the characteristic itself, or null
        /// when no code matches.
        /// </summary>
        public Characteristic GetCharacteristic(CharacteristicsCode dependentCharact)
        {
            Characteristic charact = null;

            foreach (Characteristic ch in this)
            {
                if (ch.DependentCharactID == dependentCharact)
                {
                    charact = ch;
                    break;
                }
            }

            return charact;
        }

        /// <summary>
        /// Prefers the display name, then the DB name, then the text meaning "Not set...", so a
        /// null or empty name never shows as blank.
        /// </summary>
        public override string ToString()
        {  
            string str = string.Empty;
            
            if (!string.IsNullOrEmpty(_substanceName))
            {
                str = _substanceName;
            }
            else if(!string.IsNullOrEmpty(_substanceDbName))
            {
                str = _substanceDbName;
            }
            else
            {
                str = "Не задан...";
            }
            return str;
        }

        public bool EditSubstance()
        {
            bool retVal;

            SubstanceForm changeSubstanceForm = new SubstanceForm();
            changeSubstanceForm.StartPosition = FormStartPosition.CenterParent;

            // The dialog edits a copy, so cancelling leaves this substance's fields and list
            // untouched, although the copy shares Characteristic objects with this list.
            changeSubstanceForm.Substance = new Substance(this);

            DialogResult dr = changeSubstanceForm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // On OK, the name, DB name and id are copied back, while SubstanceType and
                // UseMiscUnit keep their current values.
                _substanceName = changeSubstanceForm.Substance._substanceName;
                _substanceDbName = changeSubstanceForm.Substance._substanceDbName;
                _substance_ID = changeSubstanceForm.Substance._substance_ID;

                // Clear followed by AddRange replaces the list with the edited copy's
                // characteristics instead of merging them.
                this.Clear();
                this.AddRange(changeSubstanceForm.Substance);

                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            changeSubstanceForm.Dispose();

            return retVal;
        }

        /// <summary>
        /// Orders characteristics by ascending ShowOrder with a Comparison-style result of -1, 0 or
        /// 1, suitable for List.Sort.
        /// </summary>
        private static int CompareCharact(Characteristic a, Characteristic b)
        {
            if (a.ShowOrder == b.ShowOrder)
            {
                return 0;
            }
            else {
                if (a.ShowOrder < b.ShowOrder)
                {
                    return -1;
                }
                else {
                    return 1;
                }
            }
        }
    }
}
