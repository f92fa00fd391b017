/*
 * Offers the inherited material names as bar material choices in a property grid, without the
 * "Void" entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DalbeTec
{
	/// <summary>
	/// 可选的钢筋材料名称
	/// </summary>
	public class BarMaterialNameCombolBox : ShapeMaterialNameCombolBox
	{
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<string> result = new List<string>();
			result.AddRange(Items.ToArray());
			// Remove drops only the first "Void" and does nothing if none is present.
			result.Remove("Void");
			return new TypeConverter.StandardValuesCollection(result.ToArray());
		}
	}
}
