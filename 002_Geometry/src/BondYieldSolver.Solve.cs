/*
 * Builds a result cell from per-benchmark weighted sums, and searches for a value whose residual
 * comes within a tolerance of a target. The search keeps a [low, high] interval and, on each pass,
 * replaces one end with a mid estimate chosen by the sign of the residual. Which interval is used
 * depends on where the target falls against the CellIdFormatter values of Origin, SurfaceElement
 * and EndNode. Solve counts the call and delegates to SolveBracketed. SolveBounded runs the same
 * search but can narrow the interval by a limit, and it leaves CurrentPosition unchanged.
 */
using System;
using System.Collections.Generic;
namespace Geometry
{
	public partial class BondYieldSolver
	{
		public Cell BuildResult()
		{
			// The scale is the product of four values, so a zero in any of them makes it zero; for
			// example 0.5 * 0.9 * 100 * 1.2 gives 54.
			var scale = TimeFactor.Get(Graph) * DiscountFactor.Get(Graph) * Base * SpotFactor.Get(Graph);
			var expiry = Expiry;
			var offset = ConstantTable.GetDouble(2792);
			var rate = ConstantTable.GetDouble(2800);
			var x = ConstantTable.GetDouble(2808);
			var y = ConstantTable.GetDouble(2816);
			// x and y start from table constants and collect one weighted term per benchmark; with
			// no benchmarks they keep their starting values.
			foreach (var benchmark in Benchmarks)
			{
				var weight =
TimeFactor.Get(Graph) * DiscountFactor.Get(Graph) *
Weight.Get(benchmark);
				// x moves against the weight and y moves with it, so one benchmark adds
				// opposite-signed weighted offsets to the two coordinates.
				x += -weight *
(Sensitivity.Get(benchmark) - TagValueAccessor.Get(position));
				y += weight *
(Derivative.Get(benchmark) - TagNameAccessor.Get(position));
			}
			var point = new Point2D(x, y);
			var curve = new Curve(point);
			// The curve is shaped by the option-type value of the table rate before it is packed
			// into the cell.
			curve.Apply(ComputeByOptionType(rate));
			var result = new Cell(scale, curve, expiry, rate, offset, Expiry - expiry);
			return result;
		}
		public KeyValuePair<BracketStatus, double> SolveBracketed(
double target,
double tolerance,
int maxIterations)
		{
			KeyValuePair<BracketStatus, double> result;
			// A target at or beyond either end value cannot be searched, so it returns a table
			// status and value at once.
			if (target <= CellIdFormatter.Get(Origin) || target >= CellIdFormatter.Get(EndNode))
			{
				result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2824), ConstantTable.GetDouble(2828));
				return result;
			}
			// Targets up to the SurfaceElement value are searched directly between
			// LowerBoundSource and Expiry, and Residual is applied to each mid.
			if (target <= CellIdFormatter.Get(SurfaceElement))
			{
				var low = LowerBoundSource.Get(SurfaceElement);
				var high = Expiry;
				var surfaceGap = CellIdFormatter.Get(SurfaceElement) - target;
				var originGap = CellIdFormatter.Get(Origin) - target;
				// The two gaps to the target are multiplied and compared with a table constant;
				// when the product exceeds it, the search stops with a table status.
				if (surfaceGap * originGap > ConstantTable.GetDouble(2836))
				{
					result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2844), ConstantTable.GetDouble(2848));
					return result;
				}
				// If the SurfaceElement value is already within tolerance of the target, low is
				// returned without any iterations; for example, a value of 3 and a target of 2.5
				// give a gap of 0.5.
				if (Math.Abs(surfaceGap) <= tolerance)
				{
					result =
new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2856), low);
					return result;
				}
				var iterations = ConstantTable.GetInt(2860);
				// Swapping the bounds lets the same update rule (positive residual replaces high)
				// move toward the target for either sign of the gap.
				if (surfaceGap > ConstantTable.GetDouble(2864))
				{
					var temp = high;
					high = low;
					low = temp;
				}
				var mid = (low + high) *
					ConstantTable.GetDouble(2872);
				var residual =
