/*
 * Describes a named material by a list of strain–stress points, and can list those points as a
 * two-column table of text.
 */
using System.Collections.Generic;

namespace DalbeTec.Material
{
    public class MaterialUserDefined
    {
        public string Name
        {
            get;
            set;
        }

        public List<ChartItem> Items
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the given list itself, so later changes to that list show up in this material.
        /// </summary>
        public MaterialUserDefined(string name, List<ChartItem> items)
        {
            this.Name = name;
            this.Items = items;
        }

        public MaterialUserDefined()
        {
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The copy refers to the same Items list, so adding or editing points through either
        /// object affects both.
        /// </summary>
        public MaterialUserDefined Copym()
        {
            return new MaterialUserDefined(Name, Items);
        }

        /// <summary>
        /// Rows follow the order of Items, one per point; numbers are formatted with the current
        /// culture, so 0.5 may appear as "0,5".
        /// </summary>
        public System.Data.DataTable ToDataTable()
        {
            System.Data.DataTable result = new System.Data.DataTable();
            result.Columns.Add("Strain");
            result.Columns.Add("Stress");

            System.Data.DataRow dr;
            foreach (ChartItem item in Items)
            {
                dr = result.NewRow();
                dr[0] = item.Strain.ToString();
                dr[1] = item.Stress.ToString();
                result.Rows.Add(dr);
            }

            return result;
        }
    }

    /// <summary>
    /// One strain–stress pair on a user-defined material curve.
    /// </summary>
    public class ChartItem
    {
        public ChartItem(double strain, double stress)
        {
            this.Strain = strain;
            this.Stress = stress;
        }

        public ChartItem()
        {
        }

        /// <summary>
        /// 应变
        /// </summary>
        public double Strain
        {
            get;
            set;
        }

        /// <summary>
        /// 应力
        /// </summary>
        public double Stress
        {
            get;
            set;
        }

    }
}
