/*
 * Provides finite-difference partial derivatives and root finders: bisection for one equation and
 * Newton's method for systems of two or three equations. The Newton routines build the Jacobian
 * from the forward-difference helpers, which all share the step h. They invert the Jacobian with
 * explicit formulas and update all unknowns together. Callers pass the equations as delegates and
 * get the roots back through ref parameters. All the methods are static and keep no state between
 * calls.
 */
using System;
using System.Linq;

/// <summary>
/// Численные методы, используемые при расчетах
/// </summary>
class NumericalCalculations
{
    /// <summary>
    /// Equations are passed in as these delegates, so any lambda or method with matching arity can
    /// be differentiated or solved.
    /// </summary>
    public delegate double OneVariableFunction(double x);
    public delegate double TwoVariableFunction(double x1, double x2);
    public delegate double ThreeVariableFunction(double x1, double x2, double x3);

    /// <summary>
    /// This is the forward-difference step shared by all the derivative helpers. The error of the
    /// estimate grows roughly with h, while a much smaller h loses digits to cancellation in F(x +
    /// h) - F(x).
    /// </summary>
    private const double h = .0001; // точность вычисления производных

    /// <summary>
    /// Forward difference, calling F twice. For F(x) = x*x at x = 1 it gives (1.00020001 - 1) /
    /// 0.0001 = 2.0001, against the exact 2.
    /// </summary>
    public static double Derivative(double x, OneVariableFunction F)
    {
        return (F(x + h) - F(x)) / h;
    }
    /// <summary>
    /// The partial-derivative helpers use the same forward difference: they shift only the named
    /// argument by h and hold the others fixed. The overloads differ only in the number of
    /// arguments.
    /// </summary>
    public static double DerivativeFirstArg(double x1, double x2, TwoVariableFunction F)
    {
        return (F(x1 + h, x2) - F(x1, x2)) / h;
    }
    public static double DerivativeFirstArg(double x1, double x2, double x3, ThreeVariableFunction F)
    {
        return (F(x1 + h, x2, x3) - F(x1, x2, x3)) / h;
    }

    public static double DerivativeSecondArg(double x1, double x2, TwoVariableFunction F)
    {
        return (F(x1, x2 + h) - F(x1, x2)) / h;
    }
    public static double DerivativeSecondArg(double x1, double x2, double x3, ThreeVariableFunction F)
    {
        return (F(x1, x2 + h, x3) - F(x1, x2, x3)) / h;
    }

    public static double DerivativeThirdArg(double x1, double x2, double x3, ThreeVariableFunction F)
    {
        return (F(x1, x2, x3 + h) - F(x1, x2, x3)) / h;
    }

    /// <summary>
    /// Finds x in [a, b] with F(x) = rightval by halving the interval until it is no wider than
    /// epsilon, then returns the last midpoint. If F(a) - rightval and F(b) - rightval have the
    /// same sign, the interval narrows toward b and a value near b is returned.
    /// </summary>
    public static double BipartitioningMethod(double a, double b, OneVariableFunction F, double rightval)
    {
        double c;
        double epsilon = 0.00001;
        // If |b - a| is already at most epsilon, the loop is skipped and 0 is returned rather than
        // a point of the interval.
        c = 0; 
        while (Math.Abs(b - a) > epsilon)
        {            
            c = (a + b) * .5;           
            // The same sign at a and at the midpoint means the crossing lies in [c, b]; a zero
            // product moves b to c. Example with F(x) = x*x, rightval = 2 and [0, 2]: c = 1 gives
            // (-2)(-1) > 0, so a = 1; then c = 1.5 gives (-1)(0.25) < 0, so b = 1.5. The interval
            // keeps shrinking toward about 1.41421.
            if ((F(a) - rightval) * (F(c) - rightval) > 0) a = c;
            else b = c;
        }
        return c;
    }
    public static double BipartitioningMethod(double a, double b, OneVariableFunction F)
    {
        // This overload finds a root of F itself, using 0 as the target value.
        return BipartitioningMethod(a, b, F, 0);
    }

