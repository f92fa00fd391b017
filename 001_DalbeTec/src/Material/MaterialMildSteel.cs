/*
 * Holds one mild steel material: a display name, a bar size and steel label, and five stress and
 * strain values. It can be copied field by field and turned into a two-column label/value
 * DataTable.
 */
using System.Data;

namespace DalbeTec.Material
{
    public class MaterialMildSteel
    {
        public string Name { get; set; }
        public string BarSize { get; set; }
        public string Steel { get; set; }
        public double YieldStress { get; set; }
        public double YieldStrain { get; set; }
        public double UltimateTensileStrain { get; set; }
        public double UltimateTensileStress { get; set; }
        public double StrainHardeningStrain { get; set; }

        public MaterialMildSteel(string name, string barSize,string steel,double yieldStress,
            double yieldStrain,double ultimateTensileStrain,double ultimateTensileStress,
            double strainHardeningStrain)
        {
            Name = name;
            BarSize = barSize;
            Steel = steel;
            YieldStress = yieldStress;
            YieldStrain = yieldStrain;
            UltimateTensileStrain = ultimateTensileStrain;
            UltimateTensileStress = ultimateTensileStress;
            StrainHardeningStrain = strainHardeningStrain;
        }

        /// <summary>
        /// Leaves the strings null and the numbers 0 until the properties are set.
        /// </summary>
        public MaterialMildSteel()
        {
        }

        /// <summary>
        /// String conversion yields Name, which is null if it was never set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns a separate instance with the same values. Every field is a string or a double,
        /// so changing the copy leaves the original unchanged.
        /// </summary>
        public MaterialMildSteel Copym()
        {
            return new MaterialMildSteel(Name,BarSize,Steel,YieldStress,YieldStrain,
                UltimateTensileStrain,UltimateTensileStress,StrainHardeningStrain);
        }

        /// <summary>
        /// The first column is headed "Name" and the second carries the material's own Name. Seven
        /// label/value rows follow in fixed order, starting at "Bar size".
        /// </summary>
        public DataTable ToDataTable()
        {
            // Columns added by name alone are string columns, so the numbers are stored as text. A
            // material named "Name" repeats the first column's name, the add throws, and null is
            // returned instead of a table.
            try
            {
                DataTable t = new DataTable();
                t.Columns.Add("Name");
                t.Columns.Add(Name);
                DataRow rowName = t.NewRow();
                rowName[0] = "Bar size";
                rowName[1] = BarSize;
                t.Rows.Add(rowName);

                DataRow rowSteel = t.NewRow();
                rowSteel[0] = "Steel";
                rowSteel[1] = Steel;
                t.Rows.Add(rowSteel);

                DataRow rowYieldStress = t.NewRow();
                rowYieldStress[0] = "Yield stress";
                rowYieldStress[1] = YieldStress;
                t.Rows.Add(rowYieldStress);

                DataRow rowYieldStrain = t.NewRow();
                rowYieldStrain[0] = "Yield strain";
                rowYieldStrain[1] = YieldStrain;
                t.Rows.Add(rowYieldStrain);

                DataRow rowUTS = t.NewRow();
                rowUTS[0] = "Ultimate tensile strain";
                rowUTS[1] = UltimateTensileStrain;
                t.Rows.Add(rowUTS);

                DataRow rowUTN = t.NewRow();
                rowUTN[0] = "Ultimate tensile stress";
                rowUTN[1] = UltimateTensileStress;
                t.Rows.Add(rowUTN);
                DataRow rowST = t.NewRow();
                rowST[0] = "Strain hardening strain";
                rowST[1] = StrainHardeningStrain;
                t.Rows.Add(rowST);
                return t;
            }
            catch
            {
                return null;
            }
        }
    }
}
