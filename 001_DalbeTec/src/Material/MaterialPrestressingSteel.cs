/*
 * Holds a prestressing steel material's short name, type value and ultimate strain. It can copy
 * itself and show its values as a two-row label/value table.
 */
using System;
using System.Data;

namespace DalbeTec.Material
{
	public class MaterialPrestressingSteel
	{
		/// <summary>
		/// 材料缩写名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 材料类别
		/// </summary>
		public double Type { get; set; }

		/// <summary>
		/// Ultimate Starin
		/// </summary>
		public double Utms { get; set; }

		public MaterialPrestressingSteel(string name, double type, double uitms)
		{
			Name = name;
			Type = type;
			Utms = uitms;
		}

		public MaterialPrestressingSteel()
		{ }

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// The copy shares nothing mutable, since the values are a string and two doubles.
		/// </summary>
		public MaterialPrestressingSteel Copym()
		{
			return new MaterialPrestressingSteel(Name, Type, Utms);
		}

		public DataTable ToDataTable()
		{
			try
			{
				DataTable dt = new DataTable();
				dt.Columns.Add("Name");
				// The second column is headed by the material name, so rows read as label/value
				// pairs. A Name equal to "Name" duplicates the first column, Add throws and the
				// method returns null.
				dt.Columns.Add(Name);
				DataRow row = dt.NewRow();
				row[0] = "Type";
				row[1] = Type;
				dt.Rows.Add(row);
				DataRow row1 = dt.NewRow();
				row1[0] = "Ultimate Starin";
				row1[1] = Utms;
				dt.Rows.Add(row1);
				return dt;
			}
			catch
			{
				return null;
			}
		}
	}
}