Residual(mid, target);
				while (Math.Abs(residual) >
tolerance)
				{
if (residual > ConstantTable.GetDouble(2880))
					{
						high = mid;
					}
					else
					{
						low = mid;
					}
					mid = (low + high) *
						ConstantTable.GetDouble(2888);
					residual =
Residual(mid, target);
					iterations += ConstantTable.GetInt(2896);
// Running out of iterations returns a table status and value, not the last mid.
if (iterations > maxIterations)
					{
						result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2900), ConstantTable.GetDouble(2904));
						return result;
					}
				}
				result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2912), mid);
				// Only a converged search stores its value in CurrentPosition.
				CurrentPosition = result.Value;
				return result;
			}
			// Above the SurfaceElement value, the interval comes from DoubleFormatter, and each
			// mid is first interpolated; that rate, not mid, is passed to Residual and returned.
			if (target > CellIdFormatter.Get(SurfaceElement))
			{
				var low = DoubleFormatter.Get(SurfaceElement);
				var high = DoubleFormatter.Get(EndNode);
				var surfaceGap = CellIdFormatter.Get(SurfaceElement) - target;
				var endGap = CellIdFormatter.Get(EndNode) - target;
				if (surfaceGap * endGap > ConstantTable.GetDouble(2916))
				{
					result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2924), ConstantTable.GetDouble(2928));
					return result;
				}
				var iterations = ConstantTable.GetInt(2936);
				if (surfaceGap > ConstantTable.GetDouble(2940))
				{
					var temp = high;
					high = low;
					low = temp;
				}
				var mid =
(low + high) *
ConstantTable.GetDouble(2948);
				var rate =
LineGeometry.Interpolate(Parameter.Get(Graph),
Expiry, mid, Sensitivity.Get(Medium),
ConstantTable.GetDouble(2956));
				var residual =
Residual(
rate, target);
				while (Math.Abs(residual) >
tolerance)
				{
if (residual > ConstantTable.GetDouble(2964))
					{
						high = mid;
					}
					else
					{
						low = mid;
					}
					mid =
(low + high) *
ConstantTable.GetDouble(2972);
					rate =
LineGeometry.Interpolate(Parameter.Get(Graph),
Expiry, mid, Sensitivity.Get(Medium),
ConstantTable.GetDouble(2980));
					residual =
Residual(
rate, target);
					iterations += ConstantTable.GetInt(2988);
if (iterations > maxIterations)
					{
						result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(2992), ConstantTable.GetDouble(2996));
						return result;
					}
				}
				result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3004), rate);
				CurrentPosition = result.Value;
				return result;
			}
			var fallback = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3008), ConstantTable.GetDouble(3012));
			return fallback;
		}
		public KeyValuePair<BracketStatus, double> Solve(double target, double tolerance, int maxIterations, double lower = 0d, double upper = 1d)
		{
			// The counter advances before delegating, so every call is counted, including failed
			// ones.
			CallCount += ConstantTable.GetInt(3020);
			KeyValuePair<BracketStatus, double> result;
			result = default(KeyValuePair<BracketStatus, double>);
			result = SolveBracketed(target, tolerance, maxIterations);
			return result;
		}
		public KeyValuePair<BracketStatus, double> SolveBounded(double target, double tolerance, int maxIterations, double limit = 1.7976931348623157E+308)
		{
			KeyValuePair<BracketStatus, double> result;
			if (target <= CellIdFormatter.Get(Origin) || target >= CellIdFormatter.Get(EndNode))
			{
				result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3024), ConstantTable.GetDouble(3028));
				return result;
			}
			if (target <= CellIdFormatter.Get(SurfaceElement))
			{
				var low = LowerBoundSource.Get(SurfaceElement);
				var high = Expiry;
				var surfaceGap = CellIdFormatter.Get(SurfaceElement) - target;
				// The limit only tightens high when it lies strictly inside (LowerBoundSource,
				// Expiry); other limits leave the interval unchanged.
				if (limit != ConstantTable.GetDouble(3036))
				{
					if (limit > LowerBoundSource.Get(SurfaceElement) && limit < Expiry)
					{
						high = limit;
					}
				}
				if (Math.Abs(surfaceGap) <= tolerance)
				{
					result =
new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3044), low);
					return result;
				}
				var iterations = ConstantTable.GetInt(3048);
				var mid =
