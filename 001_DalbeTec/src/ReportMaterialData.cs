/*
 * Holds the inputs for one material report: a type and a name, the analysis input table, and the
 * chart's source table. It also holds the two ReportDgv grid views and the ZedGraph chart control
 * that show this data. The four-argument constructor fills only the type, the name and the two
 * tables, so the two grids and Chart stay null until they are assigned.
 */
using System;
using System.Data;
using DalbeTec.UI;
using DalbeTec.WinformChar;
using System.Windows.Forms;

namespace DalbeTec
{
    /// <summary>
    /// 材料报表所需要的数据
    /// </summary>
    public class ReportMaterialData
    {
        /// <summary>
        /// 报表类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 轻型结构体系分析结果表格，输入表格
        /// </summary>
        public DataTable InputDataTable { get; set; }

        /// <summary>
        /// 带类型，名称数据的统计原始表格，慢慢在将参数表格显示到报表panel下
        /// </summary>
        public DataTable ChartDataTable { get; set; }

        /// <summary>
        /// InputDataTable 所有的dataGridView
        /// </summary>
        public ReportDgv InputDataTableDgv { get; set; }

        /// <summary>
        /// 首部表格
        /// </summary>
        public ReportDgv ChartDataTableDgv { get; set; }

        /// <summary>
        /// 报表中，根据InputDataTable统计出的图形
        /// </summary>
        public ZedGraph.ZedGraphControl Chart { get; set; }

        /// <summary>
        /// Leaves every property null, so each one must be assigned through its setter before use.
        /// </summary>
        public ReportMaterialData()
        {
            
        }

        public ReportMaterialData(string type, string name, DataTable inputDataTable, DataTable chartDataTable)
        {
            this.Type = type;
            this.Name = name;
            this.InputDataTable = inputDataTable;
            this.ChartDataTable = chartDataTable;
        }

    }
}
