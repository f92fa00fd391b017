/*
 * Builds lists of Cells by sampling a solver along its coordinate range, from Origin up to
 * UpperLimit, and builds single Cells for the start, end and centroid. SampleAt is the shared
 * step: it solves for a root starting from CurrentPosition and then moves CurrentPosition to that
 * root, so each sample depends on the one before it. BuildOutline runs down this solver's range
 * and then back up a second solver from Translate, normalizing that second half. BuildOffsetCurve
 * and SliceAt take samples on Translate copies per angle and pass each cell through CellShifter
 * and Offset(-angle). SliceAt also stores each result in Layers.
 */
using System;
using System.Collections.Generic;

namespace Geometry
{
	public partial class BondYieldSolver
	{
		public List<Cell> BuildOutline()
		{
			List<Cell> list = new List<Cell>();
			double start = CellIdFormatter.Invoke(CreateStartPoint());
			int first = ConstantTable.GetInt32(2472);
			// When ParameterMode matches, the first loop starts from a different index and EndNode
			// becomes the list's first entry.
			if (ParameterMode.Invoke(Graph) == ConstantTable.GetDouble(2476))
			{
				first = ConstantTable.GetInt32(2484);
				list.Add(EndNode);
			}
			// The span from the start point's coordinate up to UpperLimit is split into
			// table-sized steps, and samples are taken downward. For example, a span of 10 over 5
			// steps gives a step of 2, so i = 1 samples at UpperLimit - 2.
			double step = (UpperLimit - start) / ConstantTable.GetDouble(2488);
			for (int i = first; i < ConstantTable.GetInt32(2500); i += ConstantTable.GetInt32(2496))
			{
				double value = UpperLimit - i * step;
				list.Add(SampleAt(value));
			}
			// The start point is added between the two descending runs, so the seam between them
			// is an exact cell rather than a solved sample.
			list.Add(CreateStartPoint());
			step = (start - CellIdFormatter.Invoke(Origin)) / ConstantTable.GetDouble(2504);
			for (int i = ConstantTable.GetInt32(2512); i < ConstantTable.GetInt32(2520); i += ConstantTable.GetInt32(2516))
			{
				double value = start - i * step;
				list.Add(SampleAt(value));
			}
			list.Add(Origin);
			// The second half comes from a translated solver and walks its range upward, Origin to
			// start to UpperLimit, so the list runs back the other way. Every cell in this half is
			// normalized before it is added.
			BondYieldSolver mirrored = Translate(position, ConstantTable.GetDouble(2524));
			Cell origin = mirrored.Origin;
			NullableValueAccessor.Invoke(origin).Normalize();
			list.Add(origin);
			start = CellIdFormatter.Invoke(mirrored.CreateStartPoint());
			step = (start - CellIdFormatter.Invoke(mirrored.Origin)) / ConstantTable.GetDouble(2532);
			for (int i = ConstantTable.GetInt32(2540); i < ConstantTable.GetInt32(2548); i += ConstantTable.GetInt32(2544))
			{
				double value = CellIdFormatter.Invoke(mirrored.Origin) + i * step;
				Cell cell = mirrored.SampleAt(value);
				NullableValueAccessor.Invoke(cell).Normalize();
				list.Add(cell);
			}
			Cell startPoint = mirrored.CreateStartPoint();
			NullableValueAccessor.Invoke(startPoint).Normalize();
			list.Add(startPoint);
			step = (mirrored.UpperLimit - start) / ConstantTable.GetDouble(2552);
			first = ConstantTable.GetInt32(2560);
			if (ParameterMode.Invoke(Graph) == ConstantTable.GetDouble(2564))
			{
				first = ConstantTable.GetInt32(2572);
			}
			// The bound uses <=, so index `first` is itself sampled. The mode check above changes
			// how far this run reaches.
			for (int k = ConstantTable.GetInt32(2576); k <= first; k += ConstantTable.GetInt32(2580))
			{
				double value = start + k * step;
				Cell cell = mirrored.SampleAt(value);
				NullableValueAccessor.Invoke(cell).Normalize();
				list.Add(cell);
			}
			if (ParameterMode.Invoke(Graph) == ConstantTable.GetDouble(2584))
			{
				Cell endNode = mirrored.EndNode;
				NullableValueAccessor.Invoke(endNode).Normalize();
				list.Add(endNode);
			}
			// CellSelector receives the finished list, so this call must stay after every other
			// Add.
			list.Add(CellSelector.Invoke(list, ConstantTable.GetInt32(2592)));
			return list;
		}

