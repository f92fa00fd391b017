/*
 * Builds random opaque colors from one shared Random, drawing the red, green and blue channels
 * separately from the same range.
 */
using System;
using System.Linq;
using System.Drawing;

namespace DalbeTec
{
    public static class ColorCreator
    {
        public static readonly Random _Random = new Random();

        public static Color CreateSingle(int from, int to)
        {
            return Color.FromArgb(_Random.Next(from, to), _Random.Next(from, to), _Random.Next(from, to));
        }

        public static Color CreateSingle()
        {
            // Random.Next excludes its upper bound, so each channel falls between 0 and 254.
            return CreateSingle(0, 255);
        }
    }
}
