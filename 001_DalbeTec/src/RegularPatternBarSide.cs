/*
 * Holds the bar count and bar radius for one side of a regular bar pattern. Defaults are five bars
 * of radius 1, which the parameterless constructor keeps.
 */
namespace DalbeTec
{
    public class RegularPatternBarSide
    {
        private int _NumOfBars = 5;
        private float _BarRadius = 1f;

        public int NumOfBars
        {
            get { return _NumOfBars; }
            set { _NumOfBars = value; }
        }
        public float BarRadius
        {
            get { return _BarRadius; }
            set { _BarRadius = value; }
        }
        public RegularPatternBarSide(int numOfBars, float barRadius)
        {
            _NumOfBars = numOfBars;
            _BarRadius = barRadius;
        }
        public RegularPatternBarSide()
        {
        }
    }
}
