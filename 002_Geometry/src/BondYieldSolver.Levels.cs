/*
 * Collects solution cells for a path and puts them in order. FindPath builds Clusters through
 * BuildLevels when the list is empty. For each cluster it solves FindRoot between paired cells and
 * translates the solver by each root. It then samples the shifted copy at the cluster's level and
 * shifts the sampled cell back. Each kept cell is keyed by an angle from Curve, and the entries
 * are ordered with CompareByValue before the cells are returned. BuildLevels samples offset curves
 * and transposes them, so each cluster holds the cells that share an index across all curves; the
 * result is cached in Clusters and reused by later calls.
 */
using System;
using System.Collections.Generic;

namespace Geometry
{
    public partial class BondYieldSolver
    {
        public List<Cell> FindPath(double confinmentCalculationStep, bool onlyCentralSolutions)
        {
            BaseYear = ConstantTable.GetInt(2276);
            // Clusters must not be null here; an empty list triggers one build, and later calls
            // reuse the cached result.
            if (Clusters.Count == 0)
                Clusters = BuildLevels();
            int cgCount = Clusters.Count;
            var resultList = new List<KeyValuePair<double, Cell>>();
            var allPoints = new List<Cell>();
            double curveStep = confinmentCalculationStep;

            int start = ConstantTable.GetInt(2280);
            int end = cgCount;
            // An Origin within tolerance of X zero is taken as a solution directly, keyed by its
            // own Curve angle, and start switches to another table index, changing which clusters
            // the loops sample.
            if (Math.Abs(Origin.Position.X) <= ConstantTable.GetDouble(2284))
            {
                var cg = new Curve(new Point2D(Origin.Position.X, Origin.Level));
                resultList.Add(new KeyValuePair<double, Cell>(cg.Angle, Origin));
                start = ConstantTable.GetInt(2292);
            }

            // EndNode is added only when it is near X zero and Graph.Ratio is within tolerance of
            // a table value; end then shrinks by a table count, so the last clusters are not
            // sampled.
            if (Math.Abs(EndNode.Position.X) <= ConstantTable.GetDouble(2296))
            {
                if (Math.Abs(Graph.Ratio - ConstantTable.GetDouble(2304)) <= ConstantTable.GetDouble(2312))
                {
                    var cg = new Curve(new Point2D(EndNode.Position.X, EndNode.Level));
                    resultList.Add(new KeyValuePair<double, Cell>(cg.Angle, EndNode));
                    end = cgCount - ConstantTable.GetInt(2320);
                }
            }

            for (int i = start; i < end; i += ConstantTable.GetInt(2368))
            {
                double level = Clusters[i][ConstantTable.GetInt(2324)].Level;
                for (int n = ConstantTable.GetInt(2328); n < ConstantTable.GetInt(2364); n += ConstantTable.GetInt(2360))
                {
                    // FindRoot pairs the n-th cell with the cell a table offset further on in the
                    // same cluster; a root equal to the table value on the next line is discarded.
                    double Py = FindRoot(Clusters[i][n], Clusters[i][n + ConstantTable.GetInt(2332)], curveStep);
                    if (Py != ConstantTable.GetDouble(2336))
                    {
                        BondYieldSolver shifted = Translate(position, Py);
                        Cell point = shifted.SampleAt(level);
                        point.Offset = Py;
                        // Offset keeps the shift, while the position is moved back by -Py so it is
                        // comparable with Origin and EndNode.
                        point.Position.Shift(-Py);

                        // A cell is skipped only when its level equals that of one recent entry
                        // and its X equals that of another; both comparisons are exact, on
                        // insertion order.
                        int cnt = resultList.Count;
                        if (cnt != 0)
                        {
                            var p01 = resultList[cnt - ConstantTable.GetInt(2344)];
                            if (p01.Value.Level == point.Level)
                            {
                                var p02 = resultList[cnt - ConstantTable.GetInt(2348)];
                                if (p02.Value.Position.X == point.Position.X)
                                    continue;
                            }
                        }

                        // Cells whose absolute X does not exceed the threshold are dropped, so
                        // cells near the axis enter only as Origin or EndNode.
                        if (Math.Abs(point.Position.X) > ConstantTable.GetDouble(2352))
                        {
                            var curve = new Curve(new Point2D(point.Position.X, point.Level));
                            // Without central solutions the key goes through ComplementRatio; with
                            // them the raw angle is kept and the second pass below adds mirrored
                            // cells.
                            if (!onlyCentralSolutions)
                                resultList.Add(new KeyValuePair<double, Cell>(ComplementRatio(curve.Angle), point));
                            else
                                resultList.Add(new KeyValuePair<double, Cell>(curve.Angle, point));
                        }
                    }
                }
            }

            if (onlyCentralSolutions)
            {
                // The second pass repeats the sampling with a normalized step and keeps only
                // mirrored cells.
                curveStep = NormalizeAngle(curveStep);
                for (int i = start; i < end; i += ConstantTable.GetInt(2416))
                {
                    double level = Clusters[i][ConstantTable.GetInt(2372)].Level;
                    for (int n = ConstantTable.GetInt(2376); n < ConstantTable.GetInt(2412); n += ConstantTable.GetInt(2408))
                    {
                        double Py = FindRoot(Clusters[i][n], Clusters[i][n + ConstantTable.GetInt(2380)], curveStep);
                        if (Py != ConstantTable.GetDouble(2384))
                        {
                            BondYieldSolver shifted = Translate(position, Py);
                            Cell cpt = shifted.SampleAt(level);
                            cpt.Offset = Py;
                            cpt.Position.Shift(-Py);

                            int cnt = resultList.Count;
                            if (cnt != 0)
                            {
                                var p01 = resultList[cnt - ConstantTable.GetInt(2392)];
                                if (p01.Value.Level == cpt.Level)
                                {
                                    var p02 = resultList[cnt - ConstantTable.GetInt(2396)];
                                    if (p02.Value.Position.X == cpt.Position.X)
                                        continue;
                                }
                            }

                            if (Math.Abs(cpt.Position.X) > ConstantTable.GetDouble(2400))
                            {
                                // Negate runs before the Curve is built, so both the key and the
                                // returned cell use the mirrored position.
                                cpt.Position.Negate();
                                var curve = new Curve(new Point2D(cpt.Position.X, cpt.Level));
                                resultList.Add(new KeyValuePair<double, Cell>(curve.Angle, cpt));
                            }
                        }
                    }
                }
            }
            // CompareByValue decides the final order; the duplicate check above saw only insertion
            // order.
            resultList.Sort(CompareByValue);
            if (resultList.Count != 0)
            {
                if (onlyCentralSolutions)
                {
                    // The re-added entry holds the same Cell object, so the returned path contains
                    // that cell twice.
                    resultList.Add(resultList[ConstantTable.GetInt(2420)]);
                }
            }
            foreach (var kPair in resultList)
            {
                allPoints.Add(kPair.Value);
            }
            return allPoints;
        }

