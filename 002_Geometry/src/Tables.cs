using System;
using System.Collections.Generic;

namespace Geometry
{
    /// <summary>
    /// PMCalc's numeric table. ConstantTable and NumericResource are one table: a value by offset,
    /// each worked out from the one place that reads it. An offset not in the table throws.
    /// </summary>
    static class ConstantTable
    {
        static readonly Dictionary<int, double> values = new Dictionary<int, double>();

        static void Set(double value, params int[] offsets)
        {
            foreach (int offset in offsets) values.Add(offset, value);
        }

        static ConstantTable()
        {
            const double Pi = Math.PI, TwoPi = 2 * Math.PI, Step = 2 * Math.PI / 36, Small = 1e-6, Tenth = 0.0017453292519943296;
            // CrossRateConverter: powers; rate pairs in the order of its lists. A pair of one unit
            // with itself is 1. Which unit each hidden name is cannot be known, so a pair of two
            // units is 0: the code's own check then rejects it.
            Set(2, 464, 480); Set(3, 472);
            Set(1, 488, 520, 552, 584, 616, 648, 680, 712);
            Set(0, 496, 504, 512, 528, 536, 544, 560, 568, 576, 592, 600, 608);
            Set(0, 624, 632, 640, 656, 664, 672, 688, 696, 704, 720, 728, 736);
            // One '_' separator (the unit names are force_length), parts 0 and 1, start rates 0.
            Set(1, 744, 764, 760, 780, 804); Set(0, 748, 768, 756, 776, 800); Set('_', 752, 772);
            Set(0, 784, 792, 808);
            // ReportWriter: layout flags, array sizes and argument indexes, loops.
            Set(0, 816, 896, 904, 944); Set(1, 820, 900, 940, 984);
            Set(4, 824); Set(5, 844); Set(6, 868); Set(7, 908); Set(8, 948);
            Set(0, 828, 848, 872, 912, 952); Set(1, 832, 852, 876, 916, 956); Set(2, 836, 856, 880, 920, 960);
            Set(3, 840, 860, 884, 924, 964); Set(4, 864, 888, 928, 968); Set(5, 892, 932, 972);
            Set(6, 936, 976); Set(7, 980);
            // LineGeometry.SegmentsIntersect: both parameters in [0, 1] mean a crossing.
            Set(0, 988, 1004, 1024); Set(1, 996, 1012, 1020);
            // CurveSegment: circle segment above a level (area r^2 (t - sin t) / 2, centroid
            // 2 D sin^3(t/2) / 3 / (t - sin t)), circle area pi D^2 / 4, inertia pi D^4 / 64.
            Set(0, 1028, 1036, 1044, 1052, 1156, 1168, 1228);
            Set(0.5, 1060, 1076, 1100, 1108, 1132, 1240, 1248, 1256, 1264);
            Set(2, 1068, 1092, 1116, 1124, 1160, 1172, 1180); Set(3, 1140, 1148);
            Set(TwoPi, 1084, 1220); Set(Pi, 1188); Set(0.25, 1196); Set(Pi / 64, 1204); Set(4, 1212);
            Set(1, 1232, 1236);
            // BondYieldSolver: sums start at 0; squares; first bars; tolerance floor 1e-6 P0.
            Set(0, 1432, 1440, 1448, 1456, 1464, 1472, 1480, 1488, 1496, 1504, 1528, 1532);
            Set(2, 1512, 1520); Set(Small, 1536); Set(1, 1544);
            // Comparers: equal, greater, less; first items.
            Set(0, 1548, 1560, 1580, 1600, 1572, 1576, 1584, 1588);
            Set(1, 1552, 1564, 1592, 1604); Set(-1, 1556, 1568, 1596, 1608);
            // BracketsRoot: a ray from the origin twice as long as the longer end.
            Set(2, 1612, 1620, 1628, 1636, 1644); Set(0, 1652, 1660, 1668);
            // FindRoot: -1 is "no root" (angles run 0 to 2 pi); a tenth of a degree; angle wrap.
            Set(-1, 1672, 1696, 1828, 1836, 1956, 2336, 2384); Set(Tenth, 1680, 1688, 1964);
            Set(0, 1720, 1760, 1844, 1884, 1808, 1932, 1824); Set(Pi / 2, 1728, 1768, 1852, 1892);
            Set(3 * Pi / 2, 1736, 1776, 1860, 1900); Set(TwoPi, 1744, 1784, 1868, 1908, 1752, 1792, 1876, 1916, 1816, 1940);
            Set(0.5, 1800, 1924); Set(1, 1948); Set(100, 1952);
            // NormalizeAngle brings an angle into [0, 2 pi), so FindPath's second pass mirrors the first.
            Set(0, 1972, 1980, 1996); Set(TwoPi, 1988, 2004);
            // FindPath: layers and 36 directions; points near the axis; Ratio 1 adds EndNode.
            Set(0, 2276, 2280, 2324, 2328, 2372, 2376, 2420);
            Set(1, 2292, 2320, 2332, 2344, 2348, 2360, 2368, 2380, 2392, 2396, 2408, 2416, 2304);
            Set(36, 2364, 2412); Set(Small, 2284, 2296, 2352, 2400, 2312);
            // BuildLevels: 36 meridians of 100 steps each.
            Set(Step, 2424, 2672); Set(0, 2432, 2444, 2448, 2452); Set(1, 2436, 2456, 2464);
            Set(36, 2440, 2460, 2688, 2708, 2720); Set(100, 2468, 2636, 2660);
            // BuildOutline: 50 steps on each leg; mode 1 shows EndNode; the mirror is half a turn.
            Set(0, 2472, 2592, 2724); Set(1, 2476, 2564, 2584, 2664, 2692);
            Set(1, 2484, 2496, 2512, 2516, 2540, 2544, 2576, 2580); Set(50, 2488, 2500, 2504, 2520, 2532, 2548, 2552, 2560);
            Set(49, 2572); Set(Pi, 2524, 3500, 3540);
            // SampleAt, BuildOffsetCurve, SliceAt.
            Set(100, 2596, 3468, 3516); Set(1, 2600, 2652, 2656, 2684, 2704, 2716); Set(0, 2680, 2700, 2712);
            Set(0, 2608, 2612, 2620, 2628, 2644);
            // Start, end and centroid points: zero strain at the neutral axis, zero angles; the
            // pure compression point has no neutral axis and keeps 0.
            Set(0, 2728, 2736, 2744, 2752, 2760, 2768, 2776, 2784, 2792, 2808, 2816);
            Set(-0.005, 2800);
            // SolveBracketed / SolveBounded: status codes are BracketStatus; bisection halves.
            Set((int)BracketStatus.Found, 2856, 2912, 3004, 3044, 3092, 3172);
            Set((int)BracketStatus.OutOfRange, 2824, 3008, 3024, 3176);
            Set((int)BracketStatus.NotBracketed, 2844, 2924);
            Set((int)BracketStatus.NotConverged, 2900, 2992, 3080, 3160);
            Set(0, 2828, 2848, 2904, 2928, 2996, 3012, 3028, 3084, 3164, 3180);
            Set(0, 2836, 2864, 2880, 2916, 2940, 2964, 3060, 3132, 2860, 2936, 3048, 3112);
            Set(0, 2956, 2980, 3104, 3124, 3148, 3188);
            Set(0.5, 2872, 2888, 2948, 2972, 3052, 3068, 3116, 3140); Set(1, 2896, 2988, 3076, 3156, 3020);
            Set(double.MaxValue, 3036, 3096, 3472, 3520);
            // Forces and moments: sums start at 0, strain 0 at the neutral axis, counters count 1.
            Set(0, 3196, 3204, 3212, 3220, 3228, 3256, 3264, 3272, 3280, 3288);
            Set(0, 3296, 3304, 3312, 3320, 3328, 3336, 3344, 3364, 3372, 3380, 3388, 3396, 3404, 3412, 3420);
            Set(1, 3236, 3240, 3244, 3352, 3356, 3360);
            // Evaluate: statuses are PMCalc.CheckStatus; 0 marks an unsolved side.
            Set((int)PMCalc.CheckStatus.OutOfRange, 3428); Set((int)PMCalc.CheckStatus.ZeroMoment, 3448);
            Set((int)PMCalc.CheckStatus.NoSolution, 3564); Set((int)PMCalc.CheckStatus.NoCrossing, 3588);
            Set((int)PMCalc.CheckStatus.Exceeded, 3600, 3604);
            Set((int)PMCalc.CheckStatus.Computed, 3612, 3616, 3628, 3632, 3636, 3640);
            Set(0, 3432, 3440, 3452, 3460, 3480, 3484, 3492, 3508, 3528, 3532, 3548, 3556, 3568, 3576, 3592, 3608, 3620);
            Set(1, 3584);
            // phi (ACI 318): 0.005 tension-controlled limit, 1 without phi, tied c/dt formula
            // 0.65 + 0.25 (eps_t / eps_cu - 2/3); solve tolerance.
            Set(0, 3644, 3676); Set(-0.005, 3652, 3660, 3684); Set(1, 3668);
            Set(0.65 - 0.25 * 2 / 3, 3692); Set(0.25, 3700); Set(0.01, 3708, 3716);
            // Counters start at 0.
            Set(0, 3724, 3728, 3732, 3736, 3740, 3744);
            // CountedList and Hull: 1-based lists with a leading slot.
            Set(1, 4180, 4188, 4196, 4200, 4204); Set(0, 4184, 4192, 4208);
            // GeometryUtil: trapezoid area; BuildHull keeps the part above a cut.
            Set(0, 4212, 4244, 4248, 4276, 4308, 4316, 4328, 4336, 4344, 4348, 4356, 4380, 4392, 4404, 4408, 4416, 4428, 4440);
            Set(0, 4504, 4508, 4512, 4516, 4524, 4548, 4556);
            Set(1, 4220, 4224, 4228, 4240, 4252, 4256, 4260, 4264, 4268, 4296, 4300, 4304, 4320, 4364, 4368, 4372, 4376, 4388);
            Set(1, 4400, 4412, 4420, 4424, 4436, 4448, 4452, 4456, 4460, 4464, 4468, 4472, 4480, 4484, 4488, 4492);
            Set(1, 4532, 4536, 4540, 4544, 4552, 4560, 4564, 4568);
            Set(0.5, 4232, 4496); Set(-1, 4284, 4292); Set(2, 4324, 4476);
        }

        public static double GetDouble(int offset) { return values[offset]; }
        public static int GetInt(int offset) { return (int)values[offset]; }
        public static int GetInt32(int offset) { return GetInt(offset); }
        public static int GetValue(int offset) { return GetInt(offset); }
    }

    static class NumericResource
    {
        public static double ReadDouble(int offset) { return ConstantTable.GetDouble(offset); }
        public static int ReadInt32(int offset) { return ConstantTable.GetInt(offset); }
    }

    /// <summary>
    /// PMCalc's string table: the texts are not in the repo, so each is a placeholder made from
    /// its offset alone.
    /// </summary>
    static class ResourceStrings
    {
        public static string GetString(int offset) { return "#" + offset; }
    }

    static class StringResource
    {
        public static string ReadString(int offset) { return ResourceStrings.GetString(offset); }
    }
}
