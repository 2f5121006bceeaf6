// Stand-in for ALGLIB (class alglib), which no package registry here serves.
// Only the members that LMProcessor calls: Levenberg-Marquardt least squares (minlm*)
// and the Pearson correlation. The linear solve of each step and the correlation
// are handed on to MathNet.Numerics.
using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Statistics;

/// <summary>
/// Fits parameters by damped Gauss-Newton steps: the create calls copy the start point with open
/// bounds, setbc and setcond fill in the bounds and stopping limits, optimize clips each trial
/// point to the bounds and raises the damping tenfold until the sum of squares falls, and results
/// copies out the last accepted point.
/// </summary>
public class alglib
{
	public delegate void ndimensional_fvec( double[] arg, double[] fi, object obj );
	public delegate void ndimensional_jac( double[] arg, double[] fi, double[,] jac, object obj );
	public delegate void ndimensional_rep( double[] arg, double func, object obj );

	public class minlmstate
	{
		public int M;
		public double[] X;
		public double DiffStep;
		public double[] BndL;
		public double[] BndU;
		public double EpsX;
		public int MaxIts;
		public int TerminationType;
	}

	public class minlmreport
	{
		public int terminationtype;
	}

	public static void minlmcreatev( int m, double[] x, double diffstep, out minlmstate state )
	{
		minlmcreatevj( m, x, out state );
		state.DiffStep = diffstep;
	}

	public static void minlmcreatevj( int m, double[] x, out minlmstate state )
	{
		state = new minlmstate
		{
			M = m,
			X = (double[])x.Clone(),
			BndL = x.Select( o => double.NegativeInfinity ).ToArray(),
			BndU = x.Select( o => double.PositiveInfinity ).ToArray()
		};
	}

	public static void minlmsetbc( minlmstate state, double[] bndl, double[] bndu )
	{
		state.BndL = (double[])bndl.Clone();
		state.BndU = (double[])bndu.Clone();
	}

	// epsg and epsf are not used; 0 for epsx or maxits picks a small step or a bounded count.
	public static void minlmsetcond( minlmstate state, double epsg, double epsf, double epsx, int maxits )
	{
		state.EpsX = epsx > 0 ? epsx : 1e-10;
		state.MaxIts = maxits > 0 ? maxits : 1000;
	}

	// The report callback is only accepted, as no report is asked for.
	public static void minlmoptimize( minlmstate state, ndimensional_fvec fvec, ndimensional_rep rep, object obj )
	{
		Optimize( state, fvec, null, obj );
	}

	public static void minlmoptimize( minlmstate state, ndimensional_fvec fvec, ndimensional_jac jac, ndimensional_rep rep, object obj )
	{
		Optimize( state, fvec, jac, obj );
	}

	public static void minlmresults( minlmstate state, out double[] x, out minlmreport rep )
	{
		x = (double[])state.X.Clone();
		// The report carries only the termination type, unlike ALGLIB's, which also counts
		// iterations and function and Jacobian evaluations.
		rep = new minlmreport { terminationtype = state.TerminationType };
	}

	public static double pearsoncorrelation( double[] x, double[] y, int n )
	{
		return Correlation.Pearson( x.Take( n ), y.Take( n ) );
	}

	private static void Optimize( minlmstate state, ndimensional_fvec fvec, ndimensional_jac jac, object obj )
	{
		int n = state.X.Length;
		double[] x = Project( state, state.X );
		double[] fi = new double[state.M];
		double sum = SumOfSquares( fvec, x, fi, obj );

		state.X = x;
		if( double.IsNaN( sum ) || double.IsInfinity( sum ) )
		{
			state.TerminationType = -8;
			return;
		}

		double lambda = 1e-3;
		for( int iteration = 0; iteration < state.MaxIts; iteration++ )
		{
			double[,] j = new double[state.M, n];
			if( jac != null ) jac( x, fi, j, obj );
			else Differentiate( state, fvec, x, j, obj );

			Matrix<double> jm = Matrix<double>.Build.DenseOfArray( j );
			Matrix<double> h = jm.TransposeThisAndMultiply( jm );
			Vector<double> g = jm.TransposeThisAndMultiply( Vector<double>.Build.DenseOfArray( fi ) );

			double[] next = null;
			double[] nextFi = new double[state.M];
			double nextSum = double.NaN;

			while( !( nextSum < sum ) )
			{
				if( lambda > 1e20 )
				{
					state.TerminationType = 7;
					return;
				}

				Matrix<double> a = h.Clone();
				for( int i = 0; i < n; i++ )
				{
					a[i, i] += lambda * Math.Max( h[i, i], 1e-12 );
				}

				Vector<double> step = a.Solve( -g );
				next = Project( state, x.Select( ( o, i ) => o + step[i] ).ToArray() );
				nextSum = SumOfSquares( fvec, next, nextFi, obj );

				if( !( nextSum < sum ) ) lambda *= 10;
			}

			bool small = Enumerable.Range( 0, n )
				.All( i => Math.Abs( next[i] - x[i] ) <= state.EpsX * Math.Max( Math.Abs( x[i] ), 1 ) );

			x = next;
			fi = nextFi;
			sum = nextSum;
			state.X = x;
			lambda = Math.Max( lambda / 10, 1e-15 );

			if( small )
			{
				state.TerminationType = 2;
				return;
			}
		}

		state.TerminationType = 5;
	}

	private static void Differentiate( minlmstate state, ndimensional_fvec fvec, double[] x, double[,] j, object obj )
	{
		double[] plus = new double[state.M];
		double[] minus = new double[state.M];

		for( int k = 0; k < x.Length; k++ )
		{
			double step = state.DiffStep * Math.Max( Math.Abs( x[k] ), 1 );
			double[] w = (double[])x.Clone();

			w[k] = x[k] + step;
			fvec( w, plus, obj );
			w[k] = x[k] - step;
			fvec( w, minus, obj );

			for( int i = 0; i < state.M; i++ )
			{
				j[i, k] = ( plus[i] - minus[i] ) / ( 2 * step );
			}
		}
	}

	private static double SumOfSquares( ndimensional_fvec fvec, double[] x, double[] fi, object obj )
	{
		fvec( x, fi, obj );
		return fi.Sum( o => o * o );
	}

	private static double[] Project( minlmstate state, double[] x )
	{
		return x.Select( ( o, i ) => Math.Min( Math.Max( o, state.BndL[i] ), state.BndU[i] ) ).ToArray();
	}
}
