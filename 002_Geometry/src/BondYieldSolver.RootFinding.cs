/*
 * Searches between two cells for the point where a cell's level reaches a target value, by
 * repeatedly narrowing a bracketing interval. BracketsRoot decides whether an interval still
 * contains the target by testing whether two segments cross. The first segment joins the two
 * cells' points. The second runs from a fixed point to a point taken from a Curve built from the
 * cells' distances and the target. FindRoot first handles ends that already match, then samples a
 * translated copy of the solver, keeps whichever half still brackets the target, and stops on
 * convergence or when an iteration count passes a limit.
 */
namespace Geometry
{
    public partial class BondYieldSolver
    {
        public bool BracketsRoot(Cell lower, Cell upper, double target)
        {
            try
            {
                // Each end point uses IntFormatter as x and CellValueFormatter as y of the cell's
                // value, so v spans from lower's point to upper's point.
                Segment v = new Segment(new Point2D(IntFormatter.Invoke(NullableValueAccessor.Invoke(lower)), CellValueFormatter.Invoke(NullableValueAccessor.Invoke(lower))), new Point2D(IntFormatter.Invoke(NullableValueAccessor.Invoke(upper)), CellValueFormatter.Invoke(NullableValueAccessor.Invoke(upper))));
                // xy and xz are square roots of a weighted sum of each end's two coordinates. The
                // weights are table entries, separate for lower and upper.
                double xy = SquareRoot.Invoke(MathHelper.Invoke(IntFormatter.Invoke(NullableValueAccessor.Invoke(lower)), ConstantTable.GetDouble(1612)) + MathHelper.Invoke(CellValueFormatter.Invoke(NullableValueAccessor.Invoke(lower)), ConstantTable.GetDouble(1620)));
                double xz = SquareRoot.Invoke(MathHelper.Invoke(IntFormatter.Invoke(NullableValueAccessor.Invoke(upper)), ConstantTable.GetDouble(1628)) + MathHelper.Invoke(CellValueFormatter.Invoke(NullableValueAccessor.Invoke(upper)), ConstantTable.GetDouble(1636)));
                // PairSelector picks one value from the two end magnitudes, and a table factor
                // scales it into the curve's length.
                double length = ConstantTable.GetDouble(1644) * PairSelector.Invoke(xy, xz);
                Curve _circle = new Curve(length, target);
                // vy starts at a fixed table point and ends at the point read from the curve, so
                // the result depends on the target through the curve.
                Segment vy = new Segment(new Point2D(ConstantTable.GetDouble(1652), ConstantTable.GetDouble(1660)), new Point2D(IntFormatter.Invoke(_circle), CellValueFormatter.Invoke(_circle)));
                return LineGeometry.SegmentsIntersect(v, vy);
            }
            catch
            {
                // Any exception in building or testing the geometry yields the table flag instead
                // of propagating. FindRoot's many calls therefore never throw from here.
                return ConstantTable.GetInt(1668) != 0;
            }
        }

