/*
 * Checks the fitting code against a curve built from known coefficients plus fixed noise. Fits
 * with the numerical and the analytic Jacobian method must recover those coefficients, agree with
 * each other and hold coefficients on entered bounds. PrepareCalculatedData is checked against
 * hand-worked numbers and against a steep step that must not turn into NaN. A positive RetCode is
 * taken as a successful fit.
 */
using System;
using System.Linq;
using MinLMExplorer;
using Xunit;

public class LMProcessorTests
{
   public static readonly LMProcessor.FunctionCoeffs Known = new LMProcessor.FunctionCoeffs { Y0 = 2, C = 0.05, A = 10, B = 0.5, X0 = 50 };

   // The known curve at x = 0..99 with a small fixed noise.
   public static LMProcessor.Pt[] Series()
   {
      return Enumerable.Range(0, 100)
         .Select(i => new LMProcessor.Pt { X = i, Y = LMProcessor.F(Known, i) + 0.05 * Math.Sin(i * 7.3) })
         .ToArray();
   }

   /// <summary>
   /// Puts one value in every field; with double.MaxValue or double.MinValue no coefficient is
   /// limited, so a test can then narrow just one of them.
   /// </summary>
   static LMProcessor.FunctionCoeffs Unbounded(double value)
   {
      return new LMProcessor.FunctionCoeffs { Y0 = value, C = value, A = value, B = value, X0 = value };
   }

   static void AssertNear(LMProcessor.FunctionCoeffs expected, LMProcessor.FunctionCoeffs actual, double tolerance)
   {
      Assert.Equal(expected.Y0, actual.Y0, tolerance);
      Assert.Equal(expected.C, actual.C, tolerance);
      Assert.Equal(expected.A, actual.A, tolerance);
      Assert.Equal(expected.B, actual.B, tolerance);
      Assert.Equal(expected.X0, actual.X0, tolerance);
   }

   [Fact]
   public void NumericalJacobianFitFindsTheKnownCoefficientsFromAutomaticStart()
   {
      // Null start and null bounds leave the processor to pick its own start point, with no
      // limits.
      var result = new LMProcessor().Calculate(Series(), LMProcessor.Method.V, null, null, null);

      Assert.True(result.RetCode > 0);
      AssertNear(Known, result.Coeffs, 0.02);
      // The noise never exceeds 0.05, so a correct fit correlates almost perfectly with the data.
      Assert.True(result.R > 0.999);
   }

   [Fact]
   public void AnalyticJacobianFitGivesTheSameResult()
   {
      var numerical = new LMProcessor().Calculate(Series(), LMProcessor.Method.V, null, null, null).Coeffs;
      var result = new LMProcessor().Calculate(Series(), LMProcessor.Method.VJ, null, null, null);

      Assert.True(result.RetCode > 0);
      // Both methods fit the same noisy data, so they are compared with each other, more tightly
      // than either is compared with Known.
      AssertNear(numerical, result.Coeffs, 0.001);

      // From a steep start b * (x - x0) reaches 1000, beyond the range of exp.
      var steep = new LMProcessor.FunctionCoeffs { Y0 = 2, C = 0.05, A = 10, B = 20, X0 = 50 };
      result = new LMProcessor().Calculate(Series(), LMProcessor.Method.VJ, steep, null, null);

      AssertNear(numerical, result.Coeffs, 0.001);
   }

   [Theory]
   [InlineData(LMProcessor.Method.V)]
   [InlineData(LMProcessor.Method.VJ)]
   public void EnteredBoundHoldsTheCoefficientAtTheBound(LMProcessor.Method method)
   {
      // Max B = 0.3 lies below Known.B = 0.5 and min X0 = 52 above Known.X0 = 50, so the best fit
      // must press both coefficients against their bounds.
      var max = Unbounded(double.MaxValue);
      max.B = 0.3;
      var min = Unbounded(double.MinValue);
      min.X0 = 52;

      var result = new LMProcessor().Calculate(Series(), method, Known, min, max);

      Assert.True(result.RetCode > 0);
      Assert.Equal(0.3, result.Coeffs.B, 10);
      Assert.Equal(52, result.Coeffs.X0, 10);
   }

   [Fact]
   public void CalculatedDataGivesCorrelationAndSumOfSquares()
   {
      // f = x for a = 0, c = 1, y0 = 0: the curve 0, 1, 2 against the data 0, 2, 1.
      var source = new[] { new LMProcessor.Pt { X = 0, Y = 0 }, new LMProcessor.Pt { X = 1, Y = 2 }, new LMProcessor.Pt { X = 2, Y = 1 } };
      double r, sumOfSquares;

      var data = LMProcessor.PrepareCalculatedData(source, new LMProcessor.FunctionCoeffs { C = 1 }, out r, out sumOfSquares);

      Assert.Equal(new double[] { 0, 1, 2 }, data.Select(o => o.Y));
      // Curve and data both have mean 1, their covariance sum is 1 and each has squared deviations
      // summing to 2, so r = 1 / 2 = 0.5; the residuals 0, -1 and 1 give the sum of squares 2.
      Assert.Equal(0.5, r, 10);
      Assert.Equal(2, sumOfSquares, 10);

      // A steep step, b * (x - x0) far beyond the range of exp: the curve is 0 then 1, not NaN.
      var step = new[] { new LMProcessor.Pt { X = 0, Y = 0 }, new LMProcessor.Pt { X = 1, Y = 0 }, new LMProcessor.Pt { X = 2, Y = 1 }, new LMProcessor.Pt { X = 3, Y = 1 } };

      LMProcessor.PrepareCalculatedData(step, new LMProcessor.FunctionCoeffs { A = 1, B = 1000, X0 = 1.5 }, out r, out sumOfSquares);

      Assert.Equal(1, r, 10);
      Assert.Equal(0, sumOfSquares, 10);
   }
}
