/*
 * Picks two conversion coefficients for a source and a target condition string, then applies them
 * to values. The constructor normalizes both strings and splits each into two parts. It looks each
 * part pair up in a fixed table of condition pairs, whose coefficients sit at the same index of a
 * parallel list. The first parts select the forward coefficient and the second parts select the
 * reverse one; each starts from a table default and keeps it if no pair matches. The arithmetic
 * methods only read the two coefficients, so an instance is fixed once built and needs no call
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Geometry
{
	/// <summary>
	/// Thrown by the CrossRateConverter constructor when the chosen coefficients are rejected.
	/// </summary>
	public class RateException : Exception
	{
		public RateException(string message) : base(message) { }
	}

	/// <summary>
	/// 按工况对换算系数的计算类
	/// </summary>
	public class CrossRateConverter
	{
		#region private secta

		/// <summary>
		/// 源工况
		/// </summary>
		private string _Prestype;

		/// <summary>
		/// 目标工况
		/// </summary>
		private string _Masstype;

		/// <summary>
		/// 正向系数（第一部分之间）
		/// </summary>
		private double _SnowLoad;

		/// <summary>
		/// 反向系数（第二部分之间）
		/// </summary>
		private double _PMNumber;
		
		/// <summary>
		/// 工况对容器
		/// </summary>
		private List<KeyValuePair<string, string>> _PMList;

		/// <summary>
		/// 系数容器
		/// </summary>
		private List<double> _SLList;

		#endregion

		#region public sector

		/// <summary>
		/// All work happens here, so a constructed instance always holds final coefficients;
		/// invalid input surfaces as an exception from the constructor.
		/// </summary>
		public CrossRateConverter(string prestype, string masstype)
		{
			//将工况字符串规格化
			_Prestype = StringNormalizer.Normalize(prestype);
			// Only the inputs are normalized; the table strings below are compared as returned by
			// ResourceStrings, with ordinal string Equals.
			_Masstype = StringNormalizer.Normalize(masstype);

			//工况对容器初始化
			_PMList = new List<KeyValuePair<string, string>>();
			//系数容器初始化
			_SLList = new List<double>();

			// Pair list and coefficient list are parallel: the pair at index i is priced by
			// _SLList[i]. Adding, removing or reordering a pair without the matching coefficient
			// shifts every later lookup.
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1283), ResourceStrings.GetString(1283)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1283), ResourceStrings.GetString(1288)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1283), ResourceStrings.GetString(1295)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1283), ResourceStrings.GetString(1298)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1295), ResourceStrings.GetString(1295)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1295), ResourceStrings.GetString(1288)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1295), ResourceStrings.GetString(1283)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1295), ResourceStrings.GetString(1298)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1298), ResourceStrings.GetString(1298)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1298), ResourceStrings.GetString(1288)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1298), ResourceStrings.GetString(1283)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1298), ResourceStrings.GetString(1295)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1288), ResourceStrings.GetString(1288)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1288), ResourceStrings.GetString(1283)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1288), ResourceStrings.GetString(1295)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1288), ResourceStrings.GetString(1298)));

			// Coefficients for the first sixteen pairs, in the same order as the pairs above.
			_SLList.Add(ConstantTable.GetDouble(488));
			_SLList.Add(ConstantTable.GetDouble(496));
			_SLList.Add(ConstantTable.GetDouble(504));
			_SLList.Add(ConstantTable.GetDouble(512));
			_SLList.Add(ConstantTable.GetDouble(520));
			_SLList.Add(ConstantTable.GetDouble(528));
			_SLList.Add(ConstantTable.GetDouble(536));
			_SLList.Add(ConstantTable.GetDouble(544));
			_SLList.Add(ConstantTable.GetDouble(552));
			_SLList.Add(ConstantTable.GetDouble(560));
			_SLList.Add(ConstantTable.GetDouble(568));
			_SLList.Add(ConstantTable.GetDouble(576));
			_SLList.Add(ConstantTable.GetDouble(584));
			_SLList.Add(ConstantTable.GetDouble(592));
			_SLList.Add(ConstantTable.GetDouble(600));
			_SLList.Add(ConstantTable.GetDouble(608));

			// Second group of sixteen pairs, appended after the first so their indices continue
			// from sixteen.
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1303), ResourceStrings.GetString(1303)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1303), ResourceStrings.GetString(1312)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1303), ResourceStrings.GetString(1321)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1303), ResourceStrings.GetString(1324)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1312), ResourceStrings.GetString(1312)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1312), ResourceStrings.GetString(1303)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1312), ResourceStrings.GetString(1321)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1312), ResourceStrings.GetString(1324)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1321), ResourceStrings.GetString(1321)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1321), ResourceStrings.GetString(1324)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1321), ResourceStrings.GetString(1303)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1321), ResourceStrings.GetString(1312)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1324), ResourceStrings.GetString(1324)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1324), ResourceStrings.GetString(1321)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1324), ResourceStrings.GetString(1303)));
			_PMList.Add(new KeyValuePair<string, string>(ResourceStrings.GetString(1324), ResourceStrings.GetString(1312)));

			// Coefficients for the second group; both lists end with thirty-two entries.
			_SLList.Add(ConstantTable.GetDouble(616));
			_SLList.Add(ConstantTable.GetDouble(624));
			_SLList.Add(ConstantTable.GetDouble(632));
			_SLList.Add(ConstantTable.GetDouble(640));
			_SLList.Add(ConstantTable.GetDouble(648));
			_SLList.Add(ConstantTable.GetDouble(656));
			_SLList.Add(ConstantTable.GetDouble(664));
			_SLList.Add(ConstantTable.GetDouble(672));
			_SLList.Add(ConstantTable.GetDouble(680));
			_SLList.Add(ConstantTable.GetDouble(688));
			_SLList.Add(ConstantTable.GetDouble(696));
			_SLList.Add(ConstantTable.GetDouble(704));
			_SLList.Add(ConstantTable.GetDouble(712));
			_SLList.Add(ConstantTable.GetDouble(720));
			_SLList.Add(ConstantTable.GetDouble(728));
			_SLList.Add(ConstantTable.GetDouble(736));

			// Separator array is sized and filled from table values. The split must yield enough
			// parts for both indices read below, or indexing throws IndexOutOfRangeException
			// before any coefficient is chosen.
			char[] presSeparator = new char[ConstantTable.GetInt32(744)];
			presSeparator[ConstantTable.GetInt32(748)] = (char)ConstantTable.GetInt32(752);
			string[] CondPres = _Prestype.Split(presSeparator);
			string PcondFrac = CondPres[ConstantTable.GetInt32(756)];
			string PcondVapr = CondPres[ConstantTable.GetInt32(760)];

			// Same splitting for the target string, yielding the parts matched against pair
			// values.
			char[] massSeparator = new char[ConstantTable.GetInt32(764)];
			massSeparator[ConstantTable.GetInt32(768)] = (char)ConstantTable.GetInt32(772);
			string[] CondMass = _Masstype.Split(massSeparator);
			string McondFrac = CondMass[ConstantTable.GetInt32(776)];
			string McondVapr = CondMass[ConstantTable.GetInt32(780)];

			// Defaults kept when no pair matches, so an unknown condition silently uses these
			// values rather than failing here.
			_SnowLoad = ConstantTable.GetDouble(784);
			_PMNumber = ConstantTable.GetDouble(792);

			//通过工况筛选出正确的换算系数
			for (int i = ConstantTable.GetInt32(800); i < _PMList.Count; i += ConstantTable.GetInt32(804))
			{
				// Each pair is tested against both part pairs, so a first part can match a pair in
				// either group. If several pairs match, the later index overwrites the earlier
				// coefficient.
				KeyValuePair<string, string> pm = _PMList[i];

				//第一部分之间
				if (pm.Key.Equals(PcondFrac))
				{
					pm = _PMList[i];
					if (pm.Value.Equals(McondFrac))
						_SnowLoad = _SLList[i];
				}

				pm = _PMList[i];
				//第二部分之间
				if (pm.Key.Equals(PcondVapr))
				{
					pm = _PMList[i];
					if (pm.Value.Equals(McondVapr))
						_PMNumber = _SLList[i];
				}
			}
			// Checked after both lookups, so the rejection covers any combination whose product
			// equals the table value, including the defaults.
			if (_SnowLoad * _PMNumber == ConstantTable.GetDouble(808))
			{
				throw new RateException(ResourceStrings.GetString(1329));
			}
		}

		/// <summary>
		/// 乘以反向系数
		/// </summary>
		public double ApplyReverseRate(double value)
		{
			// Example: value 10 with reverse coefficient 2 returns 20.
			return value * _PMNumber;
		}

		/// <summary>
		/// 乘以反向系数的平方
		/// </summary>
		public double ApplyReverseSquared(double value)
		{
			// Exponent comes from the table, not from the method name.
			return value * Math.Pow(_PMNumber, ConstantTable.GetDouble(464));
		}

		/// <summary>
		/// 乘以反向系数的立方
		/// </summary>
		public double ApplyReverseCubed(double value)
		{
			// Same as the method above with a different table exponent; the result scales linearly
			// with value.
			return value * Math.Pow(_PMNumber, ConstantTable.GetDouble(472));
		}

		/// <summary>
		/// 除以反向系数
		/// </summary>
		public double DivideByReverseRate(double value)
		{
			// Double division never throws; a zero coefficient yields infinity or NaN instead of
			// an exception.
			return value / _PMNumber;
		}

		/// <summary>
		/// 同时乘以反向系数和正向系数
		/// </summary>
		public double ConvertViaBothRates(double value)
		{
			// Example: value 3, reverse 5, forward 2 gives 3 × 5 × 2 = 30.
			return value * _PMNumber * _SnowLoad;
		}

		/// <summary>
		/// 乘以正向系数
		/// </summary>
		public double ApplyForwardRate(double value)
		{
			// Uses the coefficient chosen from the first parts of the two condition strings.
			return value * _SnowLoad;
		}

		/// <summary>
		/// 乘以正向系数再除以反向系数的幂
		/// </summary>
		public double ApplyForwardOverReversePower(double value)
		{
			// Evaluated left to right: value times forward first, then divided by the reverse
			// coefficient raised to the table exponent.
			return value * _SnowLoad / Math.Pow(_PMNumber, ConstantTable.GetDouble(480));
		}
		#endregion
	}
}
