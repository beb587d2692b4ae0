/*
 * Holds one tabulated property of a working substance: a dependent characteristic as a function of
 * a determining one, with its unit names and a rule for converting between base and display units.
 * ReadDataSeriesFromDB first calls ReadCharactPropertiesFromDB to load the name, unit IDs, unit
 * names, scale factor and operator code. It then finds the substance's tabulation for the pair of
 * characteristics, sizes the DataSeries from a count query, and fills it sorted by X. Finally it
 * sets the edge values and builds the spline table. InterpValue and ReferenceValue read from that
 * series, while DependentPointCharactValue stores a user value in base units and shows it in
 * display units through ConvertToBase and ConvertToMisc. Both reading methods open the connection
 * only when it was closed and close it only in that case, so a caller's open connection stays
 * open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;

namespace HeatExchange
{
    //Реализует функциональность, присущую всем характеристикам рабочего тела
    [Serializable()]
    public class Characteristic
    {
        //Определяет надо ли исключить характеристику из просмотра пользователем
        [NonSerialized]
        private bool _dontShow;
        //Идентификатор размерности, в которую переведена характеристика
        private int _baseUnitID;
        //Идентификатор впомогательной размерности, в которую переведена характеристика
        private int _miscUnitID;
        //Представление единицы измерения характеристики при внешнем воздействии
        private string _baseUnitName;
        //Представление единицы измерения характеристики после внешнего воздействия
        private string _miscUnitName;
        //Коэффициент пересчета из базовых единиц в единицы внешнего воздействия
        private double _scaleFactor;
        //Код операции пересчета из базовых единиц в единицы внешнего воздействия
        private byte _operatorCode;
        //Необходимо ли преобразование базовой размерности в размерность внешнего представления
        private bool _useMiscUnit;
        //Порядок отображения характеристики
        private int _showOrder;
        //Табличная зависимость для расчетов
        [NonSerialized]
        private DataSeries _dataSeries;
        //Имя характеристики
        private string _charactName;
        //Зависимая характеристика
        private CharacteristicsCode _dependentCharactID;
        //Определяющая характеристика
        private CharacteristicsCode _determiningCharactID;
        //Левая граница определяющей характеристики
        private double _leftBound;
        //Правая граница определяющей характеристики
        private double _rightBound;
        //Максимальное значение зависимой характеристики
        private double _maxValue;
        //Минимальное значение зависимой характеристики
        private double _minValue;
        //Значение зависимой характеристики в точке
        private double _dependentPointCharactValue;
        //Значение определяющей характеристики в точке
        private double _determiningPointCharactValue;

        //Принимает истину если характеристика должна быть скрыта
        public bool DontShow
        {
            // Marked NonSerialized, so after deserialization this reads false whatever was set
            // before.
            get { return _dontShow; }
            set { _dontShow = value; }
        }
        //Идентификатор базовой размерности
        [Browsable(false)]
        public int BaseUnitID
        {
            get { return _baseUnitID; }
            set { _baseUnitID = value; }
        }
        //Идентификатор размерности внешнего представления
        [Browsable(false)]
        public int MiscUnitID
        {
            get { return _miscUnitID; }
            set { _miscUnitID = value; }
        }
        //Коэффициент пересчета из базовой размерности в размернсть внешнего представления
        [Browsable(false)]
        public double ScaleFactor
        {
            // Changing the factor does not rescale the stored base value; only later reads and
            // writes through DependentPointCharactValue see the new factor.
            get { return _scaleFactor; }
            set { _scaleFactor = value; }
        }
        //Код операции преобразования из базовой размерности в размернсть внешнего представления
        [Browsable(false)]
        public byte OperatorCode
        {
            get { return _operatorCode; }
            set { _operatorCode = value; }
        }
        //Необходимо ли преобразование до размерности внешнего представления
        [Browsable(false)]
        public bool UseMiscUnit
        {
            // Turning this on switches both UnitName and the value conversions at once; while it
            // is off, ConvertToMisc and ConvertToBase return their input unchanged.
            get { return _useMiscUnit; }
            set { _useMiscUnit = value; }
        }
        //Порядок отображения характеристик
        [Browsable(false)]
        public int ShowOrder
        {
            get { return _showOrder; }
            set { _showOrder = value; }
        }
        //Наименование характеристики
        [DisplayName("Наименование характеристики")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string CharacteristicName
        {
            // Read-only in a property grid but settable in code; ReadCharactPropertiesFromDB fills
            // it only while it is still null or empty, so a name set earlier survives a reload.
            get { return _charactName; }
            set { _charactName = value; }
        }
        //Определяющая характеристика
        [Browsable(false)]
        public CharacteristicsCode DeterminingCharactID
        {
            get { return _determiningCharactID; }
            set { _determiningCharactID = value; }
        }
        //Зависимая характеристика
        [Browsable(false)]
        public CharacteristicsCode DependentCharactID
        {
            get { return _dependentCharactID; }
            set { _dependentCharactID = value; }
        }
        //Левая граница определяющей характеристики
        [Browsable(false)]
        public double LeftBound
        {
            // Set to the smallest tabulated X by ReadDataSeriesFromDB, and NaN when the tabulation
            // has no points.
            get { return _leftBound; }
            set { _leftBound = value; }
        }
        //Правая граница определяющей характеристики
        [Browsable(false)]
        public double RightBound
        {
            get { return _rightBound; }
            set { _rightBound = value; }
        }
        //Максимальное значение зависимой характеристики
        [Browsable(false)]
        public double MaxValue
        {
            // Holds the largest tabulated Y in base units; unlike DependentPointCharactValue it is
            // never converted to display units.
            get { return _maxValue; }
            set { _maxValue = value; }
        }
        //Минимальное значение зависимой характеристики
        [Browsable(false)]
        public double MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }
        //Размерность
        [Browsable(true)]
        [DisplayName("Размерность")]
        public string UnitName
        {
            get
            {
                // Both names are empty strings until ReadCharactPropertiesFromDB has run, and an
                // unmatched unit in its left joins also leaves an empty name.
                return _useMiscUnit ? _miscUnitName : _baseUnitName;
            }
        }
        //Справочное значение зависимой характеристики из таблиц
        [DisplayName("Значение из БД")]
        [Browsable(true)]
        [Description("Справочное значение из БД при нормальных условиях")]
        public string ReferenceValue
        {
            get
            {
                string strValue;
                double Value;
                // When temperature depends on pressure, the table is read at 0.1; otherwise it is
                // read at 25.0. Both arguments are in the determining characteristic's tabulated
                // units, and only the result is converted to display units. The series must exist,
                // which after deserialization needs a ReadDataSeriesFromDB call first.
                if ((_dependentCharactID == CharacteristicsCode.T) & (_determiningCharactID  == CharacteristicsCode.P))
                    Value = ConvertToMisc(_dataSeries.InterpFunction(0.1));
                else
                    Value = ConvertToMisc(_dataSeries.InterpFunction(25.0));
                // Magnitudes from 0.001 up are shown with three decimals, so 12.3456 becomes
                // "12.346". Magnitudes from 0.000001 up get six decimals, and the rest use
                // exponent form.
                if (((Value >= 0.001) | (Value <= -0.001)))
                    strValue = String.Format("{0:0.000}", Value);
                else if (((Value >= 0.000001) | (Value <= -0.000001)))
                    strValue = String.Format("{0:0.000000}", Value);
                else if (Value == 0.0)
                    strValue = String.Format("0.000\n");
                else
                    strValue = String.Format("{0:0.###e+00}", Value);
                // In the exponent branch, a value such as 0.000000025 gives "2.5e-08", with
                // trailing zeros of the mantissa dropped by the # placeholders.
                return strValue;
            }
        }

        //Конструктор класса по умолчанию
        public Characteristic()
        {
            //инициализация переменных класса
            //объект с табличными данными
            _dataSeries = new DataSeries();
            // NaN here means that no user value has been entered; InterpValue tests for it and
            // falls back to the table.
            _dependentPointCharactValue = double.NaN;
            _determiningPointCharactValue = double.NaN;
            _charactName = string.Empty;
            _dependentCharactID = CharacteristicsCode.NONE;
            _determiningCharactID = CharacteristicsCode.NONE;
            // The bounds and the range stay NaN until ReadDataSeriesFromDB fills them from the
            // tabulation.
            _leftBound = double.NaN;
            _rightBound = double.NaN;
            _minValue = double.NaN;
            _maxValue = double.NaN;
            _dontShow = false;
            _baseUnitID = 0;
            _miscUnitID = 0;
            // A factor of 1 with operator 1 makes both conversions the identity, even if
            // UseMiscUnit is later turned on before any database read.
            _scaleFactor = 1.0;
            _operatorCode = 1;
            _useMiscUnit = false;
            _baseUnitName = string.Empty;
            _miscUnitName = string.Empty;
            _showOrder = 0;
        }

        //Конструктор класса передающий зависимую и определяющую характеристики
        public Characteristic(CharacteristicsCode determiningCharactID, CharacteristicsCode dependentCharactID)
            : this()
        {
            // The parameters come in the order determining, then dependent, which is the reverse
            // of the assignment order here.
            _dependentCharactID = dependentCharactID;
            _determiningCharactID = determiningCharactID;
        }

        //Конструктор копирования
        public Characteristic(Characteristic orgCharacteristic)
        {
            _dependentPointCharactValue = orgCharacteristic._dependentPointCharactValue;
            _determiningPointCharactValue = orgCharacteristic._determiningPointCharactValue;
            // The same series object is assigned rather than a new one being built, so the copy
            // and the original read one table, and a later reload through either is seen by both.
            _dataSeries = orgCharacteristic._dataSeries;
            _charactName = orgCharacteristic._charactName;
            _dependentCharactID = orgCharacteristic._dependentCharactID;
            _determiningCharactID = orgCharacteristic._determiningCharactID;
            _leftBound = orgCharacteristic._leftBound;
            _rightBound = orgCharacteristic._rightBound;
            _minValue = orgCharacteristic._minValue;
            _maxValue = orgCharacteristic._maxValue;
            _dontShow = orgCharacteristic._dontShow;
            _baseUnitID = orgCharacteristic._baseUnitID;
            _miscUnitID = orgCharacteristic._miscUnitID;
            _scaleFactor = orgCharacteristic._scaleFactor;
            _operatorCode = orgCharacteristic._operatorCode;
            _useMiscUnit = orgCharacteristic._useMiscUnit;
            _baseUnitName = orgCharacteristic._baseUnitName;
            _miscUnitName = orgCharacteristic._miscUnitName;
            _showOrder = orgCharacteristic._showOrder;
        }

        //Задаваемое пользователем значение характеристики
        [DisplayName("Введенное значение")]
        [Browsable(true)]
        public double DependentPointCharactValue
        {
            get 
            {
                // The stored base value is converted on every read. For example, with operator 1
                // and a factor of 1000, a stored 0.5 is shown as 500. NaN stays NaN through the
                // multiply or divide.
                return ConvertToMisc(_dependentPointCharactValue);
            }
            
            // The conversion uses the unit settings in force at the time of the write: entering
            // 500 with operator 1 and a factor of 1000 stores 0.5.
            set { _dependentPointCharactValue = ConvertToBase(value); }
        }

        //Задаваемое пользователем значения определяющей характеристики в точке расчета
        [Browsable(false)]
        public double DeterminingPointCharactValue
        {
            // Unlike the dependent value, this value is stored and returned as given, without unit
            // conversion.
            get { return _determiningPointCharactValue; }
            set { _determiningPointCharactValue = value; }
        }

        /// <summary>
        /// Exposes the live series object, so callers that change it change this characteristic's
        /// table; it is null after deserialization until ReadDataSeriesFromDB recreates it.
        /// </summary>
        [Browsable(false)]
        public DataSeries DSeries
        {
            get { return _dataSeries; }
        }

        //Чтение из БД свойств характеристики - не табличное значение!!!
        //Действие пользователя направлено для получения информации
        public void ReadCharactPropertiesFromDB(OleDbConnection DbConnection)
        {
            StringBuilder strQuery = new StringBuilder();
            OleDbCommand ExecComm;
            OleDbDataReader readerOfData;
            // Remembers whether this method opened the connection, so that it closes only a
            // connection it opened itself.
            bool CloseConnectionAfter = DbConnection.State == ConnectionState.Closed;
            // The properties are looked up by the dependent characteristic, since that is the one
            // whose units and name are shown.
            int CharactIDValue = (int)_dependentCharactID;

            if (CloseConnectionAfter)
                DbConnection.Open();

            strQuery.Append("SELECT CHARACTERISTICS.CHARACTERISTIC_NAME, CHARACTERISTICS.BASE_UNIT_ID, CHARACTERISTICS.MISC_UNIT_ID, UNITS.UNIT_NAME AS BASE_UNIT_NAME, UNITS_1.UNIT_NAME AS MICS_UNIT_NAME ");
            strQuery.Append("FROM (CHARACTERISTICS LEFT JOIN UNITS ON CHARACTERISTICS.BASE_UNIT_ID = UNITS.UNIT_ID) LEFT JOIN UNITS AS UNITS_1 ON CHARACTERISTICS.MISC_UNIT_ID = UNITS_1.UNIT_ID ");
            strQuery.Append("WHERE (CHARACTERISTICS.CHARACTERISTIC_ID=?);");
            ExecComm = new OleDbCommand(strQuery.ToString(), DbConnection);
            // OleDb binds ? placeholders by position, so parameters must be added in the same
            // order as the placeholders appear; the names serve only for the indexer lookups
            // below.
            ExecComm.Parameters.Add("CHARACTERISTIC_ID", OleDbType.UnsignedInt);
            ExecComm.Parameters["CHARACTERISTIC_ID"].Value = CharactIDValue;
            readerOfData = ExecComm.ExecuteReader();

            // If several rows match, the last one wins; if none match, the unit fields keep their
            // previous values.
            while (readerOfData.Read())
            {
                if (string.IsNullOrEmpty(_charactName))
                    _charactName = Convert.ToString(readerOfData["CHARACTERISTIC_NAME"]);
                // Convert.ToInt32 throws on DBNull, so a characteristic row with a null unit ID
                // makes this read fail.
                _baseUnitID = Convert.ToInt32(readerOfData["BASE_UNIT_ID"]);
                _miscUnitID = Convert.ToInt32(readerOfData["MISC_UNIT_ID"]);
                // The left joins give DBNull when a unit is missing, which Convert.ToString turns
                // into an empty string.
                _baseUnitName = Convert.ToString(readerOfData["BASE_UNIT_NAME"]);
                _miscUnitName = Convert.ToString(readerOfData["MICS_UNIT_NAME"]);
            }
            readerOfData.Close();

            // A converter is looked up only for differing units. If no UNITCONVERTER row matches,
            // the factor and operator from before are kept.
            if (_baseUnitID != _miscUnitID)
            {
                strQuery.Remove(0, strQuery.Length);
                strQuery.Append("SELECT UNITCONVERTER.SCALEFACTOR, UNITCONVERTER.OPERATOR ");
                strQuery.Append("FROM UNITCONVERTER ");
                strQuery.Append("WHERE (UNITCONVERTER.FROM_UNIT_ID=?) AND (UNITCONVERTER.TO_UNIT_ID=?);");
                ExecComm = new OleDbCommand(strQuery.ToString(), DbConnection);
                ExecComm.Parameters.Add("FROM_UNIT_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters.Add("TO_UNIT_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters["FROM_UNIT_ID"].Value = _baseUnitID;
                ExecComm.Parameters["TO_UNIT_ID"].Value = _miscUnitID;
                readerOfData = ExecComm.ExecuteReader();
                while (readerOfData.Read())
                {
                    _scaleFactor = Convert.ToDouble(readerOfData["SCALEFACTOR"]);
                    _operatorCode = Convert.ToByte(readerOfData["OPERATOR"]);
                }
                readerOfData.Close();
            }
            else
            {
                // Equal units force the identity conversion, so a factor left over from an earlier
                // read cannot apply.
                _scaleFactor = 1.0;
                _operatorCode = 1;
            }

            // Only a connection opened at the top of this method is closed here.
            if (CloseConnectionAfter)
                DbConnection.Close();
        }


        //Чтение из БД табличных значений даной характеристики
        //Действия направлены на инициализацию БД
        public void ReadDataSeriesFromDB(OleDbConnection DbConnection, int SubstanceID)
        {
            StringBuilder strQuery = new StringBuilder();
            OleDbCommand ExecComm;
            OleDbDataReader readerOfData;
            int DetermCharactID;
            int DependCharactID;
            int CurrentTabulationID;
            int NumberOfTabPoints;
            int IndexOfTabRecord;
            double TabMaxValueX = 0;
            double TabMaxValueY = 0;
            double TabMinValueX = 0;
            double TabMinValueY = 0;
            bool CloseConnectionAfter;

            DetermCharactID = (int)_determiningCharactID;
            DependCharactID = (int)_dependentCharactID;
            CloseConnectionAfter = DbConnection.State == ConnectionState.Closed;
            if (CloseConnectionAfter)
                DbConnection.Open();

            try
            {
                // Runs after this method has opened the connection, so the nested call sees it
                // open, leaves it open, and the following queries can reuse it.
                ReadCharactPropertiesFromDB(DbConnection);

                // The inner join with TABULATIONDATA keeps only tabulations that have at least one
                // data row.
                strQuery.Append("SELECT TABULATIONS.TABULATION_ID ");
                strQuery.Append("FROM (SUBSTANCES INNER JOIN TABULATIONS ON SUBSTANCES.SUBSTANCE_ID = TABULATIONS.SUBSTANCE_ID) INNER JOIN TABULATIONDATA ON TABULATIONS.TABULATION_ID = TABULATIONDATA.TABULATION_ID ");
                strQuery.Append("WHERE (((SUBSTANCES.SUBSTANCE_ID) = ?) And ((TABULATIONS.ABSCISSA_ID) = ?) And ((TABULATIONS.ORDINATE_ID) = ?)) ");
                ExecComm = new OleDbCommand(strQuery.ToString(), DbConnection);
                ExecComm.Parameters.Add("SUBSTANCE_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters.Add("ABSCISSA_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters.Add("ORDINATE_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters["SUBSTANCE_ID"].Value = SubstanceID;
                ExecComm.Parameters["ABSCISSA_ID"].Value = DetermCharactID;
                ExecComm.Parameters["ORDINATE_ID"].Value = DependCharactID;
                // ExecuteScalar returns the first column of the first row, or null when nothing
                // matches, and Convert.ToInt32(null) gives 0. In that case the later queries run
                // with tabulation ID 0.
                CurrentTabulationID = Convert.ToInt32(ExecComm.ExecuteScalar());

                //получить информацию о количестве точек в таблице
                //определить максимальные и миниимальные значения
                strQuery.Remove(0, strQuery.Length);
                strQuery.Append("SELECT Min(TABULATIONDATA.TABULATION_DATA_X) AS MIN_X, Max(TABULATIONDATA.TABULATION_DATA_X) AS MAX_X, ");
                strQuery.Append("Min(TABULATIONDATA.TABULATION_DATA_Y) AS MIN_Y, Max(TABULATIONDATA.TABULATION_DATA_Y) AS MAX_Y, ");
                strQuery.Append("Count(TABULATIONDATA.TABULATION_DATA_ID) AS TABULATION_COUNT ");
                strQuery.Append("FROM TABULATIONDATA WHERE (((TABULATIONDATA.TABULATION_ID)=?))");
                ExecComm = new OleDbCommand(strQuery.ToString(), DbConnection);
                ExecComm.Parameters.Add("TABULATION_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters["TABULATION_ID"].Value = CurrentTabulationID;
                readerOfData = ExecComm.ExecuteReader();
                // The aggregate query returns a single row, but the count starts at 0 in case the
                // reader yields nothing.
                NumberOfTabPoints = 0;
                while (readerOfData.Read())
                {
                    NumberOfTabPoints = Convert.ToInt32(readerOfData["TABULATION_COUNT"]);
                    if (NumberOfTabPoints != 0)
                    {
                        TabMinValueX = Convert.ToDouble(readerOfData["MIN_X"]);
                        TabMaxValueX = Convert.ToDouble(readerOfData["MAX_X"]);
                        TabMinValueY = Convert.ToDouble(readerOfData["MIN_Y"]);
                        TabMaxValueY = Convert.ToDouble(readerOfData["MAX_Y"]);
                    }
                    else
                    {
                        TabMinValueX = double.NaN;
                        TabMaxValueX = double.NaN;
                        TabMinValueY = double.NaN;
                        TabMaxValueY = double.NaN;
                    }
                }
                readerOfData.Close();

                // A NonSerialized series is null after deserialization, so it is recreated before
                // any use.
                if (_dataSeries == null)
                    _dataSeries = new DataSeries(); 
                // The arrays are sized from the count query, and the point query below applies the
                // same TABULATION_ID filter, so the index it writes runs from 0 to count minus 1.
                _dataSeries.AllocateArrays(NumberOfTabPoints);
                // The Y extremes become the dependent range and the X extremes become the
                // determining bounds, all in base units.
                _minValue = TabMinValueY;
                _maxValue = TabMaxValueY;
                _leftBound = TabMinValueX;
                _rightBound = TabMaxValueX;

                //Считывание точек таблиц
                strQuery.Remove(0, strQuery.Length);
                strQuery.Append("SELECT TABULATIONDATA.TABULATION_ID, TABULATIONDATA.TABULATION_DATA_X, TABULATIONDATA.TABULATION_DATA_Y ");
                strQuery.Append("FROM TABULATIONDATA ");
                strQuery.Append("WHERE (((TABULATIONDATA.TABULATION_ID)=?)) ");
                // Sorting by X puts the smallest X at index 0 and the largest X at the last index,
                // which the edge values set after the try block rely on.
                strQuery.Append("ORDER BY TABULATIONDATA.TABULATION_DATA_X;");
                ExecComm = new OleDbCommand(strQuery.ToString(), DbConnection);
                ExecComm.Parameters.Add("TABULATION_ID", OleDbType.UnsignedInt);
                ExecComm.Parameters["TABULATION_ID"].Value = CurrentTabulationID;
                readerOfData = ExecComm.ExecuteReader();
                IndexOfTabRecord = 0;
                while (readerOfData.Read())
                {
                    // The points are stored in reading order under a running index.
                    _dataSeries.SetData(IndexOfTabRecord, 
                        Convert.ToDouble(readerOfData["TABULATION_DATA_X"]), 
                        Convert.ToDouble(readerOfData["TABULATION_DATA_Y"]));
                    IndexOfTabRecord++;
                }
                readerOfData.Close();
            }
            finally
            {
                // Closed here too when a query or conversion throws.
                if (CloseConnectionAfter)
                    DbConnection.Close();
            }

            // This runs after the finally block, so it uses the already filled series. For X
            // values 10, 20, 30 with Y values 1, 2, 3, the value before the table is 1 and the
            // value after it is 3.
            if (_dataSeries.Size > 0)
                _dataSeries.BeforeFunctionValue = _dataSeries.GetDataY(0);
            else
                _dataSeries.BeforeFunctionValue = double.NaN;

            // With a single point, both edge values equal that point's Y; with no points, both are
            // NaN.
            if (_dataSeries.Size > 1)
                _dataSeries.AfterFunctionValue = _dataSeries.GetDataY(_dataSeries.Size - 1);
            else if (_dataSeries.Size > 0)
                _dataSeries.AfterFunctionValue = _dataSeries.GetDataY(0);
            else
                _dataSeries.AfterFunctionValue = double.NaN;

            // Built last, after all points and both edge values are in place.
            _dataSeries.BuildSplineTable(true);
        }

        /// <summary>
        /// Returns a result in base units, with no conversion to display units.
        /// </summary>
        public double InterpValue(double x)
        {
            double Value;

            // A user value overrides the table unless it is NaN or exactly zero, so an entered 0
            // falls back to interpolation at x.
            if ((double.IsNaN(_dependentPointCharactValue)) || (_dependentPointCharactValue == 0))
                Value = _dataSeries.InterpFunction(x);
            else
                Value = _dependentPointCharactValue;
            return Value;
        }

        public override string ToString()
        {
            // Returns the characteristic name, which is an empty string until it is set or read
            // from the database.
            return _charactName;
        }

        //Преобразованиедля внешнего представления
        private double ConvertToMisc(double value)
        {
            // Operator 1 multiplies by the factor and operator 2 divides by it; any other code
            // returns the value unchanged. For example, with operator 2 and a factor of 4, a base
            // value of 8 is shown as 2.
            double result = value;

            if (_useMiscUnit)
                switch (_operatorCode)
                {
                    case 1:
                        result = value * _scaleFactor;
                        break;
                    case 2:
                        result = value / _scaleFactor;
                        break;
                }

            return result;
        }

       //Преобразованиедля внутреннего представления
        private double ConvertToBase(double value)
        {
            // Inverts ConvertToMisc with the same operator code, so a round trip returns the
            // original value up to floating-point rounding. For example, with operator 2 and a
            // factor of 4, an entered 2 is stored as 8.
            double result = value;

            if (_useMiscUnit)
                switch (_operatorCode)
                {
                    case 1:
                        result = value / _scaleFactor;
                        break;
                    case 2:
                        result = value * _scaleFactor;
                        break;
                }

            return result;
        }

    }//Class Characteristic
}
