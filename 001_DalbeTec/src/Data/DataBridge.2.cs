/*
 * Flattens ShapeSerialization records into DataTable rows and back so shapes can be stored by the
 * text table writer. List fields are packed into single strings: points as x,y pairs joined by
 * '|', included shape names joined by ',', with "0" written for an empty list, and the location as
 * one x,y pair. ToDataTable fills cells by column index in the order
 * ShapeSerialization.AddDataTableColumns creates, while ToDataContent reads them back by column
 * name, so both must agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DalbeTec.Data
{
    public class DataBridge
    {
        /// <summary>
        /// Builds one ShapeSerialization per row; every column named here must exist, and a value
        /// that fails bool.Parse, int.Parse, double.Parse or float.Parse throws, so one bad row
        /// stops the whole load.
        /// </summary>
        public static List<ShapeSerialization> ToDataContent(DataTable dt)
        {
            List<ShapeSerialization> lstSerialization = new List<ShapeSerialization>();
            foreach (DataRow dr in dt.Rows)
            {
                ShapeSerialization tempSerial = new ShapeSerialization();

                tempSerial.Type = dr["Type"].ToString().Trim();
                tempSerial.Name = dr["Name"].ToString().Trim();
                tempSerial.IncludedShapes = AddIncludedShapes(dr["IncludedShapes"].ToString().Trim());
                tempSerial.Points = AddPoints(dr["Points"].ToString().Trim());
                tempSerial.Location = AddLocation(dr["Location"].ToString().Trim());
                // bool.Parse accepts "True" and "False" in any letter case, the form bool.ToString
                // produces.
                tempSerial.IsMain = bool.Parse(dr["IsMain"].ToString().Trim());
                tempSerial.IsVoid = bool.Parse(dr["IsVoid"].ToString().Trim());
                tempSerial.IsCenter = bool.Parse(dr["IsCenter"].ToString().Trim());
                tempSerial.MaterialID = int.Parse(dr["MaterialID"].ToString().Trim());
                tempSerial.BarDiameter = int.Parse(dr["BarDiameter"].ToString().Trim());
                // Angles and sizes are parsed with the current culture, matching the ToString that
                // DataTable2Txt.Save uses, while the point strings use the invariant culture.
                tempSerial.Angle = double.Parse(dr["Angle"].ToString().Trim());
                tempSerial.StartAngle = double.Parse(dr["StartAngle"].ToString().Trim());
                tempSerial.EndAngle = double.Parse(dr["EndAngle"].ToString().Trim());
                tempSerial.Width = float.Parse(dr["Width"].ToString().Trim());
                tempSerial.Height = float.Parse(dr["Height"].ToString().Trim());
                tempSerial.PatternNum = int.Parse(dr["PatternNum"].ToString().Trim());
                tempSerial.BarNum = int.Parse(dr["BarNum"].ToString().Trim());
                tempSerial.V1 = int.Parse(dr["V1"].ToString().Trim());
                tempSerial.V2 = int.Parse(dr["V2"].ToString().Trim());
                tempSerial.V3 = int.Parse(dr["V3"].ToString().Trim());
                tempSerial.V4 = int.Parse(dr["V4"].ToString().Trim());
                tempSerial.V5 = int.Parse(dr["V5"].ToString().Trim());
                tempSerial.V6 = int.Parse(dr["V6"].ToString().Trim());
                tempSerial.V7 = int.Parse(dr["V7"].ToString().Trim());
                tempSerial.V8 = int.Parse(dr["V8"].ToString().Trim());


                lstSerialization.Add(tempSerial);
            }

            return lstSerialization;
        }

        public static DataTable ToDataTable(List<ShapeSerialization> lstSerialization)
        {
            DataTable dt = ShapeSerialization.AddDataTableColumns();

            int count = lstSerialization.Count;
            for (int i = 0; i < count; i++)
            {
                ShapeSerialization shape = (ShapeSerialization)lstSerialization[i];
                string type = shape.Type;
                string name = shape.Name;
                List<string> includedShapes = shape.IncludedShapes;
                List<SavedPoint> points = shape.Points;
                SavedPoint location = shape.Location;
                bool isMain = shape.IsMain;
                bool isVoid = shape.IsVoid;
                bool isCenter = shape.IsCenter;
                int materailID = shape.MaterialID;
                int barDiameter = shape.BarDiameter;
                double angle = shape.Angle;
                double startAngle = shape.StartAngle;
                double endAngle = shape.EndAngle;
                float width = shape.Width;
                float height = shape.Height;
                int patternNum = shape.PatternNum;
                int barNum = shape.BarNum;
                int V1 = shape.V1;
                int V2 = shape.V2;
                int V3 = shape.V3;
                int V4 = shape.V4;
                int V5 = shape.V5;
                int V6 = shape.V6;
                int V7 = shape.V7;
                int V8 = shape.V8;


                String pointsStr1;
                String includedShapesStr;

                // points[0] is read unconditionally, so every shape needs at least one point; a
                // Bar keeps only this first point and other types append the rest as |x,y.
                // Example: points (1.5,2) and (3,4) become "1.5,2|3,4".
                pointsStr1 = points[0].X.ToString(CultureInfo.InvariantCulture) + "," + points[0].Y.ToString(CultureInfo.InvariantCulture);

                if (!type.Equals("Bar"))
                {
                    for (int j = 1; j < points.Count; j++)
                    {
                        pointsStr1 += "|" + points[j].X.ToString(CultureInfo.InvariantCulture) + "," + points[j].Y.ToString(CultureInfo.InvariantCulture);
                    }
                }

                // "0" keeps the cell non-empty; AddIncludedShapes turns a lone "0" back into an
                // empty list.
                if (includedShapes.Count == 0)
                {
                    includedShapesStr = "0";
                }
                else
                {
                    includedShapesStr = includedShapes[0];

                    for (int j = 1; j < includedShapes.Count; j++)
                    {
                        includedShapesStr += "," + includedShapes[j];
                    }
                }

                DataRow dr = dt.NewRow();
                // Indices 0 to 24 follow the column order of AddDataTableColumns; inserting a
                // column there shifts every index after it.
                dr[0] = type;
                dr[1] = name;
                dr[2] = includedShapesStr;
                dr[3] = pointsStr1;
                dr[4] = location.X.ToString(CultureInfo.InvariantCulture) + "," + location.Y.ToString(CultureInfo.InvariantCulture);
                dr[5] = isMain;
                dr[6] = isVoid;
                dr[7] = isCenter;
                dr[8] = materailID;
                dr[9] = barDiameter;
                dr[10] = angle;
                dr[11] = startAngle;
                dr[12] = endAngle;
                dr[13] = width;
                dr[14] = height;
                dr[15] = patternNum;
                dr[16] = barNum;
                dr[17] = V1;
                dr[18] = V2;
                dr[19] = V3;
                dr[20] = V4;
                dr[21] = V5;
                dr[22] = V6;
                dr[23] = V7;
                dr[24] = V8;


                dt.Rows.Add(dr);
            }

            return dt;
        }

        private static List<string> AddIncludedShapes(string notes)
        {
            // RemoveEmptyEntries drops empty pieces, so "a,,b" gives [a, b] and an empty cell
            // gives an empty list; the entries are not trimmed.
            string[] labelColon = notes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> list = new List<string>();
            for (int i = 0; i < labelColon.Length; i++)
            {
                list.Add(labelColon[i]);
            }
            if ((list.Count == 1) && (list[0] == "0"))
            {
                list.Clear();
            }

            return list;
        }

        private static List<SavedPoint> AddPoints(string notes)
        {
            List<SavedPoint> list = new List<SavedPoint>();

            // Each '|'-separated piece must hold two comma-separated numbers, or indexing
            // labelColon[1] throws IndexOutOfRangeException; an empty string yields no points.
            string[] xySplitters = notes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < xySplitters.Length; i++)
            {
                string[] labelColon = xySplitters[i].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string label1 = ((string)labelColon[0]).Trim();
                string label2 = ((string)labelColon[1]).Trim();

                list.Add(new SavedPoint(float.Parse(label1, CultureInfo.InvariantCulture), float.Parse(label2, CultureInfo.InvariantCulture)));
            }

            return list;
        }

        private static SavedPoint AddLocation(string notes)
        {
            // Requires "x,y" with at least two parts; only the first two are used.
            string[] labelColon = notes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string label1 = ((string)labelColon[0]).Trim();
            string label2 = ((string)labelColon[1]).Trim();

            SavedPoint point = new SavedPoint(float.Parse(label1, CultureInfo.InvariantCulture), float.Parse(label2, CultureInfo.InvariantCulture));

            return point;
        }
    }
}
