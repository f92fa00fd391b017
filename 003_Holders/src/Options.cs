using DalbeTec;
using Geometry;

namespace Holders
{
    /// <summary>
    /// One row of the loads table (DataTableForm): two columns use Position and Width, three use
    /// Position, StartWidth and EndWidth.
    /// </summary>
    public class ColumnEntry
    {
        public double Position;
        public double Width;
        public double StartWidth;
        public double EndWidth;

        public ColumnEntry()
        {
        }

        public ColumnEntry(double position, double width, double startWidth, double endWidth)
        {
            Position = position;
            Width = width;
            StartWidth = startWidth;
            EndWidth = endWidth;
        }
    }

    /// <summary>
    /// The material type and its three values (ValueEditorForm).
    /// </summary>
    public class MaterialProfile
    {
        public string TaxType;
        public double Cap;
        public double Price;
        public double Rate;

        public MaterialProfile(string taxType, double cap, double price, double rate)
        {
            TaxType = taxType;
            Cap = cap;
            Price = price;
            Rate = rate;
        }
    }

    /// <summary>
    /// Six lengths and three choices (WidthSettingsForm).
    /// </summary>
    public class ShapeOption
    {
        public double Width;
        public double Height;
        public double MarginLeft;
        public double MarginRight;
        public double MarginTop;
        public double MarginBottom;
        public bool ShowGrid;
        public bool ShowLegend;
        public bool ShowTitle;

        public ShapeOption(double width, double height, double marginLeft, double marginRight, double marginTop, double marginBottom)
        {
            Width = width;
            Height = height;
            MarginLeft = marginLeft;
            MarginRight = marginRight;
            MarginTop = marginTop;
            MarginBottom = marginBottom;
        }
    }

    /// <summary>
    /// The two criteria options (PageSettingsDialog); ToString gives the first.
    /// </summary>
    public class ProjectInfo2
    {
        public string PaperSize;
        public string Orientation;

        public ProjectInfo2(string paperSize, string orientation)
        {
            PaperSize = paperSize;
            Orientation = orientation;
        }

        public override string ToString()
        {
            return PaperSize;
        }
    }

    /// <summary>
    /// Converts values from one unit system to another through 002's CrossRateConverter: lengths,
    /// forces and moments (force times length). A unit system converted to itself needs no rate,
    /// so the values pass unchanged.
    /// </summary>
    public class UnitConverter
    {
        private CrossRateConverter rates;

        public UnitConverter(string from, string to)
        {
            if (from != to)
            {
                rates = new CrossRateConverter(from, to);
            }
        }

        public UnitConverter(UnitSystemWidthGarranix from, UnitSystemWidthGarranix to) : this(from.ToString(), to.ToString())
        {
        }

        public UnitConverter(int from, int to) : this((UnitSystemWidthGarranix)from, (UnitSystemWidthGarranix)to)
        {
        }

        private double Length(double value) { return rates == null ? value : rates.ApplyReverseRate(value); }
        private double Force(double value) { return rates == null ? value : rates.ApplyForwardRate(value); }

        public double Convert(double value) { return Length(value); }
        public double ConvertLength(double value) { return Length(value); }
        public double ConvertValue(double value) { return Length(value); }
        public double ConvertHeight(double value) { return Force(value); }
        public double ConvertScale(double value) { return Force(value); }
        public double ConvertPrimary(double value) { return Force(value); }
        public double ConvertSecondary(double value) { return rates == null ? value : rates.ConvertViaBothRates(value); }
    }
}
