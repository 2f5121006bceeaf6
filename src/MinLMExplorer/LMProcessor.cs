/*
 * Fits the curve y = Y0 + C·x + A/(1+exp(−B(x−X0))) to points with ALGLIB's bounded
 * Levenberg–Marquardt minimizer. Calculate stores the points in the Data field, fills in any
 * missing start values and bounds, runs the optimizer, then evaluates the fitted curve at the
 * input X values. The residual and Jacobian callbacks read that shared field, so overlapping
 * Calculate calls on one instance would mix point sets. Coefficients move between object and array
 * form in the order Y0, C, A, B, X0.
 */
using System;
using System.Linq;

namespace MinLMExplorer
{
	public class LMProcessor
	{
		/// <summary>
		/// V lets ALGLIB estimate derivatives numerically with step 0.0001, while VJ supplies the
		/// analytic Jacobian from function1_jac.
		/// </summary>
		public enum Method
		{
			V,
			VJ
		}

		public struct Pt
		{
			public double X;
			public double Y;
		}

		public class FunctionCoeffs
		{
			public double X0 { get; set; }
			public double Y0 { get; set; }
			public double A { get; set; }
			public double B { get; set; }
			public double C { get; set; }
		}

		public class Result
		{
			public int RetCode { get; private set; }
			public FunctionCoeffs InitCoeffs { get; private set; }
			public FunctionCoeffs MinCoeffs { get; private set; }
			public FunctionCoeffs MaxCoeffs { get; private set; }
			public FunctionCoeffs Coeffs { get; private set; }
			public Pt[] CalculatedData { get; private set; }
			public double R { get; private set; }
			public double SumOfSquares { get; private set; }

			public Result(
				FunctionCoeffs initCoeffs, FunctionCoeffs minCoeffs, FunctionCoeffs maxCoeffs,
				FunctionCoeffs coeffs, int retCode, Pt[] calculatedData, double r, double sumOfSquares
			)
			{
				InitCoeffs = initCoeffs;
				MinCoeffs = minCoeffs;
				MaxCoeffs = maxCoeffs;
				Coeffs = coeffs;
				RetCode = retCode;
				CalculatedData = calculatedData;
				R = r;
				SumOfSquares = sumOfSquares;
			}
		}

		/// <summary>
		/// Calculate assigns this before the optimizer starts, and the callbacks rely on it being
		/// set.
		/// </summary>
		private Pt[] Data;

		public static double F( FunctionCoeffs p, double x )
		{
			return p.Y0 + p.C * x +
				   p.A * ( 1 / ( 1 + Math.Exp( -p.B * ( x - p.X0 ) ) ) );
		}

		/// <summary>
		/// Fills one residual per point, observed minus model, because the optimizer was created
		/// with m equal to Data.Length.
		/// </summary>
		public void function1_fvec( double[] w, double[] fi, object obj )
		{
			FunctionCoeffs coeffs = ArrayToCoeffs( w );

			for( int i = 0; i < Data.Length; i++ )
			{
				fi[i] = Data[i].Y - F( coeffs, Data[i].X );
			}
		}

		public void function1_jac( double[] w, double[] fi, double[,] jac, object obj )
		{
			FunctionCoeffs coeffs = ArrayToCoeffs( w );

			for( int i = 0; i < Data.Length; i++ )
			{
				fi[i] = Data[i].Y - F( coeffs, Data[i].X );
				// Columns follow the array order Y0, C, A, B, X0 and hold derivatives of the
				// residual, hence the negated model derivatives.
				jac[i, 0] = -1;
				jac[i, 1] = -Data[i].X;
				jac[i, 2] = -1 /
							( 1 + Math.Exp( -coeffs.B * ( Data[i].X - coeffs.X0 ) ) );
				// The product of the two exponential terms equals 1/(s(1−s)), where s is the
				// sigmoid, so this is −A(x−X0)s(1−s); the X0 column below is its mirror,
				// +A·B·s(1−s).
				jac[i, 3] = -coeffs.A *
							( ( Data[i].X - coeffs.X0 ) /
							  ( ( 1 + Math.Exp( coeffs.B * ( Data[i].X - coeffs.X0 ) ) ) * ( 1 + Math.Exp( -coeffs.B * ( Data[i].X - coeffs.X0 ) ) ) ) );
				jac[i, 4] = coeffs.A * ( coeffs.B /
										 ( ( 1 + Math.Exp( coeffs.B * ( Data[i].X - coeffs.X0 ) ) ) * ( 1 + Math.Exp( -coeffs.B * ( Data[i].X - coeffs.X0 ) ) ) ) );
			}
		}

		/// <summary>
		/// The correlation r is taken between observed Y and fitted Y, not between X and Y.
		/// </summary>
		public static Pt[] PrepareCalculatedData( Pt[] sourceData, FunctionCoeffs coeffs, out double r,
												   out double sumOfSquares )
		{
			double[] x = new double[sourceData.Length];
			double[] y = new double[sourceData.Length];
			var data = new Pt[sourceData.Length];

			for( int i = 0; i < sourceData.Length; i++ )
			{
				x[i] = sourceData[i].Y;
				y[i] = F( coeffs, sourceData[i].X );
				data[i].X = sourceData[i].X;
				data[i].Y = y[i];
			}

			r = alglib.pearsoncorrelation( x, y, sourceData.Length );

			sumOfSquares = 0;

			foreach( Pt pt in sourceData )
			{
				sumOfSquares += Math.Pow( ( pt.Y - F( coeffs, pt.X ) ), 2 );
			}

			return data;
		}

