 
/*
 * Supplies a fixed list of eight shape-type names as the standard values of a property drop-down,
 * in the order they are listed.
 */
using System.ComponentModel;
namespace DalbeTec
{
    public class ShapeTypeCombolBox : CombolBoxWithOutInput
    {

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] values = { "Point", "Circle", "Rectangle", "Ellipse", "Regular polygon", "Irregular polygon", "Bar", "Circular pattern bar group" };
            return new StandardValuesCollection(values);
        }
    }
}
