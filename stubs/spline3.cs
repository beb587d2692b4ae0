// Stands in for `spline3`, the spline routine of an outside numerical library that DataSeries.cs
// calls: natural cubic (second derivatives given at both ends) and linear splines over ascending x,
// and interpolation from the routine's own coefficient table. Written from its callers.
//
// Table c: c[0] = n, c[1] = kind (1 linear, 3 cubic), c[2 .. n+1] = x, then for each interval i the
// coefficients a, b, c, d of y = a + b*t + c*t^2 + d*t^3 with t = x - x[i].
public class spline3
{
    public static void buildlinearspline(double[] x, double[] y, int n, ref double[] c)
    {
        c = NewTable(x, n, 1);
        for (int i = 0; i < n - 1; i++)
            SetInterval(c, n, i, y[i], (y[i + 1] - y[i]) / (x[i + 1] - x[i]), 0.0, 0.0);
    }

    // Only boundary type 2 (the second derivative boundl/boundr given at the ends) is supported;
    // the callers use it with 0.0, the natural spline.
    public static void buildcubicspline(double[] x, double[] y, int n,
        int boundltype, double boundl, int boundrtype, double boundr, ref double[] c)
    {
        if (boundltype != 2 || boundrtype != 2)
            throw new System.NotSupportedException("spline3: only boundary type 2 is supported");
        // Second derivatives m: h[i-1] m[i-1] + 2 (h[i-1] + h[i]) m[i] + h[i] m[i+1] = 6 (s[i] - s[i-1]),
        // with s the slopes, solved by the tridiagonal sweep.
        double[] m = new double[n];
        double[] diag = new double[n];
        double[] rhs = new double[n];
        m[0] = boundl;
        m[n - 1] = boundr;
        for (int i = 1; i < n - 1; i++)
        {
            double h0 = x[i] - x[i - 1], h1 = x[i + 1] - x[i];
            diag[i] = 2.0 * (h0 + h1);
            rhs[i] = 6.0 * ((y[i + 1] - y[i]) / h1 - (y[i] - y[i - 1]) / h0);
            if (i == 1)
                rhs[i] -= h0 * m[0];
            else
            {
                double f = h0 / diag[i - 1];
                diag[i] -= f * h0;
                rhs[i] -= f * rhs[i - 1];
            }
            if (i == n - 2)
                rhs[i] -= h1 * m[n - 1];
        }
        for (int i = n - 2; i >= 1; i--)
            m[i] = (rhs[i] - (i < n - 2 ? (x[i + 1] - x[i]) * m[i + 1] : 0.0)) / diag[i];

        c = NewTable(x, n, 3);
        for (int i = 0; i < n - 1; i++)
        {
            double h = x[i + 1] - x[i];
            SetInterval(c, n, i, y[i], (y[i + 1] - y[i]) / h - h * (2.0 * m[i] + m[i + 1]) / 6.0,
                m[i] / 2.0, (m[i + 1] - m[i]) / (6.0 * h));
        }
    }

    // Outside [x[0], x[n-1]] the first or last interval's polynomial is extended.
    public static double splineinterpolation(ref double[] c, double x)
    {
        int n = (int)c[0];
        int lo = 0, hi = n - 2;
        while (lo < hi)
        {
            int mid = (lo + hi + 1) / 2;
            if (x >= c[2 + mid])
                lo = mid;
            else
                hi = mid - 1;
        }
        int k = 2 + n + 4 * lo;
        double t = x - c[2 + lo];
        return c[k] + t * (c[k + 1] + t * (c[k + 2] + t * c[k + 3]));
    }

    private static double[] NewTable(double[] x, int n, int kind)
    {
        double[] c = new double[2 + n + 4 * (n - 1)];
        c[0] = n;
        c[1] = kind;
        System.Array.Copy(x, 0, c, 2, n);
        return c;
    }

    private static void SetInterval(double[] c, int n, int i, double a, double b, double cc, double d)
    {
        int k = 2 + n + 4 * i;
        c[k] = a;
        c[k + 1] = b;
        c[k + 2] = cc;
        c[k + 3] = d;
    }
}