        public double FindRoot(Cell lower, Cell upper, double target)
        {
            // With equal levels at both ends there is no interval to search: an exact match on the
            // target returns lower's flag, and anything else returns a table fallback.
            if (LevelReader.Invoke(NullableValueAccessor.Invoke(lower)) == LevelReader.Invoke(NullableValueAccessor.Invoke(upper)))
            {
                if (LevelReader.Invoke(NullableValueAccessor.Invoke(lower)) == target)
                {
                    return CellFlagFormatter.Invoke(lower);
                }
                else
                {
                    return ConstantTable.GetDouble(1672);
                }
            }
            else if (AbsoluteValue.Invoke(LevelReader.Invoke(NullableValueAccessor.Invoke(lower)) - target) <= ConstantTable.GetDouble(1680))
            {
                // Either end lying within its table tolerance of the target is returned directly,
                // before any bracketing test or sampling.
                return CellFlagFormatter.Invoke(lower);
            }
            else if (AbsoluteValue.Invoke(LevelReader.Invoke(NullableValueAccessor.Invoke(upper)) - target) <= ConstantTable.GetDouble(1688))
            {
                return CellFlagFormatter.Invoke(upper);
            }
            else if (!BracketsRoot(lower, upper, target))
            {
                // If the first segment test finds no crossing, the search is not attempted and the
                // fallback value is returned.
                return ConstantTable.GetDouble(1696);
            }
            else
            {
                double px2, py2;
                // c1 is read from the original lower once and reused for every sample, so each
                // round samples the same id on a differently translated solver.
                double c1 = CellIdFormatter.Invoke(lower);
                // When lower and upper fall in this pair of table ranges, upper is offset before
                // the sum. The mirrored case below offsets lower instead, and otherwise both flags
                // are used as they are.
                if (CellFlagFormatter.Invoke(lower) >= ConstantTable.GetDouble(1720)
                    && CellFlagFormatter.Invoke(lower) <= ConstantTable.GetDouble(1728)
                    && CellFlagFormatter.Invoke(upper) >= ConstantTable.GetDouble(1736)
                    && CellFlagFormatter.Invoke(upper) <= ConstantTable.GetDouble(1744))
                {
                    px2 = CellFlagFormatter.Invoke(lower);
                    py2 = CellFlagFormatter.Invoke(upper) - ConstantTable.GetDouble(1752);
                }
                else if (CellFlagFormatter.Invoke(upper) >= ConstantTable.GetDouble(1760)
                    && CellFlagFormatter.Invoke(upper) <= ConstantTable.GetDouble(1768)
                    && CellFlagFormatter.Invoke(lower) >= ConstantTable.GetDouble(1776)
                    && CellFlagFormatter.Invoke(lower) <= ConstantTable.GetDouble(1784))
                {
                    px2 = CellFlagFormatter.Invoke(lower) - ConstantTable.GetDouble(1792);
                    py2 = CellFlagFormatter.Invoke(upper);
                }
                else
                {
                    px2 = CellFlagFormatter.Invoke(lower);
                    py2 = CellFlagFormatter.Invoke(upper);
                }
                // h scales the adjusted sum of the two flags and is raised by a table constant
                // when it falls below a threshold.
                double h = ConstantTable.GetDouble(1800) * (px2 + py2);
                if (h < ConstantTable.GetDouble(1808))
                {
                    h = ConstantTable.GetDouble(1816) + h;
                }
                // The sample comes from a solver translated by h. CellUpdater then applies h to
                // the sampled cell, and its value is shifted back by -h, in that order.
                BondYieldSolver simple = Translate(position, h);
                Cell n0 = simple.SampleAt(c1);
                CellUpdater.Invoke(n0, h);
                NullableValueAccessor.Invoke(n0).Shift(-h);
                // b counts iterations so the loop is bounded even if the level never converges.
                int b = ConstantTable.GetInt(1824);
                while (AbsoluteValue.Invoke(LevelReader.Invoke(NullableValueAccessor.Invoke(n0)) - target) > ConstantTable.GetDouble(1964))
                {
                    // A sample whose level equals an end's level makes no progress. Exact hits on
                    // the target at either end are returned, and a sample equal to both ends
                    // returns a fallback.
                    if (LevelReader.Invoke(NullableValueAccessor.Invoke(lower)) == LevelReader.Invoke(NullableValueAccessor.Invoke(n0)) || LevelReader.Invoke(NullableValueAccessor.Invoke(upper)) == LevelReader.Invoke(NullableValueAccessor.Invoke(n0)))
                    {
                        if (LevelReader.Invoke(NullableValueAccessor.Invoke(lower)) == target)
                        {
                            return CellFlagFormatter.Invoke(lower);
                        }
                        else if (LevelReader.Invoke(NullableValueAccessor.Invoke(upper)) == target)
                        {
                            return CellFlagFormatter.Invoke(upper);
                        }
                        else if (LevelReader.Invoke(NullableValueAccessor.Invoke(lower)) == LevelReader.Invoke(NullableValueAccessor.Invoke(n0)))
                        {
                            if (LevelReader.Invoke(NullableValueAccessor.Invoke(upper)) == LevelReader.Invoke(NullableValueAccessor.Invoke(n0)))
                            {
                                return ConstantTable.GetDouble(1828);
                            }
                        }
                    }
                    // If neither lower–n0 nor upper–n0 brackets the target, the interval is lost
                    // and the search gives up.
                    if (!BracketsRoot(lower, n0, target))
                    {
                        if (!BracketsRoot(upper, n0, target))
                        {
                            return ConstantTable.GetDouble(1836);
                        }
                    }
                    // The half that still brackets is kept. For example, if lower–n0 crosses, n0
                    // becomes the new upper and the next sample lies between lower and n0;
                    // otherwise n0 replaces lower.
                    if (BracketsRoot(lower, n0, target))
                    {
                        upper = n0;
                    }
                    else
                    {
                        lower = n0;
                    }
                    // This repeats the offset rule on the updated ends, so h is always derived
                    // from the current interval.
                    if (CellFlagFormatter.Invoke(lower) >= ConstantTable.GetDouble(1844)
                        && CellFlagFormatter.Invoke(lower) <= ConstantTable.GetDouble(1852)
                        && CellFlagFormatter.Invoke(upper) >= ConstantTable.GetDouble(1860)
                        && CellFlagFormatter.Invoke(upper) <= ConstantTable.GetDouble(1868))
                    {
                        px2 = CellFlagFormatter.Invoke(lower);
                        py2 = CellFlagFormatter.Invoke(upper) - ConstantTable.GetDouble(1876);
                    }
                    else if (CellFlagFormatter.Invoke(upper) >= ConstantTable.GetDouble(1884)
                        && CellFlagFormatter.Invoke(upper) <= ConstantTable.GetDouble(1892)
                        && CellFlagFormatter.Invoke(lower) >= ConstantTable.GetDouble(1900)
                        && CellFlagFormatter.Invoke(lower) <= ConstantTable.GetDouble(1908))
                    {
                        px2 = CellFlagFormatter.Invoke(lower) - ConstantTable.GetDouble(1916);
                        py2 = CellFlagFormatter.Invoke(upper);
                    }
                    else
                    {
                        px2 = CellFlagFormatter.Invoke(lower);
                        py2 = CellFlagFormatter.Invoke(upper);
                    }
                    h = ConstantTable.GetDouble(1924) * (px2 + py2);
                    if (h < ConstantTable.GetDouble(1932))
                    {
                        h = ConstantTable.GetDouble(1940) + h;
                    }
                    simple = Translate(position, h);
                    n0 = simple.SampleAt(c1);
                    CellUpdater.Invoke(n0, h);
                    NullableValueAccessor.Invoke(n0).Shift(-h);
                    // Once b passes the table limit, the fallback is returned rather than a
                    // non-converged sample.
                    b += ConstantTable.GetInt(1948);
                    if (b > ConstantTable.GetInt(1952))
                    {
                        return ConstantTable.GetDouble(1956);
                    }
                }
                // Reaching here means n0's level is within tolerance of the target, so n0's flag
                // is the root.
                return CellFlagFormatter.Invoke(n0);
            }
        }

        public double NormalizeAngle(double angle)
        {
            // This initial value is always overwritten by one of the two branches.
            double val_value = ConstantTable.GetDouble(1972);
            // Angles in the half-open range get one table constant added. Every other input has
            // another subtracted, including NaN, because both comparisons are false for NaN.
            if (angle >= ConstantTable.GetDouble(1980) && angle < ConstantTable.GetDouble(1988))
            {
                val_value = angle + ConstantTable.GetDouble(1996);
            }
            else
            {
                val_value = angle - ConstantTable.GetDouble(2004);
            }
            return val_value;
        }
    }
}
