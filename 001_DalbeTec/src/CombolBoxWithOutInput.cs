/*
 * Supplies drop-down value lists for string properties shown in a property grid. The base
 * converter reports standard values as supported and offers a fixed pair of items.
 * ShapeMaterialTypeCombolBox replaces them with a static list filled by LoadItems, and
 * BarMaterialTypeCombolBox filters that same list. Because Items is static, LoadItems has to run
 * before the grid opens a drop-down, and every property using either converter sees the same
 * entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;
namespace DalbeTec
{
    public class CombolBoxWithOutInput : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {//表示对该对象支持标准可选值集合
            return true;
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {//创建一共可选值集和   可将该对象绑定的类从中派生
            string[] Roles;
            Roles = new string[] { "item1", "item2" };
            return new StandardValuesCollection(Roles);
        }
    }

    /// <summary>
    /// 断面材料CombolBox
    /// </summary>
    public class ShapeMaterialTypeCombolBox : CombolBoxWithOutInput
    {
        internal static readonly List<string> Items = new List<string>();
        /// <summary>
        /// Replaces the contents of the shared list, not the list itself, so the readonly reference
        /// stays valid; duplicates in the array are kept.
        /// </summary>
        public static void LoadItems(string[] items)
        {
            ShapeMaterialTypeCombolBox.Items.Clear();
            ShapeMaterialTypeCombolBox.Items.AddRange(items);
        }
        public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(ShapeMaterialTypeCombolBox.Items.ToArray());
        }
    }

    /// <summary>
    /// 条筋材料CombolBox
    /// </summary>
    public class BarMaterialTypeCombolBox : ShapeMaterialTypeCombolBox
    {
        public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            List<string> listBarMaterialType = new List<string>();
            listBarMaterialType.AddRange(ShapeMaterialTypeCombolBox.Items.ToArray());
            // Works on a copy, so Items is untouched, and List.Remove drops only the first "Void"
            // entry.
            listBarMaterialType.Remove("Void");//条筋材料不可为空材料
            return new StandardValuesCollection(listBarMaterialType.ToArray());
        }
    }
}
