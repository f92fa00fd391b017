/*
 * Holds the inputs for a confined circular concrete material and shows them as a two-column table.
 * Copym builds an independent instance by passing every property back through the full
 * constructor. ToDataTable writes one labelled row per property in a fixed order. ToString returns
 * Name, so lists that hold these objects show the material name.
 */
using System.Xml.Serialization;
using System.Data;

namespace DalbeTec.Material
{
    public class MaterialConfinedConcreteCir
    {
        public string Name { get; set; }
        public double Fc { get; set; }
        public double Ft { get; set; }
        public double Asp { get; set; }
        public double Ss { get; set; }
        public double Fyh { get; set; }
        public double Esu { get; set; }
        public double CreDia { get; set; }
        public string TransType { get; set; }
        public bool Simple { get; set; }
        public double InputKe { get; set; }
        public double Sclear { get; set; }
        public double As { get; set; }

        /// <summary>
        /// Arguments map by position to properties: coreDia fills CreDia and ais fills As. Copym
        /// depends on this order.
        /// </summary>
        public MaterialConfinedConcreteCir(string name, double fc, double ft, double asp, double ss, double fyh, double esu, double coreDia, string transType, bool simple, double inputKe, double sclear, double ais)
        {
            this.Name = name;
            this.Fc =fc;
            this.Ft = ft;
            this.Asp = asp;
            this.Ss = ss;
            this.Fyh = fyh;
            this.Esu = esu;
            this.CreDia = coreDia;
            this.TransType = transType;
            this.Simple = simple;
            this.InputKe = inputKe;
            this.Sclear = sclear;
            this.As = ais;
        }        
        /// <summary>
        /// The parameterless constructor leaves numbers at 0, strings null and Simple false, for
        /// callers that fill properties one by one.
        /// </summary>
        public MaterialConfinedConcreteCir()
        {
        }
        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// All properties are doubles, a bool or strings, so the new instance shares no mutable
        /// state with this one.
        /// </summary>
        public MaterialConfinedConcreteCir Copym()
        {
            return new MaterialConfinedConcreteCir(this.Name, this.Fc, this.Ft, this.Asp, this.Ss, this.Fyh, this.Esu, this.CreDia, this.TransType, this.Simple, this.InputKe, this.Sclear, this.As);
        }
        public DataTable ToDataTable()
        {
            try
            {

                // The table has two string-typed columns: a label column headed "Name" and a value
                // column headed by this material's Name. Values are stored as text in that column.
                DataTable ds = new DataTable();
                ds.Columns.Add("Name");
                // If Name is also "Name", DataColumnCollection throws DuplicateNameException, and
                // the catch below turns that into a null result.
                ds.Columns.Add(this.Name);

                DataRow dr1 = ds.NewRow();
                dr1[0] = "Concrete compressive strength";
                dr1[1] = Fc;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Concrete tensile strength";
                dr1[1] = Ft;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Bar area of transverse reinforcement";
                dr1[1] = Asp;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Transverse reinforcement spacing";
                dr1[1] = Ss;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Yield stress of transverse reinforcement";
                dr1[1] = Fyh;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Ultimate strain of transverse reinforcement";
                dr1[1] = Esu;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Confined core diameter";
                dr1[1] = CreDia;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Transverse reinf. type";
                dr1[1] = TransType;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Confinement effectiveness coefficient";
                // The Simple flag fills this row, so its cell holds True or False.
                dr1[1] = Simple;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Input coefficient (0.95-1.0 typ.)";
                dr1[1] = InputKe;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Transverse reinf. clear spacing";
                dr1[1] = Sclear;
                ds.Rows.Add(dr1);

                dr1 = ds.NewRow();
                dr1[0] = "Total longitudinal steel area in confined core";
                dr1[1] = As;
                ds.Rows.Add(dr1);

                return ds;

            }
            catch
            {
                // Any failure while building the table yields null rather than a partial table, so
                // callers must check for null.
                return null;
            }
            
        }

    }
}
