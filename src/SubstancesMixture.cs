/*
 * Represents a mixture as a serializable list of SubstanceMassFraction entries with a name and
 * per-mixture settings (heat process, loop number, liquid and multi-calc flags). The settings are
 * NonSerialized, so only the name and entries persist. SetCharacteristicFilter reads those
 * settings to decide which characteristics of a substance are shown. InterpValue averages one
 * characteristic over the entries, weighted by mass fraction. The DB and visibility methods
 * forward to each entry's Substance. EditMixture passes a copy through a dialog and writes the
 * result back.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using HeatExchange.Forms;

namespace HeatExchange
{
    [Serializable]
    public class SubstancesMixture : List<SubstanceMassFraction>
    {
        #region Fields

        private string _mixName;

        /// <summary>
        /// Excluded from serialization, so these settings are not restored with a saved mixture.
        /// </summary>
        [NonSerialized]
        private BasicHeatExchanger.HeatProcesses _heatProcess;
        [NonSerialized]
        private int _loopNumber;
        [NonSerialized]
        protected bool _isLiquid;
        [NonSerialized]
        protected bool _isMultiCalc;

        #endregion                          // Fields

        #region Properties

        /// <summary>
        /// HeatProcess property.
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        public BasicHeatExchanger.HeatProcesses HeatProcess
        {
            get { return _heatProcess; }
            // Any process other than NoAggregativeChange forces _isLiquid to true; setting
            // NoAggregativeChange again does not clear it.
            set
            {
                _heatProcess = value;

                if (_heatProcess != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                    _isLiquid = true;
            }
        }

        /// <summary>
        /// LoopNumber property.
        /// </summary>   
        [System.ComponentModel.Browsable(false)]
        public int LoopNumber
        {
            get { return _loopNumber; }
            set { _loopNumber = value; }
        }

        /// <summary>
        /// IsLiquid property.
        /// </summary>    
        [System.ComponentModel.Browsable(false)]
        public bool IsLiquid
        {
            get { return _isLiquid; }
            set { _isLiquid = value; }
        }

        /// <summary>
        /// IsMultiCalc property.
        /// </summary>   
        [System.ComponentModel.Browsable(false)]
        public bool IsMultiCalc
        {
            get { return _isMultiCalc; }
            set { _isMultiCalc = value; }
        }

        /// <summary>
        /// MixName property.
        /// </summary>
        public string MixName
        {
            get { return _mixName; }
            set { _mixName = value; }
        }

        #endregion                          // Properties

        #region Constructors
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SubstancesMixture()
        {
            // Defaults: an unnamed liquid mixture on loop 1 with no phase change and no
            // multi-calculation.
            _mixName = String.Empty;
            _heatProcess = BasicHeatExchanger.HeatProcesses.NoAggregativeChange;
            _isLiquid = true;
            _loopNumber = 1;
            _isMultiCalc = false;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="orgSubstancesMixture">Sourse object.</param>
        public SubstancesMixture(SubstancesMixture orgSubstancesMixture)
            : base(orgSubstancesMixture)
        {
            _mixName = orgSubstancesMixture._mixName;
            _heatProcess = orgSubstancesMixture._heatProcess;
            _isLiquid = orgSubstancesMixture._isLiquid;
            _loopNumber = orgSubstancesMixture._loopNumber;
            _isMultiCalc = orgSubstancesMixture._isMultiCalc;
        }

        #endregion                          // Constructors

        #region Methodes

        /// <summary>
        /// Sets don't to show flag for characteristics of mix substances depending on heat process.
        /// </summary>
        public void SetCharacteristicFilter(Substance s)
        {
            // Every characteristic is hidden first and then selected ones are unhidden; Rz is
            // shown in every case.
            s.HideAllCharacteristic();

            s.SetCharacteristicDontShowFlag(CharacteristicsCode.Rz, false);

            // Multi-calculation shows both the plain and the _p sets plus r, whatever IsLiquid is.
            // It returns early, so the later rule that hides beta and beta_p never applies here.
            if (IsMultiCalc == true)
            {
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.ro, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.mu, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.c, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.lambda, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.beta, false);

                s.SetCharacteristicDontShowFlag(CharacteristicsCode.ro_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.mu_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.c_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.lambda_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.beta_p, false);

                s.SetCharacteristicDontShowFlag(CharacteristicsCode.r, false);

                // T is shown only when the mixture has fewer than two entries.
                if (Count < 2)
                    s.SetCharacteristicDontShowFlag(CharacteristicsCode.T, false);

                if (HeatProcess == BasicHeatExchanger.HeatProcesses.Vaporation && LoopNumber == 1)
                    s.SetCharacteristicDontShowFlag(CharacteristicsCode.sigma, false);

                return;
            }

            // Outside multi-calculation, only one set is shown: the plain set when liquid, the _p
            // set otherwise.
            if (this.IsLiquid == true)
            {
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.ro, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.mu, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.c, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.lambda, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.beta, false);
            }
            else
            {
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.ro_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.mu_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.c_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.lambda_p, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.beta_p, false);
            }

            // This step runs after the IsLiquid block, so hiding beta and beta_p here overrides
            // whichever set was just shown.
            if (this.HeatProcess != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
            {
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.r, false);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.beta, true);
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.beta_p, true);

                if (Count < 2)
                    s.SetCharacteristicDontShowFlag(CharacteristicsCode.T, false);
            }

            // sigma is shown only for vaporation on loop 1.
            if (HeatProcess == BasicHeatExchanger.HeatProcesses.Vaporation && LoopNumber == 1)
                s.SetCharacteristicDontShowFlag(CharacteristicsCode.sigma, false);
            
        }

        /// <summary>
        /// Interp value for substance mixture dependent characteristic on x.
        /// </summary>
        /// <param name="dependentCharact">Dependent characteristic to interp.</param>
        /// <param name="x">X.</param>
        /// <returns>Y.</returns>
        public double InterpValue(CharacteristicsCode dependentCharact, double x)
        {
            double y;
            double yCrnt;
            double sumMassFraction = 0.0F;

            y = 0.0F;

            // Each entry contributes percentage × value × 0.01. The sum is divided by the total
            // fraction, which normalizes percentages that don't add to 100. Example: 60% with 2.0
            // and 20% with 4.0 gives (1.2 + 0.8) / 0.8 = 2.5.
            foreach (SubstanceMassFraction smf in this)
            {
                yCrnt = smf.MassFractionPercentage * smf.Substance.InterpValue(dependentCharact, x) * 0.01;

                // A NaN from any substance stops the loop, and NaN divided by the fraction sum
                // stays NaN.
                if (Double.IsNaN(yCrnt))
                {
                    y = Double.NaN;
                    break;
                }

                y = y + yCrnt;
                sumMassFraction = sumMassFraction + smf.MassFractionPercentage * 0.01;
            }

            // For an empty mixture this is 0 / 0, which yields NaN.
            return (y / sumMassFraction);
        }

        /// <summary>
        /// Load substances data from the DB.
        /// </summary>
        public void ReadCharacteristicsFromDB(OleDbConnection DbConnection)
        {
            // Loads the characteristics of each entry's substance over the given open connection.
            foreach (SubstanceMassFraction smf in this)
                smf.Substance.ReadCharacteristicsFromDB(DbConnection);
        }

        /// <summary>
        /// Read characteristics properties from the DB.
        /// </summary>
        public void ReadCharactPropertiesFromDB(OleDbConnection DbConnection)
        {
            foreach (SubstanceMassFraction smf in this)
                smf.Substance.ReadCharactPropertiesFromDB(DbConnection);
        }

        /// <summary>
        /// Hides all substances characteristics.
        /// </summary>
        public void HideAllCharacteristic()
        {
            foreach (SubstanceMassFraction smf in this)
                smf.Substance.HideAllCharacteristic();
        }

        /// <summary>
        /// Sets don't show flag for substance dependent characteristic.
        /// </summary>
        /// <param name="dependentCharact">Dependent characteristic.</param>
        /// <param name="dontShowFlag">Don't show flag.</param>
        public void SetCharacteristicDontShowFlag(CharacteristicsCode dependentCharact, bool dontShowFlag)
        {
            // Applies the same flag to every entry's substance, not to the mixture itself.
            foreach (SubstanceMassFraction smf in this)
                smf.Substance.SetCharacteristicDontShowFlag(dependentCharact, dontShowFlag);
        }

        /// <summary>
        /// Represents a substance mixture in a string format, e.g. "вода (75); этанол (25)".
        /// </summary>
        public override String ToString()
        {
            String strStream = String.Empty;
            int i = 1;

            // An explicit name takes priority over the entries. The fixed placeholder text is
            // returned only when there is neither a name nor an entry.
            if (this.Count == 0 && String.IsNullOrEmpty(this._mixName) == true)
                strStream = "Пустой список...";
            else if (String.IsNullOrEmpty(this._mixName) == false)
                strStream = this._mixName;
            else
            {
                // Building a string from the substance mixture...
                foreach (SubstanceMassFraction smf in this)
                {
                    // The counter i tells whether the current entry is the last, so no trailing
                    // separator is added.
                    if (i < this.Count)
                        strStream = strStream + smf.SubstanceName + " (" + smf.MassFractionPercentage.ToString() + "); ";
                    else
                        strStream = strStream + smf.SubstanceName + " (" + smf.MassFractionPercentage.ToString() + ")";

                    i++;
                }
            }

            return strStream;
        }

        /// <summary>
        /// Edits the mixture.
        /// </summary>
        public bool EditMixture()
        {
            bool isOK;
            // The form edits a copy, so cancelling leaves this mixture unchanged.
            SubstancesMixtureForm frmSubMix = new SubstancesMixtureForm();

            frmSubMix.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frmSubMix.Mix = new SubstancesMixture(this);

            if (frmSubMix.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the name and entries are written back; the copy's heat process, loop number
                // and flags are not.
                this._mixName = frmSubMix.Mix.MixName;
                // Clear then AddRange replaces the entries in place, so holders of a reference to
                // this object see the edit.
                this.Clear();
                this.AddRange(frmSubMix.Mix);

                isOK = true;
            }
            else
                isOK = false;
            // The form is disposed after either dialog result.
            frmSubMix.Dispose();

            return isOK;
        }

        /// <summary>
        /// Clones current object.
        /// </summary>
        public SubstancesMixture Clone(SubstancesMixture orgSubstancesMixture)
        {
            // The copy is built from the argument, not from this instance, and shares the
            // argument's entries.
            return new SubstancesMixture(orgSubstancesMixture);
        }

        #endregion                          // Methodes
     }
}
