/*
 * Overrides the standard-values lookup to return a fixed list of eleven bar size labels, from "#3"
 * to "#18", in that order.
 */
using System.ComponentModel;

namespace DalbeTec
{
    public class BarAreaCombolBox : CombolBoxWithInput
    {
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] values = new string[] { "#3", "#4", "#5", "#6", "#7", "#8", "#9", "#10", "#11", "#14", "#18" };
            return new TypeConverter.StandardValuesCollection(values);
        }
    }
}