(high + low) *
ConstantTable.GetDouble(3052);
				var residual =
Residual(mid, target);
				while (Math.Abs(residual) >
tolerance)
				{
// This branch has no bound swap, and a residual above the constant moves low instead of high.
if (residual > ConstantTable.GetDouble(3060))
					{
						low = mid;
					}
					else
					{
						high = mid;
					}
					mid =
(high + low) *
ConstantTable.GetDouble(3068);
					residual =
Residual(mid, target);
					iterations += ConstantTable.GetInt(3076);
if (iterations > maxIterations)
					{
						result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3080), ConstantTable.GetDouble(3084));
						return result;
					}
				}
				result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3092), mid);
				return result;
			}
			if (target > CellIdFormatter.Get(SurfaceElement))
			{
				var low = DoubleFormatter.Get(SurfaceElement);
				var high = DoubleFormatter.Get(EndNode);
				if (limit != ConstantTable.GetDouble(3096))
				{
					// A limit below the LowerBoundSource value is mapped through Interpolate, with
					// the Expiry and Parameter arguments reversed, to become the new low.
					if (limit < LowerBoundSource.Get(SurfaceElement))
					{
						low = LineGeometry.Interpolate(Expiry, Parameter.Get(Graph), limit, ConstantTable.GetDouble(3104), Sensitivity.Get(Medium));
					}
				}
				var iterations = ConstantTable.GetInt(3112);
				var mid =
(low + high) * ConstantTable.GetDouble(3116);
				var rate =
LineGeometry.Interpolate(Parameter.Get(Graph),
Expiry, mid, Sensitivity.Get(Medium), ConstantTable.GetDouble(3124));
				var residual =
Residual(rate, target);
				while (Math.Abs(residual) >
tolerance)
				{
if (residual > ConstantTable.GetDouble(3132))
					{
						high = mid;
					}
					else
					{
						low = mid;
					}
					mid =
(low + high) *
ConstantTable.GetDouble(3140);
					rate =
LineGeometry.Interpolate(Parameter.Get(Graph),
Expiry, mid, Sensitivity.Get(Medium), ConstantTable.GetDouble(3148));
					residual =
Residual(rate, target);
					iterations += ConstantTable.GetInt(3156);
if (iterations > maxIterations)
					{
						result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3160), ConstantTable.GetDouble(3164));
						return result;
					}
				}
				// The interpolated rate is returned without updating CurrentPosition.
				result = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3172), rate);
				return result;
			}
			var fallback = new KeyValuePair<BracketStatus, double>((BracketStatus)ConstantTable.GetInt(3176), ConstantTable.GetDouble(3180));
			return fallback;
		}
		public double Residual(
			double guess,
			double target)
		{
			// The guess is first interpolated between Expiry and the graph parameter, then passed
			// through the option-type calculation, scaled by the force at the guess, and offset by
			// the target, so a result of zero means an exact match.
			var rate =
				LineGeometry.Interpolate(Expiry, Parameter.Get
				(Graph), guess, ConstantTable.GetDouble(3188), Sensitivity.Get(Medium));
			return (ComputeByOptionType(rate) *
ComputeForce(guess)) - target;
		}
	}
}
