using System.Collections.Generic;

namespace DalbeTec.Material
{
    /// <summary>
    /// 根据M.J.N. Priestley的文章
    /// M.J.N. Priestley, F. Seible, and G.M. Calvi, “Seismic Design and Retrofit of Bridges,” John Wiley & Sons, Inc., 692 pp., 1996.
    /// </summary>
    public class MaterialConfinedConcreteRect
    {
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// A new instance starts as "Rectangular hoop".
        /// </summary>
        string _TransType = "Rectangular hoop";
        public string TransType
        {
            get { return _TransType; }
            set { _TransType = value; }
        }
        
        /// <summary>
        /// f'c
        /// concrete compression strength
        /// </summary>
        public double Fc
        {
            get;
            set;
        }
        /// <summary>
        /// ft
        /// concrete tensile strength
        /// </summary>
        public double Ft
        {
            get;
            set;
        }
        /// <summary>
        /// Fyh
        /// the yield stress of the transverse reinforcement
        /// </summary>
        public double Fyh
        {
            get;
            set;
        }
        /// <summary>
        /// Esu
        /// the ultimate strain of the transverse reinforcement
        /// </summary>
        public double Esu
        {
            get;
            set;
        }
        /// <summary>
        /// ρx
        /// the volume ratio of the the 
        /// transverse reinforcement to the 
        /// concrete core in the x direction; 
        /// </summary>
        public double Xratio
        {
            get;
            set;
        }
        /// <summary>
        /// ρy
        /// the volume ratio of the the 
        /// transverse reinforcement to the 
        /// concrete core in the y direction
        /// </summary>
        public double Yratio
        {
            get;
            set;
        }
        /// <summary>
        /// Use simple 45 degree theory for effectiveness coefficient
        /// </summary>
        public bool Simple
        {
            get;
            set;
        }
        /// <summary>
        /// Input coefficient 0.75-0.85 is typical 0.5 for walls
        /// </summary>
        public double InputKe
        {
            get;
            set;
        }
        /// <summary>
        /// Confined core dimension to c.l. of spirals or hoops in the x direction.
        /// </summary>
        public double Bc
        {
            get;
            set;
        }
        /// <summary>
        /// Confined core dimension to c.l. of spirals or hoops in the Y direction.
        /// </summary>
        public double Dc
        {
            get;
            set;
        }
        /// <summary>
        /// Transverse reinforcement clear spacing
        /// </summary>
        public double Sclear
        {
            get;
            set;
        }
        /// <summary>
        ///  Total area of longitudinal steel in the confined core
        /// </summary>
        public double As
        {
            get;
            set;
        }
        /// <summary>
        /// Clear distance between adjacent longitudinal bars
        /// </summary>
        public List<double> Wi
        {
            get;
            set;
        }

        /// <summary>
        /// The parameter ais comes before sclear, while the properties are As and Sclear. Every
        /// caller, Copym included, must pass As before Sclear.
        /// </summary>
        public MaterialConfinedConcreteRect(string name
            , double fc
            , double ft
            , double fyh
            , double esu
            , double rox
            , double roy
            , bool simple
            , double inputKe
            , double bc
            , double dc
            , double ais
            , double sclear
            , List<double> wi)
        {
            this.Name = name;
            this.Fc = fc;
            this.Ft = ft;
            this.Fyh = fyh;
            this.Esu = esu;
            this.Xratio = rox;
            this.Yratio = roy;
            this.Simple = simple;
            this.InputKe = inputKe;
            this.Bc = bc;
            this.Dc = dc;
            this.Sclear = sclear;
            this.As = ais;
            Wi = wi;
        }

        public MaterialConfinedConcreteRect()
        {

        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// This is a shallow copy. The copy and the original share the same Wi list, so editing one
        /// changes both.
        /// </summary>
        public MaterialConfinedConcreteRect Copym()
        {
            return new MaterialConfinedConcreteRect(Name
                , Fc
                , Ft
                , Fyh
                , Esu
                , Xratio
                , Yratio
                , Simple
                , InputKe
                , Bc
                , Dc
                , As 
                , Sclear
                , Wi);
        }

        /// <summary>
        /// The second column is headed by Name. A material itself called "Name" clashes with the
        /// first column, the exception is caught, and null is returned.
        /// </summary>
        public System.Data.DataTable ToDataTable()
        {
            try
            {
                System.Data.DataTable result = new System.Data.DataTable();
                // The columns are created without a type, so every value is stored as text.
                result.Columns.Add("Name");
                result.Columns.Add(Name);

                System.Data.DataRow dr1 = result.NewRow();
                dr1[0] = "Concrete compressive strength";
                dr1[1] = Fc;
                result.Rows.Add(dr1);

                System.Data.DataRow dr2 = result.NewRow();
                dr2[0] = "Concrete tensile strength";
                dr2[1] = Ft;
                result.Rows.Add(dr2);

                System.Data.DataRow dr3 = result.NewRow();
                dr3[0] = "Yield stress of transverse reinforcement";
                dr3[1] = Fyh;
                result.Rows.Add(dr3);

                System.Data.DataRow dr4 = result.NewRow();
                dr4[0] = "Ultimate strain of transverse reinforcement";
                dr4[1] = Esu;
                result.Rows.Add(dr4);

                System.Data.DataRow dr5 = result.NewRow();
                dr5[0] = "Volume ratio of transverse reinf. in x direction";
                dr5[1] = Xratio;
                result.Rows.Add(dr5);

                System.Data.DataRow dr6 = result.NewRow();
                dr6[0] = "Volume ratio of transverse reinf. in y direction";
                dr6[1] = Yratio;
                result.Rows.Add(dr6);

                System.Data.DataRow dr7 = result.NewRow();
                dr7[0] = "effectiveness coefficient";
                // This row holds the Simple flag, so it reads True or False.
                dr7[1] = Simple;
                result.Rows.Add(dr7);

                System.Data.DataRow dr8 = result.NewRow();
                dr8[0] = "Input coefficient (0.75-0.85 typ. 0.5 for walls)";
                dr8[1] = InputKe;
                result.Rows.Add(dr8);

                System.Data.DataRow dr9 = result.NewRow();
                dr9[0] = "Confined core dimension in x direction";
                dr9[1] = Bc;
                result.Rows.Add(dr9);

                System.Data.DataRow dr10 = result.NewRow();
                dr10[0] = "Confined core dimension in y direction";
                dr10[1] = Dc;
                result.Rows.Add(dr10);

                System.Data.DataRow dr11 = result.NewRow();
                dr11[0] = "Transverse reinf. clear spacing";
                dr11[1] = Sclear;
                result.Rows.Add(dr11);

                System.Data.DataRow dr12 = result.NewRow();
                dr12[0] = "Total area of longitudinal steel in the confined core";
                dr12[1] = As;
                result.Rows.Add(dr12);

                System.Data.DataRow dr13 = result.NewRow();
                dr13[0] = "Clear distance between adjacent longitudinal bars";
                dr13[1] = Wi == null ? null : string.Join("; ", Wi);
                result.Rows.Add(dr13);

                return result;
            }
            catch
            {
                return null;
            }
        }
    }
}
