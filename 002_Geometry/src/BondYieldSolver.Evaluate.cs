/*
 * Evaluate scores x against a target by solving for a root on this instance and on a copy made by
 * Translate, turning each solved root into a curve, a level and a Cell. It then picks one side's
 * Cell by comparing signs and magnitudes. Before reading each curve's value, Evaluate scales the
 * curve by ComputeByOptionType. That method uses Graph.OptionType to choose between ZeroValue,
 * InterpolateSmooth and InterpolateLinear.
 */
using System.Collections.Generic;
using System.Text;

namespace Geometry
{
    public partial class BondYieldSolver
    {
        public CalcResult Evaluate(double x, double target)
        {

            CalcResult outOfRangeResult;
            // x equal to either limit counts as out of range. The check runs before any solving,
            // so no solver work is done for such x.
            if ((x >= UpperLimit || x <= CellIdFormatter.Get(Origin)))
            {
                outOfRangeResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3428), new Cell(), ConstantTable.GetDouble(3432));
                return outOfRangeResult;
            }
            CalcResult zeroTargetResult;
            // The target is compared for exact floating-point equality with a table constant.
            // Later branches divide by target, and they are only reached when this check fails.
            if (target == ConstantTable.GetDouble(3440))
            {
                zeroTargetResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3448), new Cell(), ConstantTable.GetDouble(3452));
                return zeroTargetResult;
            }
            // If the solve status does not match the expected key, firstValue and firstCell keep
            // these starting values, and the side adds nothing to the choice below.
            double firstValue = ConstantTable.GetDouble(3460);
            Cell firstCell = new Cell();

            // The returned pair carries a status key and a root. KeyExtractor and ValueExtractor
            // read them from it by reference.
            KeyValuePair<BracketStatus, double> firstSolution = SolveBounded(x, Volatility, ConstantTable.GetInt(3468), ConstantTable.GetDouble(3472));
            double firstRoot;
            Curve firstCurve;
            double firstLevel;
            if ((int)KeyExtractor.Invoke(ref firstSolution) == ConstantTable.GetInt(3480))
            {
                firstRoot = ValueExtractor.Invoke(ref firstSolution);
                // The order matters. The curve is built at the root, the level is interpolated,
                // and the option-type factor is applied to the curve before IntFormatter reads
                // firstValue. Reading the value earlier would leave out the factor.
                firstCurve = ComputeSecondDerivative(firstRoot);
                firstLevel = LineGeometry.Interpolate(Expiry, Parameter.Get(Graph), firstRoot, ConstantTable.GetDouble(3484), Sensitivity.Get(Medium));
                firstCurve.ApplyFactor(ComputeByOptionType(firstLevel));
                firstCell = new Cell(x, firstCurve, firstRoot, firstLevel, ConstantTable.GetDouble(3492), Expiry - firstRoot);
                firstValue = IntFormatter.Get(firstCurve);
            }
            // The second side runs the solver, curve and expiry through the translated copy.
            // Graph, Parameter and ComputeByOptionType still come from this instance.
            BondYieldSolver mirrored = Translate(position, ConstantTable.GetDouble(3500));
            double secondValue = ConstantTable.GetDouble(3508);
            Cell secondCell = new Cell();

            KeyValuePair<BracketStatus, double> secondSolution = mirrored.SolveBounded(x, Volatility, ConstantTable.GetInt(3516), ConstantTable.GetDouble(3520));
            double secondRoot;
            Curve secondCurve;
            double secondLevel;
            if ((int)KeyExtractor.Invoke(ref secondSolution) == ConstantTable.GetInt(3528))
            {
                secondRoot = ValueExtractor.Invoke(ref secondSolution);
                secondCurve = mirrored.ComputeSecondDerivative(secondRoot);
                secondLevel = LineGeometry.Interpolate(mirrored.Expiry, Parameter.Get(Graph), secondRoot, ConstantTable.GetDouble(3532), Sensitivity.Get(mirrored.Medium));
                secondCurve.ApplyFactor(ComputeByOptionType(secondLevel));
                // The stored Cell gets a fresh Curve whose point uses the negated IntFormatter
                // value. So both secondCell and secondValue carry the same sign flip.
                secondCell = new Cell(x, new Curve(new Point2D(-IntFormatter.Get(secondCurve), CellValueFormatter.Get(secondCurve))), secondRoot, secondLevel, ConstantTable.GetDouble(3540), mirrored.Expiry - secondRoot);
                secondValue = -IntFormatter.Get(secondCurve);
            }
            CalcResult undefinedResult;
            // If either side still equals its table constant, Evaluate returns an empty Cell
            // instead of choosing a side.
            if (firstValue == ConstantTable.GetDouble(3548) || secondValue == ConstantTable.GetDouble(3556))
            {
                undefinedResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3564), new Cell(), ConstantTable.GetDouble(3568));
                return undefinedResult;
            }
            CalcResult noCrossingResult, firstSideResult, secondSideResult;
            // The product of the two distances from the target is compared with a constant. This
            // decides whether the sign-based choice in this block applies or the later branches
            // do.
            if ((target - firstValue) * (target - secondValue) > ConstantTable.GetDouble(3576))
            {
                if (SignFunction.Invoke(firstValue) * SignFunction.Invoke(secondValue) >= ConstantTable.GetInt(3584))
                {
                    noCrossingResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3588), new Cell(), ConstantTable.GetDouble(3592));
                    return noCrossingResult;
                }
                if (SignFunction.Invoke(firstValue) == SignFunction.Invoke(target))
                {
                    // The third value is the size ratio |firstValue| / |target|. For example,
                    // firstValue -6 and target -3 give 2.
                    firstSideResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3600), firstCell, AbsoluteValue.Invoke(firstValue) / AbsoluteValue.Invoke(target));
                    return firstSideResult;
                }
                secondSideResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3604), secondCell, AbsoluteValue.Invoke(secondValue) / AbsoluteValue.Invoke(target));
                return secondSideResult;
            }
            CalcResult firstCrossingResult, secondCrossingResult;
            // The sign product is compared with a table constant. When it passes, the side whose
            // sign matches the target's wins, and the second side is the fallback.
            if (SignFunction.Invoke(firstValue) * SignFunction.Invoke(secondValue) <= ConstantTable.GetInt(3608))
            {
                if (SignFunction.Invoke(firstValue) == SignFunction.Invoke(target))
                {
                    firstCrossingResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3612), firstCell, AbsoluteValue.Invoke(firstValue) / AbsoluteValue.Invoke(target));
                    return firstCrossingResult;
                }
                secondCrossingResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3616), secondCell, AbsoluteValue.Invoke(secondValue) / AbsoluteValue.Invoke(target));
                return secondCrossingResult;
            }
            CalcResult positiveResult;
            if (target > ConstantTable.GetDouble(3620))
            {
                // The larger value wins, and on a tie the first side wins. For example, first 4,
                // second 5 and target 2 pick secondCell with 2.5.
                if (firstValue >= secondValue)
                {
                    positiveResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3628), firstCell, firstValue / target);
                }
                else
                {
                    positiveResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3632), secondCell, secondValue / target);
                }
                return positiveResult;
            }
            CalcResult negativeResult;
            // The smaller value wins, and on a tie the first side wins. The ratio keeps its signs,
            // so first -6, second -2 and target -3 pick firstCell with 2.
            if (firstValue <= secondValue)
            {
                negativeResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3636), firstCell, firstValue / target);
            }
            else
            {
                negativeResult = new CalcResult((PMCalc.CheckStatus)ConstantTable.GetInt(3640), secondCell, secondValue / target);
            }
            return negativeResult;
        }

        /// <summary>
        /// Arguments at or above UpperBound clamp to EndFactor, and arguments at or below the table
        /// constant clamp to SpotFactor. In between, the line equals EndFactor at UpperBound and
        /// moves toward SpotFactor as the argument nears the constant in the denominator.
        /// </summary>
        public double InterpolateLinear(double argument)
        {
            double result = ConstantTable.GetDouble(3644);
            if (argument >= UpperBound)
            {
                result = EndFactor.Get(Graph);
            }
            else if (argument <= ConstantTable.GetDouble(3652))
            {
                result = SpotFactor.Get(Graph);
            }
            else
            {
                result = EndFactor.Get(Graph)
                    + (SpotFactor.Get(Graph) - EndFactor.Get(Graph))
                    * (argument - UpperBound)
                    / (ConstantTable.GetDouble(3660) - UpperBound);
            }
            return result;
        }

        public double ZeroValue()
        {
            return ConstantTable.GetDouble(3668);
        }

        /// <summary>
        /// The clamps match InterpolateLinear. In between, EndFactor is raised through ExponentOp
        /// with an exponent that shrinks as argument/Parameter grows, and BoundOp then combines the
        /// result with SpotFactor.
        /// </summary>
        public double InterpolateSmooth(double argument)
        {
            double result = ConstantTable.GetDouble(3676);
            if (argument >= UpperBound)
            {
                result = EndFactor.Get(Graph);
            }
            else if (argument <= ConstantTable.GetDouble(3684))
            {
                result = SpotFactor.Get(Graph);
            }
            else
            {
                result = BoundOp.Invoke(ExponentOp.Invoke(EndFactor.Get(Graph),
                    ConstantTable.GetDouble(3692) - ConstantTable.GetDouble(3700) * argument / Parameter.Get(Graph)),
                    SpotFactor.Get(Graph));
            }
            return result;
        }

        /// <summary>
        /// OptionType is matched against two resource strings in order. The first match uses
        /// ZeroValue and the second uses InterpolateSmooth. Any other type, including one that
        /// matches neither string, falls back to InterpolateLinear.
        /// </summary>
        public double ComputeByOptionType(double argument)
        {
            if (StringOps.Invoke(Graph.OptionType, ResourceStrings.GetString(2618)))
            {
                return ZeroValue();
            }
            else if (StringOps.Invoke(Graph.OptionType, ResourceStrings.GetString(2651)))
            {
                return InterpolateSmooth(argument);
            }
            else
            {
                return InterpolateLinear(argument);
            }
        }
    }
}