		public Cell SampleAt(double value)
		{
			// The search bracket runs from CurrentPosition to CurrentPosition plus Spacing times a
			// table factor. Callers must therefore sample in order, because each bracket starts at
			// the previous root.
			KeyValuePair<BracketStatus, double> result = Solve(value, Volatility, ConstantTable.GetInt32(2596), CurrentPosition, CurrentPosition + Spacing * ConstantTable.GetDouble(2600));
			if ((int)result.Key == ConstantTable.GetInt32(2608))
			{
				double weight = ConstantTable.GetDouble(2612);
				double root = result.Value;
				double input = value;
				Curve curve = ComputeSecondDerivative(root);
				double level = LineGeometry.Interpolate(Expiry, Parameter.Invoke(Graph), root, ConstantTable.GetDouble(2620), Sensitivity.Invoke(Medium));
				curve.Scale(ComputeByOptionType(level));
				Cell cell = new Cell(input, curve, root, level, weight, Expiry - root);
				// Advancing CurrentPosition to the root makes the next call search forward from
				// here.
				CurrentPosition = root;
				return cell;
			}
			Cell empty = new Cell();
			// If the solve fails, CurrentPosition is reset to a table value and a default Cell is
			// returned. Callers add that Cell to their lists without any check.
			CurrentPosition = ConstantTable.GetDouble(2628);
			return empty;
		}

		public List<Cell> BuildOffsetCurve(double angle)
		{
			List<Cell> list = new List<Cell>();
			// The step is taken from this solver's own Origin and UpperLimit, while each sample is
			// solved on a freshly translated copy.
			double step = (UpperLimit - CellIdFormatter.Invoke(Origin)) / ConstantTable.GetDouble(2636);
			BondYieldSolver rotated = Translate(position, angle);
			Cell origin = rotated.Origin;
			CellShifter.Invoke(origin, angle);
			NullableValueAccessor.Invoke(origin).Offset(-angle);
			list.Add(origin);
			CurrentPosition = ConstantTable.GetDouble(2644);
			for (int i = ConstantTable.GetInt32(2652); i < ConstantTable.GetInt32(2660); i += ConstantTable.GetInt32(2656))
			{
				double value = CellIdFormatter.Invoke(Origin) + i * step;
				BondYieldSolver shifted = Translate(position, angle);
				Cell cell = shifted.SampleAt(value);
				CellShifter.Invoke(cell, angle);
				NullableValueAccessor.Invoke(cell).Offset(-angle);
				list.Add(cell);
			}
			// The curve ends either with the translated EndNode or with a solved sample exactly at
			// UpperLimit, depending on the mode.
			if (ParameterMode.Invoke(Graph) == ConstantTable.GetDouble(2664))
			{
				BondYieldSolver shifted = Translate(position, angle);
				Cell endNode = shifted.EndNode;
				CellShifter.Invoke(endNode, angle);
				NullableValueAccessor.Invoke(endNode).Offset(-angle);
				list.Add(endNode);
			}
			else
			{
				BondYieldSolver shifted = Translate(position, angle);
				Cell upper = shifted.SampleAt(UpperLimit);
				CellShifter.Invoke(upper, angle);
				NullableValueAccessor.Invoke(upper).Offset(-angle);
				list.Add(upper);
			}
			return list;
		}

		public List<Cell> SliceAt(double value)
		{
			List<Cell> list = new List<Cell>();
			// A value outside Origin..UpperLimit returns an empty list and leaves Layers
			// unchanged.
			if (value < CellIdFormatter.Invoke(Origin) || value > UpperLimit)
			{
				return list;
			}
			// The angle for index i is angleStep * i.
			double angleStep = ConstantTable.GetDouble(2672);
			// At exactly the Origin coordinate, the rotated Origin cells are used in place of
			// solving.
			if (value == CellIdFormatter.Invoke(Origin))
			{
				for (int i = ConstantTable.GetInt32(2680); i < ConstantTable.GetInt32(2688); i += ConstantTable.GetInt32(2684))
				{
					double angle = angleStep * i;
					BondYieldSolver rotated = Translate(position, angle);
					Cell cell = rotated.Origin;
					CellShifter.Invoke(cell, angle);
					NullableValueAccessor.Invoke(cell).Offset(-angle);
					list.Add(cell);
				}
			}
			else if (value == UpperLimit && ParameterMode.Invoke(Graph) == ConstantTable.GetDouble(2692))
			{
				// At exactly UpperLimit, and only in the matching mode, each rotation supplies
				// SurfaceElement in place of a solved sample.
				for (int j = ConstantTable.GetInt32(2700); j < ConstantTable.GetInt32(2708); j += ConstantTable.GetInt32(2704))
				{
					double angle = angleStep * j;
					BondYieldSolver rotated = Translate(position, angle);
					Cell cell = rotated.SurfaceElement;
					CellShifter.Invoke(cell, angle);
					NullableValueAccessor.Invoke(cell).Offset(-angle);
					list.Add(cell);
				}
			}
			else
			{
				for (int k = ConstantTable.GetInt32(2712); k < ConstantTable.GetInt32(2720); k += ConstantTable.GetInt32(2716))
				{
					double angle = angleStep * k;
					BondYieldSolver rotated = Translate(position, angle);
					Cell cell = rotated.SampleAt(value);
					CellShifter.Invoke(cell, angle);
					NullableValueAccessor.Invoke(cell).Offset(-angle);
					list.Add(cell);
				}
			}
			list.Add(CellSelector.Invoke(list, ConstantTable.GetInt32(2724)));
			// The same list instance is stored in Layers and returned, so changes a caller makes
			// to it also show up in Layers.
			Layers.Add(list);
			return list;
		}