    /// <summary>
    /// Solves F1(x1, x2) = 0 and F2(x1, x2) = 0 by Newton's method. It starts from the incoming x1
    /// and x2, which are overwritten with the result. The loop ends only when a step becomes small,
    /// so a start from which the iteration does not settle keeps it running.
    /// </summary>
    public static void NewtonMethod2(ref double x1, ref double x2, TwoVariableFunction F1, TwoVariableFunction F2)
    {
        double t;
        // Starts above the tolerance so that the loop body runs at least once.
        double epsilon = 1;

        double[] F = new double[2]; // лево для текущего приближения
        double[] x = new double[2];
        double[] xn = new double[2];
        double[,] W = new double[2, 2]; // Матрица Якоби
        double[,] IW = new double[2, 2]; // Матрица, обратная к матрице Якоби

        int iter = 0;

        x[0] = x1;
        x[1] = x2;        

        while (epsilon > 0.000001)
        {   
            F[0] = F1(x[0], x[1]);
            F[1] = F2(x[0], x[1]);

            W[0, 0] = DerivativeFirstArg(x[0], x[1], F1);
            W[0, 1] = DerivativeSecondArg(x[0], x[1], F1);
            W[1, 0] = DerivativeFirstArg(x[0], x[1], F2);
            W[1, 1] = DerivativeSecondArg(x[0], x[1], F2);

            // t is the Jacobian determinant. The 2x2 inverse swaps the diagonal, negates the
            // off-diagonal and divides by t. A zero determinant produces infinite or NaN entries.
            t = W[0, 0] * W[1, 1] - W[1, 0] * W[0, 1];
            IW[0, 0] = W[1, 1] / t;
            IW[1, 1] = W[0, 0] / t;
            IW[1, 0] = -W[1, 0] / t;
            IW[0, 1] = -W[0, 1] / t;

            // Newton step x_new = x - W^-1 F; t and f are reused here for the two step components.
            t = IW[0, 0] * F[0] + IW[0, 1] * F[1];
            double f = IW[1, 0] * F[0] + IW[1, 1] * F[1];
            xn[0] = x[0] - t;            
            xn[1] = x[1] - f;

            // The convergence measure is the largest squared change. Stopping at 1e-6 therefore
            // means each unknown moved less than 0.001 in the last step. A NaN change compares
            // false and also ends the loop.
            t = (xn[0] - x[0]) * (xn[0] - x[0]);
            f = (xn[1] - x[1]) * (xn[1] - x[1]);

            epsilon = Math.Max(t, f); 
            x[0] = xn[0];
            x[1] = xn[1];
            iter++;
        }
        x1 = xn[0];
        x2 = xn[1];    
    }

