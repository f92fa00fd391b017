/*
 * Holds ten project settings as strings and converts them to and from a two-column DataTable of
 * Element and Value rows, each constant being the Element key of one property. The save path fills
 * the properties through the ten-argument constructor and calls ToDataTable; the open path hands
 * the table read back from disk to the DataTable constructor.
 */
using System;
using System.Data;
namespace DalbeTec.Data
{
    public class ConfigFile
    {
        /// <summary>
        /// Keys written to the Element column; a renamed key no longer matches files written with
        /// the old one, and that property then stays null.
        /// </summary>
        public const string PreStrainUnitSys = "PreStrainUnitSys";
        public const string GridSpacingX = "GridSpacingX";
        public const string GridSpacingY = "GridSpacingY";
        public const string GridNumX = "GridNumX";
        public const string GridNumY = "GridNumY";
        public const string ProjectName = "ProjectName";
        public const string CompanyName = "CompanyName";
        public const string EngineerName = "EngineerName";
        public const string ESnapObject = "ESnapObject";
        public const string IsShowGrid = "IsShowGrid";

        /// <summary>
        /// This class does no parsing, so any text, including null, is held as given.
        /// </summary>
        public string PrestrainUnitSystem { get; set; }
        public string GridSpacingXValue { get; set; }
        public string GridSpacingYValue { get; set; }
        public string GridNumXValue { get; set; }
        public string GridNumYValue { get; set; }
        public string ProjectNameValue { get; set; }
        public string CompanyNameValue { get; set; }
        public string EngineerNameValue { get; set; }
        public string ESnapObjectValue { get; set; }
        public string IsShowGridValue { get; set; }

        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public ConfigFile() { }

        public ConfigFile(
            string preStrainUnitSystem,
            string gridSpacingX,
            string gridSpacingY,
            string gridNumX,
            string gridNumY,
            string projectName,
            string companyName,
            string engineerName,
            string eSnapObject,
            string isShowGrid)
        {
            PrestrainUnitSystem = preStrainUnitSystem;
            GridSpacingXValue = gridSpacingX;
            GridSpacingYValue = gridSpacingY;
            GridNumXValue = gridNumX;
            GridNumYValue = gridNumY;
            ProjectNameValue = projectName;
            CompanyNameValue = companyName;
            EngineerNameValue = engineerName;
            ESnapObjectValue = eSnapObject;
            IsShowGridValue = isShowGrid;
        }

        /// <summary>
        /// Reads every row by the column names Element and Value, which must both exist. Unknown
        /// keys are ignored, a key that appears twice keeps its last value, and an absent key
        /// leaves its property null.
        /// </summary>
        public ConfigFile(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // ToString on a DBNull cell gives an empty string, so an empty cell reads as empty
                // text rather than null.
                string Element = dr["Element"].ToString().Trim();
                string value = dr["Value"].ToString().Trim();

                switch (Element)
                {
                    case PreStrainUnitSys:
                        PrestrainUnitSystem = value;
                        break;
                    case GridSpacingX:
                        GridSpacingXValue = value;
                        break;
                    case GridSpacingY:
                        GridSpacingYValue = value;
                        break;
                    case GridNumX:
                        GridNumXValue = value;
                        break;
                    case GridNumY:
                        GridNumYValue = value;
                        break;
                    case ProjectName:
                        ProjectNameValue = value;
                        break;
                    case CompanyName:
                        CompanyNameValue = value;
                        break;
                    case EngineerName:
                        EngineerNameValue = value;
                        break;
                    case ESnapObject:
                        ESnapObjectValue = value;
                        break;
                    case IsShowGrid:
                        IsShowGridValue = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Always writes all ten keys in one fixed order, one row each, under the column names the
        /// DataTable constructor reads by.
        /// </summary>
        public DataTable ToDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Element", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            dt.Rows.Add(PreStrainUnitSys, PrestrainUnitSystem);
            dt.Rows.Add(GridSpacingX, GridSpacingXValue);
            dt.Rows.Add(GridSpacingY, GridSpacingYValue);
            dt.Rows.Add(GridNumX, GridNumXValue);
            dt.Rows.Add(GridNumY, GridNumYValue);
            dt.Rows.Add(ProjectName, ProjectNameValue);
            dt.Rows.Add(CompanyName, CompanyNameValue);
            dt.Rows.Add(EngineerName, EngineerNameValue);
            dt.Rows.Add(ESnapObject, ESnapObjectValue);
            dt.Rows.Add(IsShowGrid, IsShowGridValue);

            return dt;
        }
    }
}