		public Cell CreateStartPoint()
		{
			// For example, TimeFactor 2, DiscountFactor 3 and ParameterScale 4 give a rate of 1.5.
			double rate = TimeFactor.Invoke(Graph) * DiscountFactor.Invoke(Graph) / ParameterScale.Invoke(Graph);
			double root = LineGeometry.Interpolate(Parameter.Invoke(Graph), Expiry, rate, Sensitivity.Invoke(Medium), ConstantTable.GetDouble(2728));
			double force = ComputeForce(root);
			double weight = ConstantTable.GetDouble(2736);
			Curve curve = ComputeSecondDerivative(root);
			curve.Scale(ComputeByOptionType(rate));
			// Force and curve are both scaled by ComputeByOptionType(rate), so they carry the same
			// factor.
			force = ComputeByOptionType(rate) * force;
			return new Cell(force, curve, root, rate, weight, Expiry - root);
		}

		public Cell CreateEndPoint()
		{
			// For example, Expiry 5, Spacing 1 and ParameterDivisor 4 give an offset of 4.75, and
			// the Cell's last argument is then 0.25.
			double offset = Spacing / ParameterDivisor.Invoke(Graph);
			offset = Expiry - offset;
			double energy = ComputeEnergy2();
			double weight = ConstantTable.GetDouble(2744);
			double level = LineGeometry.Interpolate(Expiry, Parameter.Invoke(Graph), offset, ConstantTable.GetDouble(2752), Sensitivity.Invoke(Medium));
			energy *= ComputeByOptionType(level);
			Curve curve = ComputeDerivative();
			curve.Scale(ComputeByOptionType(level));
			return new Cell(energy, curve, offset, level, weight, Expiry - offset);
		}

		public Cell ComputeCentroid2()
		{
			// The load is (Top - Base)·A·B minus Base·TimeFactor·DiscountFactor, all times
			// ParameterMultiplier.
			double load = ((Top - Base) * ParameterFactorA.Invoke(Graph) * ParameterFactorB.Invoke(Graph) - Base * TimeFactor.Invoke(Graph) * DiscountFactor.Invoke(Graph)) * ParameterMultiplier.Invoke(Graph);
			double root = ConstantTable.GetDouble(2760);
			double weight = ConstantTable.GetDouble(2768);
			double parameter = Parameter.Invoke(Graph);
			double x = ConstantTable.GetDouble(2776);
			double y = ConstantTable.GetDouble(2784);
			double factor = PairFunction.Call(Parameter.Invoke(Graph) * ParameterScale.Invoke(Graph), -TimeFactor.Invoke(Graph) * DiscountFactor.Invoke(Graph));
			factor -= ParameterFactorA.Invoke(Graph) * ParameterFactorB.Invoke(Graph);
			// Each benchmark moves the point by factor times its weight, applied to its distance
			// from position. The x term is subtracted and the y term is added. With no benchmarks,
			// x and y keep their table starting values.
			foreach (Benchmark benchmark in Benchmarks)
			{
				double share = factor * Weight.Invoke(benchmark);
				x += -share * (Sensitivity.Invoke(benchmark) - TagValueAccessor.Invoke(position));
				y += share * (Derivative.Invoke(benchmark) - TagNameAccessor.Invoke(position));
			}
			Curve curve = new Curve(new Point2D(x, y));
			curve.Scale(ComputeByOptionType(parameter));
			return new Cell(load, curve, root, parameter, weight, Expiry - root);
		}
	}
}
