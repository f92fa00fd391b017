/*
 * Holds one shape record as eight text fields and turns it into a drawable shape object. The
 * fields come in as a list, as separate arguments or through the setters. ToValues and GetItems
 * give them back in one fixed order, as values and as headings. ToShape looks up the Type text in
 * a per-instance name map filled by InitTypeStr and builds the matching CadShape. It then attaches
 * the bounds and control and lets that shape parse the remaining fields through Deserialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalbeTec.Data
{
    public class ShapeSerialization
    {
        /// <summary>
        /// The name map is filled here, so a record that starts empty and is filled through the
        /// setters can still be converted by ToShape.
        /// </summary>
        public ShapeSerialization()
        {
            InitTypeStr();
        }
        public ShapeSerialization(List<string> values)
        {
            // A list shorter than eight entries leaves every property null and skips InitTypeStr,
            // so the name map stays empty until ToShape refills it.
            if (values.Count < 8)
            {
                return;
            }
            this.Type = values[0];
            this.Location = values[1];
            this.OtherInfo = values[2];
            this.RotateAngle = values[3];
            this.IsVoid = values[4];
            this.Color = values[5];
            this.ToPoints = values[6];
            this.OutIndex = values[7];
            InitTypeStr();
        }
        public ShapeSerialization(string type, string location, string otherInfo, string rotateAngle, string isVoid,string color, string toPoints, string outIndex)
        {
            this.Type = type;
            this.Location = location;
            this.OtherInfo = otherInfo;
            this.RotateAngle = rotateAngle;
            this.IsVoid = isVoid;
            this.Color = color;
            this.ToPoints = toPoints;
            this.OutIndex = outIndex;

            InitTypeStr();
        }

        /// <summary>
        /// Maps the exact, case-sensitive Type text to its ShapeType; each instance holds its own
        /// copy, filled by InitTypeStr.
        /// </summary>
        private Dictionary<string, ShapeType> String2Type = new Dictionary<string, ShapeType>();


        public string Type { get; set; }

        public string Location { get; set; }

        public string OtherInfo { get; set; }

        public string RotateAngle { get; set; }

        public string IsVoid { get; set; }

        public string Color { get; set; }

        public string ToPoints { get; set; }

        public string OutIndex { get; set; }

        /// <summary>
        /// The order matches the one the list constructor reads, so position 0 is Type and position
        /// 7 is OutIndex in both.
        /// </summary>
        public object[] ToValues()
        {
            List<string> values = new List<string>();
            values.Add(Type);
            values.Add(Location);
            values.Add(OtherInfo);
            values.Add(RotateAngle);
            values.Add(IsVoid);
            values.Add(Color);
            values.Add(ToPoints);
            values.Add(OutIndex);
            return values.ToArray();
        }

        /// <summary>
        /// Headings line up position by position with ToValues; the fifth heading, "MaterialName",
        /// labels the slot that ToValues fills with IsVoid.
        /// </summary>
        public static List<string> GetItems()
        {
            List<string> items = new List<string>();
            items.Add("Type");
            items.Add("Location");
            items.Add("OtherInfo");
            items.Add("RotateAngle");
            items.Add("MaterialName");
            items.Add("Color");
            items.Add("ToPoints");
            items.Add("OutIndex");
            return items;
        }

        /// <summary>
        /// The index is one-based: 1 returns Type, 5 returns IsVoid and 8 returns OutIndex, while
        /// 0, 9 or any negative value returns an empty string.
        /// </summary>
        public string GetContentByIndex(int index)
        {
            string str = string.Empty;
            switch (index)
            {
                case 1: str = this.Type;
                    break;
                case 2: str = this.Location;
                    break;
                case 3: str = this.OtherInfo;
                    break;
                case 4: str = this.RotateAngle;
                    break;
                case 5: str = this.IsVoid;
                    break;
                case 6: str = this.Color;
                    break;
                case 7: str = this.ToPoints;
                    break;
                case 8: str = this.OutIndex;
                    break;
                default: str = "";
                    break;
            }
            return str;
        }
        /// <summary>
        /// Type text that is not in the map returns null. For a known type, MaxRect and
        /// BuddyControl are set before Deserialization because a shape's parser can rely on the
        /// control for coordinate and zoom conversion, as CadEllipse does.
        /// </summary>
        public Shape.CadShape ToShape(System.Drawing.RectangleF maxRect, UI.CadControl buddyControl)
        {
            // Refills the map when the short-list constructor returned before filling it.
            if (String2Type.Count == 0)
            {
                InitTypeStr();
            }
            Shape.CadShape shape = null;
            if (String2Type.ContainsKey(this.Type))
            {
                ShapeType sType = String2Type[this.Type];
                switch (sType)
                {
                    case ShapeType.Bar:
                        shape = new Shape.CadSingleBar();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.Circle:
                        shape = new Shape.CadCircle();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.Ellipse:
                        shape = new Shape.CadEllipse();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.IrregularPolygon:
                        shape = new Shape.CadIrregularPolygon();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.Point:
                        shape = new Shape.CadPoint();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.Rectangle:
                        shape = new Shape.CadRectangle();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.RegularPolygon:
                        shape = new Shape.CadRegularPolygon();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.CircularPatternBarGroup:
                        shape = new Shape.CadCircularPatternBar();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    case ShapeType.RectangularPatternBarGroup:
                        shape = new Shape.CadRectangularPatternBar();
                        shape.MaxRect = maxRect;
                        shape.BuddyControl = buddyControl;
                        shape.Deserialization(this);
                        break;
                    default:
                        break;
                }
            }
            return shape;
        }

        /// <summary>
        /// Clear comes first, so calling this again does not make Dictionary.Add throw on a
        /// duplicate key.
        /// </summary>
        private void InitTypeStr()
        {
            String2Type.Clear();
            // Nine names are registered; a ShapeType missing from this list can never be produced
            // by ToShape.
            String2Type.Add("Bar", ShapeType.Bar);
            String2Type.Add("Circle", ShapeType.Circle);
            String2Type.Add("CircularPatternBarGroup", ShapeType.CircularPatternBarGroup);
            String2Type.Add("Ellipse", ShapeType.Ellipse);
            String2Type.Add("IrregularPolygon", ShapeType.IrregularPolygon);
            String2Type.Add("Point", ShapeType.Point);
            String2Type.Add("Rectangle", ShapeType.Rectangle);
            String2Type.Add("RegularPolygon", ShapeType.RegularPolygon);
            String2Type.Add("RectangularPatternBarGroup", ShapeType.RectangularPatternBarGroup);
        }
    }
}
