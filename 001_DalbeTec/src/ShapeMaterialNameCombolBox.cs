/*
 * Acts as a type converter that offers a fixed set of standard values, taken from one static list
 * shared by every instance. LoadItems replaces the list's contents, and GetStandardValues copies
 * the current contents into a new collection on each call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Runtime.Serialization.Formatters;

namespace DalbeTec
{
    public class ShapeMaterialNameCombolBox : CombolBoxWithOutInput
    {
        public ShapeMaterialNameCombolBox()
            : base()
        {
            
        }

        /// <summary>
        /// Because the list is static, one LoadItems call changes the choices of all instances. It
        /// starts empty, so no values are offered before the first load.
        /// </summary>
        internal static readonly List<string> Items = new List<string>();

        public static void LoadItems(string[] items)
        {
            // Clearing before AddRange means a second load replaces the earlier names instead of
            // being appended to them.
            Items.Clear();
            Items.AddRange(items);
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            TypeConverter.StandardValuesCollection sc = new StandardValuesCollection(ShapeMaterialNameCombolBox.Items.ToArray());
            return sc;
        }
    }
}
