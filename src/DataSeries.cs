/// <summary>
/// Holds a tabulated function as parallel x and y arrays and interpolates between the points.
/// Callers size the arrays with AllocateArrays, fill them with SetData, then call BuildSplineTable
/// so that _c holds the coefficients InterpFunction reads. The x values must ascend, because the
/// range checks treat the first and last x as the ends of the table. Outside the table,
/// InterpFunction returns the caller-set BeforeFunctionValue or AfterFunctionValue instead of
/// extrapolating.
/// </summary>
public class DataSeries
{
    private double[] _x;
    private double[] _y;
    /// <summary>
    /// Spline coefficient table filled by BuildSplineTable; it is null until then, and after a
    /// build with fewer than two points.
    /// </summary>
    private double[] _c;

    private int _size;
    public int Size
    {
        get
        {
            return _size;
        }
    }

    private double _beforeFunctionValue;
    public double BeforeFunctionValue
    {
        get
        {
            return _beforeFunctionValue;
        }
        set
        {
            _beforeFunctionValue = value;
        }
    }

    private double _afterFunctionValue;
    public double AfterFunctionValue
    {
        get
        {
            return _afterFunctionValue;
        }
        set
        {
            _afterFunctionValue = value;
        }
    }

    public DataSeries()
    {
        _x = null;
        _y = null;
        _c = null;
        _size = 0;
    }

    public DataSeries(DataSeries orgDataSeries)
    {
        _size = orgDataSeries._size;
        // Clone gives the copy its own arrays, so later SetData calls on one series leave the
        // other unchanged.
        _x = orgDataSeries._x == null ? null : (double[])orgDataSeries._x.Clone();
        _y = orgDataSeries._y == null ? null : (double[])orgDataSeries._y.Clone();
        _c = orgDataSeries._c == null ? null : (double[])orgDataSeries._c.Clone();
        _beforeFunctionValue = orgDataSeries._beforeFunctionValue;
        _afterFunctionValue = orgDataSeries._afterFunctionValue;
    }

    public void AllocateArrays(int size)
    {
        _size = size;
        
        _x = new double[_size];
        _y = new double[_size];
    }

    public void SetData(int itemIndex, double x, double y)
    {
        _x[itemIndex] = x;
        _y[itemIndex] = y; 
    }

    public double GetDataX(int itemIndex)
    {
        return _x[itemIndex];
    }

    public double GetDataY(int itemIndex)
    {
        return _y[itemIndex]; 
    }

    public void BuildSplineTable(bool isCubic)
    {
        // A single point gives no spline, so the table is cleared; InterpFunction never reads it
        // in that case.
        if (_size > 1)
        {
            if (isCubic)
            {
                // The boundary arguments 2 and 0.0 at both ends ask for zero second derivatives,
                // which gives a natural cubic spline.
                spline3.buildcubicspline(_x, _y, _size,
                    2, 0.0,
                    2, 0.0,
                    ref _c);
            }
            else
            {
                spline3.buildlinearspline(_x, _y, _size, ref _c);
            }
        }
        else
        {
            _c = null;
        }
    }

    public double InterpFunction(double x)
    {
        double retVal;

        if (_size > 0)
        {
            // Exact matches at the first and last x return the stored y directly. With one point,
            // every x falls into one of these four branches, so the spline is only reached
            // strictly inside a table of two or more points.
            if (x < _x[0])
            {
                retVal = _beforeFunctionValue;
            }
            else if (x == _x[0])
            {
                retVal = _y[0];
            }
            else if (x == _x[_size - 1])
            {
                retVal = _y[_size - 1];
            }
            else if (x > _x[_size - 1])
            {
                retVal = _afterFunctionValue;
            }
            else
            {
                retVal = spline3.splineinterpolation(ref _c, x);
            }
        }
        else
        {
            retVal = double.NaN;
        }

        return retVal;
    }
}