		public Result Calculate(
			Pt[] data,
			Method method,
			FunctionCoeffs initCoeffs, FunctionCoeffs minCoeffs, FunctionCoeffs maxCoeffs
		)
		{
			if( data == null ) throw new ArgumentNullException( "data" );

			Data = data;

			if( initCoeffs == null )
			{
				// Example: if Y runs from 0 to 10 and the points nearest 2.5 and 7.5 lie at x=2
				// and x=6, then A=10, Y0=0 and B=1. B comes out negative when Y falls as X grows.
				initCoeffs = new FunctionCoeffs
				{
					A = data.Max( o => o.Y ) - data.Min( o => o.Y ),
					B = ( XForYAt( data, 0.75 ) - XForYAt( data, 0.25 ) ) / 4,
					C = 1,
					X0 = XForYAt( data, 0.5 ),
					Y0 = data.Min( o => o.Y )
				};
			}

			if( minCoeffs == null )
			{
				// Missing bounds default to the whole double range, which leaves that side
				// unconstrained.
				minCoeffs = new FunctionCoeffs
				{
					A = Double.MinValue,
					B = Double.MinValue,
					C = Double.MinValue,
					X0 = Double.MinValue,
					Y0 = Double.MinValue
				};
			}

			if( maxCoeffs == null )
			{
				maxCoeffs = new FunctionCoeffs
				{
					A = Double.MaxValue,
					B = Double.MaxValue,
					C = Double.MaxValue,
					X0 = Double.MaxValue,
					Y0 = Double.MaxValue
				};
			}

			alglib.minlmreport rep;
			FunctionCoeffs coeffs = CalculateCoeffs( data, method, initCoeffs, minCoeffs, maxCoeffs, out rep );
			{
				double r, sumOfSquares;
				Pt[] d = PrepareCalculatedData( Data, coeffs, out r, out sumOfSquares );
				return new Result( initCoeffs, minCoeffs, maxCoeffs, coeffs, rep.terminationtype, d, r, sumOfSquares );
			}
		}

		private FunctionCoeffs CalculateCoeffs(
			Pt[] data,
			Method method,
			FunctionCoeffs initCoeffs, FunctionCoeffs minCoeffs, FunctionCoeffs maxCoeffs,
			out alglib.minlmreport rep
		)
		{
			double[] x = CoeffsToArray( initCoeffs );
			double[] bndl = CoeffsToArray( minCoeffs );
			double[] bndu = CoeffsToArray( maxCoeffs );

			// With every tolerance and the iteration limit at zero, ALGLIB chooses its stopping
			// criteria itself.
			double epsg = 0;
			double epsf = 0;
			double epsx = 0;
			int maxits = 0;

			if( method == Method.V )
			{
				alglib.minlmstate state;
				alglib.minlmcreatev( Data.Length, x, 0.0001, out state );
				alglib.minlmsetbc( state, bndl, bndu );
				alglib.minlmsetcond( state, epsg, epsf, epsx, maxits );
				alglib.minlmoptimize( state, function1_fvec, null, null );
				alglib.minlmresults( state, out x, out rep );
			}
			else
			{
				alglib.minlmstate state;
				alglib.minlmcreatevj( Data.Length, x, out state );
				alglib.minlmsetbc( state, bndl, bndu );
				alglib.minlmsetcond( state, epsg, epsf, epsx, maxits );
				alglib.minlmoptimize( state, function1_fvec, function1_jac, null, null );
				alglib.minlmresults( state, out x, out rep );
			}

			return ArrayToCoeffs( x );
		}

		private static double[] CoeffsToArray( FunctionCoeffs coeffs )
		{
			// ArrayToCoeffs and the Jacobian columns depend on this order.
			return new[] { coeffs.Y0, coeffs.C, coeffs.A, coeffs.B, coeffs.X0 };
		}

		private static FunctionCoeffs ArrayToCoeffs( double[] w )
		{
			return new FunctionCoeffs { Y0 = w[0], C = w[1], A = w[2], B = w[3], X0 = w[4] };
		}

		/// <summary>
		/// Returns the X of the first point whose Y is closest to the given fraction of the Y
		/// range; the strict comparison keeps the earliest point on ties. An empty array throws
		/// from Min.
		/// </summary>
		private static double XForYAt( Pt[] data, double part )
		{
			double minY = data.Min( o => o.Y );
			double maxY = data.Max( o => o.Y );
			double needY = minY + ( maxY - minY ) * part;

			var result = new Pt { X = double.NaN, Y = double.NaN };
			double min = double.MaxValue;

			foreach( var pt in data )
			{
				double val = Math.Abs( pt.Y - needY );

				if( val < min )
				{
					min = val;
					result = pt;
				}
			}

			return result.X;
		}
	}
}
