/*
 * Holds ten application settings as plain strings (unit system, grid spacing and counts, project,
 * company and engineer labels, snap style and grid visibility) and converts them to and from a
 * one-row DataTable. ToDataTable writes the columns in a fixed order, and the DataTable
 * constructor reads them back by position, not by name. GetItemsNames lists the same names in that
 * same order. The ten-argument constructor takes its values in that order too. Nothing is parsed
 * or validated; numbers and flags stay text for callers to convert.
 */
using System;
using System.Collections.Generic;

namespace DalbeTec.Data
{
    /// <summary>
    /// 此类存储配置文款内的信息
    /// </summary>
    public class ConfigFile
    {
        /// <summary>
        /// 预应力特性单位制
        /// </summary>
        public string PrestrainUnitSystem { get; set; }
        /// <summary>
        /// 横向间距
        /// </summary>
        public string GridSettingsSpacingX { get; set; }
        /// <summary>
        /// 纵向间距
        /// </summary>
        public string GridSettingsSpacingY { get; set; }
        /// <summary>
        /// 横向数量
        /// </summary>
        public string GridSettingsNumX { get; set; }
        /// <summary>
        /// 纵向数量
        /// </summary>
        public string GridSettingsNumY { get; set; }
        /// <summary>
        /// 项目名字
        /// </summary>
        public string Project { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 工程师
        /// </summary>
        public string Engineer { get; set; }
        /// <summary>
        /// 所选的捕捉键
        /// </summary>
        public string SnapStyle { get; set; }
        /// <summary>
        /// 是否显示网格
        /// </summary>
        public string IsShowGrid { get; set; }

        /// <summary>
        /// Arguments follow the column order used by ToDataTable and the DataTable constructor, so
        /// a caller can pass a table row's cells in sequence.
        /// </summary>
        public ConfigFile(string prestrainUnitSystem
                          , string gridSettingsSpacingX
                          , string gridSettingsSpacingY
                          , string gridSettingsNumX
                          , string gridSettingsNumY
                          , string project
                          , string company
                          , string engineer
                          , string snapStyle,string isShowGrid)
        {
            this.PrestrainUnitSystem = prestrainUnitSystem;
            this.GridSettingsSpacingX = gridSettingsSpacingX;
            this.GridSettingsSpacingY = gridSettingsSpacingY;
            this.GridSettingsNumX=gridSettingsNumX;
            this.GridSettingsNumY=gridSettingsNumY;
            this.Project=project;
            this.Company=company;
            this.Engineer=engineer;
            this.SnapStyle = snapStyle;
            this.IsShowGrid = isShowGrid;
        }

        /// <summary>
        /// Reads row 0 only, by column index; extra rows and columns beyond the tenth are ignored.
        /// </summary>
        public ConfigFile(System.Data.DataTable dt)
        {
            // Any exception is swallowed, so properties assigned before the failing cell keep
            // their values and the rest stay null.
            try
            {
                // A null table, fewer than ten columns or no rows leaves every property null
                // rather than throwing.
                if (dt == null || dt.Columns.Count < 10 || dt.Rows.Count < 1)
                    return;
                // A DBNull cell becomes an empty string through ToString, not null.
                this.PrestrainUnitSystem = dt.Rows[0][0].ToString();
                this.GridSettingsSpacingX = dt.Rows[0][1].ToString();
                this.GridSettingsSpacingY = dt.Rows[0][2].ToString();
                this.GridSettingsNumX = dt.Rows[0][3].ToString();
                this.GridSettingsNumY = dt.Rows[0][4].ToString();
                this.Project = dt.Rows[0][5].ToString();
                this.Company = dt.Rows[0][6].ToString();
                this.Engineer = dt.Rows[0][7].ToString();
                this.SnapStyle = dt.Rows[0][8].ToString();
                this.IsShowGrid = dt.Rows[0][9].ToString();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Returns the column names in exactly the order ToDataTable creates them, so index i here
        /// names column i there.
        /// </summary>
        public static List<string> GetItemsNames()
        {
            List<string> result = new List<string>();
            result.Add("PrestrainUnitSystem");
            result.Add("GridSettingsSpacingX");
            result.Add("GridSettingsSpacingY");
            result.Add("GridSettingsNumX");
            result.Add("GridSettingsNumY");
            result.Add("Project");
            result.Add("Company");
            result.Add("Engineer");
            result.Add("SnapStyle"); 
            result.Add("IsShowGrid");
            return result;
        }

        /// <summary>
        /// Builds a fresh table with one row holding the current values; the column names match
        /// GetItemsNames and the positions match the DataTable constructor, so the result can be
        /// read back unchanged.
        /// </summary>
        public System.Data.DataTable ToDataTable()
        {
            System.Data.DataTable dt=new System.Data.DataTable();
            dt.Columns.Add("PrestrainUnitSystem");
            dt.Columns.Add("GridSettingsSpacingX");
            dt.Columns.Add("GridSettingsSpacingY");
            dt.Columns.Add("GridSettingsNumX");
            dt.Columns.Add("GridSettingsNumY");
            dt.Columns.Add("Project");
            dt.Columns.Add("Company");
            dt.Columns.Add("Engineer");
            dt.Columns.Add("SnapStyle");
            dt.Columns.Add("IsShowGrid");
            System.Data.DataRow dr = dt.NewRow();
            dr[0] = PrestrainUnitSystem;
            dr[1] = GridSettingsSpacingX;
            dr[2] = GridSettingsSpacingY;
            dr[3] = GridSettingsNumX;
            dr[4] = GridSettingsNumY;
            dr[5] = Project;
            dr[6] = Company;
            dr[7] = Engineer;
            dr[8] = SnapStyle;
            dr[9] = IsShowGrid;
            dt.Rows.Add(dr);
            return dt;
        }
    }
}