    /// <summary>
    /// Three-equation form of NewtonMethod2, with the same start, in-place result and stopping
    /// rule. Its nine forward-difference Jacobian entries cost 18 function calls per iteration,
    /// plus 3 calls for the residuals.
    /// </summary>
    public static void NewtonMethod3(ref double x1, ref double x2, ref double x3,
        ThreeVariableFunction F1, ThreeVariableFunction F2, ThreeVariableFunction F3)
    {
        double c, f, z, t, y;
        double epsilon = 1;

        double[] F = new double[3]; // лево для текущего приближения
        double[] x = new double[3];
        double[] xn = new double[3];
        double[,] W = new double[3, 3]; // Матрица Якоби
        double[,] IW = new double[3, 3]; // Матрица, обратная к матрице Якоби
        double y0, y1, y2;

        int iter = 0;

        x[0] = x1;
        x[1] = x2;
        x[2] = x3;

        while (epsilon > 0.000001)        
        {            
            F[0] = F1(x[0], x[1], x[2]);
            F[1] = F2(x[0], x[1], x[2]);
            F[2] = F3(x[0], x[1], x[2]);

            W[0, 0] = DerivativeFirstArg(x[0], x[1], x[2], F1);
            W[0, 1] = DerivativeSecondArg(x[0], x[1], x[2], F1);
            W[0, 2] = DerivativeThirdArg(x[0], x[1], x[2], F1);

            W[1, 0] = DerivativeFirstArg(x[0], x[1], x[2], F2);
            W[1, 1] = DerivativeSecondArg(x[0], x[1], x[2], F2);
            W[1, 2] = DerivativeThirdArg(x[0], x[1], x[2], F2);

            W[2, 0] = DerivativeFirstArg(x[0], x[1], x[2], F3);
            W[2, 1] = DerivativeSecondArg(x[0], x[1], x[2], F3);
            W[2, 2] = DerivativeThirdArg(x[0], x[1], x[2], F3);
           
            // c is the Jacobian determinant by cofactor expansion. In each block below, z is the
            // same expansion negated and f equals c, so each entry reduces to -t / c. That is a
            // signed 2x2 minor over the determinant, the transposed cofactor entry that makes IW
            // the inverse Jacobian.
            c = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];

            t = -W[1, 1] * W[2, 2] + W[1, 2] * W[2, 1];
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[0, 0] = y * f / c;

            t = -(-W[0, 1] * W[2, 2] + W[0, 2] * W[2, 1]);
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[0, 1] = y * f / c;

            t = -(W[0, 1] * W[1, 2] - W[0, 2] * W[1, 1]);
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[0, 2] = y * f / c;

            t = -(-W[1, 0] * W[2, 2] + W[1, 2] * W[2, 0]);
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[1, 0] = y * f / c;

            t = -W[0, 0] * W[2, 2] + W[0, 2] * W[2, 0];
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[1, 1] = y * f / c;

            t = W[0, 0] * W[1, 2] - W[0, 2] * W[1, 0];
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[1, 2] = y * f / c;

            t = -(W[1, 0] * W[2, 1] - W[1, 1] * W[2, 0]);
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[2, 0] = y * f / c;

            t = W[0, 0] * W[2, 1] - W[0, 1] * W[2, 0];
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[2, 1] = y * f / c;

            t = -(W[0, 0] * W[1, 1] - W[0, 1] * W[1, 0]);
            z = -W[0, 0] * W[1, 1] * W[2, 2] + W[0, 0] * W[1, 2] * W[2, 1] + W[1, 0] * W[0, 1] * W[2, 2] - W[1, 0] * W[0, 2] * W[2, 1]
                - W[2, 0] * W[0, 1] * W[1, 2] + W[2, 0] * W[0, 2] * W[1, 1];
            y = t / z;
            f = W[0, 0] * W[1, 1] * W[2, 2] - W[0, 0] * W[1, 2] * W[2, 1] - W[1, 0] * W[0, 1] * W[2, 2] + W[1, 0] * W[0, 2] * W[2, 1]
                + W[2, 0] * W[0, 1] * W[1, 2] - W[2, 0] * W[0, 2] * W[1, 1];
            IW[2, 2] = y * f / c;

            // The inverse Jacobian times the residuals gives the step, which is then subtracted
            // from the current point.
            y0 = IW[0, 0] * F[0] + IW[0, 1] * F[1] + IW[0, 2] * F[2];
            y1 = IW[1, 0] * F[0] + IW[1, 1] * F[1] + IW[1, 2] * F[2];
            y2 = IW[2, 0] * F[0] + IW[2, 1] * F[1] + IW[2, 2] * F[2];
            
            xn[0] = x[0] - y0;            
            xn[1] = x[1] - y1;
            xn[2] = x[2] - y2;            

            y0 = (xn[0] - x[0]) * (xn[0] - x[0]);
            y1 = (xn[1] - x[1]) * (xn[1] - x[1]);
            y2 = (xn[2] - x[2]) * (xn[2] - x[2]);

            // Same rule as the two-variable version: stop once every unknown changes by less than
            // 0.001.
            epsilon = Math.Max(Math.Max(y0, y1), y2);            
            x[0] = xn[0];
            x[1] = xn[1];
            x[2] = xn[2];
            iter++;
        }

        // The results are written back only after the loop, so the caller's variables hold their
        // start values until the iteration ends.
        x1 = xn[0];
        x2 = xn[1];
        x3 = xn[2];
    }
}
