/*
 * Holds one catalogue row of a standard shell-and-tube heat exchanger. Setting ShellAndTubeID
 * stores the ID and at once reads that row through MyUtils.DbConnection, so the read-only
 * properties carry catalogue values only after such a set or a copy. The copy constructor takes
 * every field from another instance without touching the database. ToString gives the text the
 * catalogue drop-down lists, or a placeholder while the ID is 0.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace HeatExchange
{
    /// <summary>
    /// Характеристики стандартного кожухотрубчатого теплообменника из каталога (строка таблицы SHELLANDTUBE)
    /// </summary>
    [Serializable]
    public class ShellAndTubeCharacteristics
    {
        private int _shellAndTubeID;                // 0 - теплообменник не выбран
        private string _typeOfHeatExchangers;       // Обозначение теплообменника
        private double _heatTransferArea;           // Поверхность теплообмена, м.кв.
        private double _shellDiameter;              // Внутренний диаметр кожуха, мм
        private double _tubeLength;                 // Длина труб, мм
        private double _wallThiсkness;              // Толщина стенки труб, мм
        private double _tubeDiameter;               // Наружный диаметр труб, мм
        private double _tubeFlowArea;               // Площадь сечения одного хода по трубам, м.кв.
        private double _baffleFlowArea;             // Площадь сечения в вырезе перегородки, м.кв.
        private double _interBaffleFlowArea;        // Площадь сечения между перегородками, м.кв.
        private int _passesNumber;                  // Число ходов по трубам
        private int _tubeLayoutID;                  // Расположение труб (1 - шахматное, 2 - рядное)
        private int _tubeLayersNumber;              // Число рядов труб

        /// <summary>
        /// No database access here: the numeric fields stay 0 until ShellAndTubeID is set.
        /// </summary>
        public ShellAndTubeCharacteristics()
        {
            _shellAndTubeID = 0;
            _typeOfHeatExchangers = string.Empty;
        }

        /// <summary>
        /// Copies all thirteen fields directly, so a copy needs no open connection and keeps the
        /// values even if the catalogue row changes later.
        /// </summary>
        public ShellAndTubeCharacteristics(ShellAndTubeCharacteristics org)
        {
            _shellAndTubeID = org._shellAndTubeID;
            _typeOfHeatExchangers = org._typeOfHeatExchangers;
            _heatTransferArea = org._heatTransferArea;
            _shellDiameter = org._shellDiameter;
            _tubeLength = org._tubeLength;
            _wallThiсkness = org._wallThiсkness;
            _tubeDiameter = org._tubeDiameter;
            _tubeFlowArea = org._tubeFlowArea;
            _baffleFlowArea = org._baffleFlowArea;
            _interBaffleFlowArea = org._interBaffleFlowArea;
            _passesNumber = org._passesNumber;
            _tubeLayoutID = org._tubeLayoutID;
            _tubeLayersNumber = org._tubeLayersNumber;
        }

        /// <summary>
        /// Идентификатор теплообменника в каталоге; при установке характеристики читаются из БД (MyUtils.DbConnection)
        /// </summary>
        public int ShellAndTubeID
        {
            get { return _shellAndTubeID; }
            set
            {
                // The ID must be stored first, because ReadCharacteristicsFromDB queries by
                // _shellAndTubeID.
                _shellAndTubeID = value;
                // Every set reads the database, including a set to 0; if no row has the ID, the
                // fields keep the values of the unit read before while the ID and ToString follow
                // the new value.
                ReadCharacteristicsFromDB(MyUtils.DbConnection);
            }
        }

        /// <summary>
        /// The characteristics have no setters; they change only through ShellAndTubeID or the copy
        /// constructor.
        /// </summary>
        public string TypeOfHeatExchangers { get { return _typeOfHeatExchangers; } }
        public double HeatTransferArea { get { return _heatTransferArea; } }
        public double ShellDiameter { get { return _shellDiameter; } }
        public double TubeLength { get { return _tubeLength; } }
        public double WallThiсkness { get { return _wallThiсkness; } }
        public double TubeDiameter { get { return _tubeDiameter; } }
        public double TubeFlowArea { get { return _tubeFlowArea; } }
        public double BaffleFlowArea { get { return _baffleFlowArea; } }
        public double InterBaffleFlowArea { get { return _interBaffleFlowArea; } }
        public int PassesNumber { get { return _passesNumber; } }
        public int TubeLayoutID { get { return _tubeLayoutID; } }
        public int TubeLayersNumber { get { return _tubeLayersNumber; } }

        /// <summary>
        /// Чтение характеристик теплообменника с текущим идентификатором из БД
        /// </summary>
        public void ReadCharacteristicsFromDB(OleDbConnection DbConnection)
        {
            // A connection the caller holds open is left open.
            bool isDB_Closed = DbConnection.State == ConnectionState.Closed;
            if (isDB_Closed) { DbConnection.Open(); }

            // OleDb binds "?" parameters by position, so the parameter name below serves only to
            // reach it in the Parameters collection.
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM SHELLANDTUBE WHERE (SHELLANDTUBE.SHELLANDTUBE_ID=?);", DbConnection);
            cmd.Parameters.Add("SHELLANDTUBE_ID", OleDbType.UnsignedInt);
            cmd.Parameters["SHELLANDTUBE_ID"].Value = _shellAndTubeID;
            OleDbDataReader reader = cmd.ExecuteReader();
            // With no matching row the previous values are kept.
            while (reader.Read())
            {
                _typeOfHeatExchangers = Convert.ToString(reader["TYPE"]);
                _heatTransferArea = Convert.ToDouble(reader["HEAT_TRANSFER_AREA"]);
                _shellDiameter = Convert.ToDouble(reader["SHELL_DIAMETER"]);
                _tubeLength = Convert.ToDouble(reader["TUBE_LENGTH"]);
                _wallThiсkness = Convert.ToDouble(reader["WALL_THIСKNESS"]);
                _tubeDiameter = Convert.ToDouble(reader["TUBE_DIAMETER"]);
                _tubeFlowArea = Convert.ToDouble(reader["TUBE_FLOW_AREA"]);
                _baffleFlowArea = Convert.ToDouble(reader["BAFFLE_FLOW_AREA"]);
                _interBaffleFlowArea = Convert.ToDouble(reader["INTERBAFFLE_FLOW_AREA"]);
                _passesNumber = Convert.ToInt32(reader["PASSES_NUMBER"]);
                _tubeLayoutID = Convert.ToInt32(reader["TUBE_LAYOUT_ID"]);
                _tubeLayersNumber = Convert.ToInt32(reader["TUBE_LAYERS_NUMBER"]);
            }
            // The reader is closed before the connection, which may be closed just below.
            reader.Close();

            if (isDB_Closed) { DbConnection.Close(); }
        }

        public override string ToString()
        {
            // 0 is the "not chosen" ID, so no catalogue values are shown for it.
            if (_shellAndTubeID == 0)
                return "Не выбран...";

            // Numbers use the current culture, e.g. D=400, F=20.5, L=3000 and 2 passes give
            // "<type> D=400 мм, F=20,5 м.кв., L=3000 мм, ходов 2" under a Russian culture.
            return string.Format("{0} D={1} мм, F={2} м.кв., L={3} мм, ходов {4}",
                _typeOfHeatExchangers, _shellDiameter, _heatTransferArea, _tubeLength, _passesNumber);
        }
    }
}
