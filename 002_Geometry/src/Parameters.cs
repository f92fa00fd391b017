namespace Geometry
{
    /// <summary>
    /// Materials and ACI-318 factors of one analysis. Compression is positive, so the steel's
    /// yield stress enters as TimeFactor = -fy (times DiscountFactor, 1 by default).
    /// </summary>
    public class Parameters
    {
        public double TimeFactor;       // -fy
        public double DiscountFactor;   // steel strength factor
        public double Divisor;          // Es
        public double FirstFactor;      // 0.85 of the stress block
        public double SecondFactor;     // f'c
        public double ThirdFactor;      // phi at pure compression
        public double FourthFactor;     // 0.8 cap on the axial load
        public double Beta;             // beta1, stress block depth / neutral axis depth
        public double Strain;           // eps_cu, concrete strain at the compressed edge
        public double EndFactor;        // phi, compression-controlled
        public double SpotFactor;       // phi, tension-controlled
        public double Ratio;            // 1 shows the pure compression point above the 0.8 cap
        public string OptionType;       // phi rule: #2618 none, #2651 ACI c/dt formula, else linear in eps_t

        public Parameters(double fc, double fy, double es, double beta1)
        {
            this.TimeFactor = -fy;
            this.DiscountFactor = 1;
            this.Divisor = es;
            this.FirstFactor = 0.85;
            this.SecondFactor = fc;
            this.ThirdFactor = 0.65;
            this.FourthFactor = 0.8;
            this.Beta = beta1;
            this.Strain = 0.003;
            this.EndFactor = 0.65;
            this.SpotFactor = 0.9;
        }
    }
}
