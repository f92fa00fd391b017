/*
 * Holds a named bilinear steel definition (modulus, yield and ultimate stress, ultimate strain),
 * copies it, and lays its values out as a two-column label/value DataTable headed by the material
 * name.
 */
using System.Data;

namespace DalbeTec.Material
{
    public class MaterialBilinearSteel
    {
        public string Name { get; set; }
        public double Modulus { get; set; }
        public double YieldStress { get; set; }
        public double UltimateStress { get; set; }
        public double UltimateStrain { get; set; }

        public MaterialBilinearSteel(string name, double modulus, double yieldStress, double ultimateStress, double ultimateStrain)
        {
            Name = name;
            Modulus = modulus;
            YieldStress = yieldStress;
            UltimateStress = ultimateStress;
            UltimateStrain = ultimateStrain;
        }

        public MaterialBilinearSteel() { }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Builds a new instance from the same five values; they are a string and doubles, so the
        /// copy shares nothing mutable with the original.
        /// </summary>
        public MaterialBilinearSteel Copym()
        {
            return new MaterialBilinearSteel(Name,Modulus,YieldStress,UltimateStress,UltimateStrain);
        }

        public DataTable ToDataTable()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Name");
                // The value column is titled with Name, so a Name of "Name" duplicates the first
                // column; the exception this raises lands in the catch and the method returns
                // null.
                dt.Columns.Add(Name);
                // Rows always come in this order: modulus, yield stress, ultimate stress, ultimate
                // strain.
                DataRow dr1 = dt.NewRow();
                dr1[0] = "Modulus";
                dr1[1] = Modulus;
                dt.Rows.Add(dr1);
                DataRow dr2 = dt.NewRow();
                dr2[0] = "Yield stress";
                dr2[1] = YieldStress;
                dt.Rows.Add(dr2);
                DataRow dr3 = dt.NewRow();
                dr3[0] = "Ultimate stress";
                dr3[1] = UltimateStress;
                dt.Rows.Add(dr3);
                DataRow dr4 = dt.NewRow();
                dr4[0] = "Ultimate strain";
                dr4[1] = UltimateStrain;
                dt.Rows.Add(dr4);
                return dt;
            }
            catch
            {
                return null;
            }
        }
    }
}