        public List<List<Cell>> BuildLevels()
        {
            if (Clusters.Count != 0)
                return Clusters;
            var cgList = new List<List<Cell>>();

            double cgStep_ = ConstantTable.GetDouble(2424);

            // Each g yields one offset curve at Px = cgStep_ * g; for example, g = 3 gives Px = 3
            // * cgStep_.
            for (int g = ConstantTable.GetInt(2432); g < ConstantTable.GetInt(2440); g += ConstantTable.GetInt(2436))
            {
                double Px = cgStep_ * g;

                var calcCgList = BuildOffsetCurve(Px);
                cgList.Add(calcCgList);
            }
            // The same List<Cell> instance is added again, so the transpose reads that curve
            // twice.
            cgList.Add(cgList[ConstantTable.GetInt(2444)]);
            var newCgList = new List<List<Cell>>();
            // Transpose: cluster x gets cgList[i][x] from every curve i in range, with both bounds
            // inclusive; out-of-range indices add nothing, so clusters may differ in size or be
            // empty.
            for (int x = ConstantTable.GetInt(2448); x <= ConstantTable.GetInt(2468); x += ConstantTable.GetInt(2464))
            {
                List<Cell> cgL21 = new List<Cell>();
                for (int i = ConstantTable.GetInt(2452); i <= ConstantTable.GetInt(2460); i += ConstantTable.GetInt(2456))
                {
                    int count = i < cgList.Count ? cgList[i].Count : 0;
                    int total = cgList.Count;
                    if (i < total && x < count)
                    {
                        cgL21.Add(cgList[i][x]);
                    }
                }
                newCgList.Add(cgL21);
            }

            // Caching here makes later BuildLevels and FindPath calls skip the rebuild.
            Clusters = newCgList;

            return Clusters;
        }

        /// <summary>
        /// Sort key of a one-sided path: angles past a half turn count as negative, so the path
        /// runs from pure tension to pure compression without a jump.
        /// </summary>
        public double ComplementRatio(double value)
        {
            // For example, 4.0 becomes 4.0 - 2π ≈ -2.283, 3.0 stays 3.0, and exactly π stays π.
            return value > Math.PI ? value - 2 * Math.PI : value;
        }
    }
}
