 /*
  * Two private form methods turn the current document's points and their check results into
  * DataTables for display or output, one row per visited point. Both follow the same path: add
  * columns headed by resource strings, walk Points with a start index and step looked up in
  * CodeTable, and read CheckResults at the same index. Each result's Status chooses whether a cell
  * gets a formatted distance or a placeholder resource string. With no document the table holds
  * one blank row, and any exception yields null, so callers must handle a null table.
  */
 using System;
 using System.Data;
 using System.Windows.Forms;
namespace Holders
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
	#region Spine按表排序輸出

	/// <summary>
	/// Builds six columns; each row takes the point's X and Station, then three status-dependent
	/// groups of cells.
	/// </summary>
	private DataTable BuildSummaryTable2()
	{
	    #region Function Code

	    try
	    {
		DataTable dtTable = new DataTable();
		DataColumn dc = dtTable.Columns.Add(ResourceStrings.GetString(6701));
		DataColumn dc1 = dtTable.Columns.Add(ResourceStrings.GetString(6706));
		DataColumn dc2 = dtTable.Columns.Add(ResourceStrings.GetString(16372));
		DataColumn dc3 = dtTable.Columns.Add(ResourceStrings.GetString(16484));
		DataColumn dc4 = dtTable.Columns.Add(ResourceStrings.GetString(16388));
		DataColumn dc5 = dtTable.Columns.Add(ResourceStrings.GetString(16489));
		if (this.CurrentDocument!=null)
		{
		    // EndPtSqn holds the point count read once. The start and step come from CodeTable, so
		    // not every point need produce a row. CheckResults is indexed by the same i, so it
		    // needs at least as many entries as Points; otherwise the indexer throws and the
		    // method returns null.
		    for (int EndPtSqn=this.CurrentDocument.Points.Count,i=CodeTable.GetValue(9172);i<EndPtSqn;i+=CodeTable.GetValue(9256))
		    {
			DataRow dr = dtTable.NewRow();
			dr[CodeTable.GetValue(9176)] = FormatDistance(this.CurrentDocument.Points[i].X);
			dr[CodeTable.GetValue(9180)] = FormatDistance(this.CurrentDocument.Points[i].Station);
			// Status is cast to int and compared with looked-up codes. On a match, the element's
			// AX1 and AY1 fill two cells; otherwise both get the same placeholder string.
			if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9184)
			    || (int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9188))
			{
			    dr[CodeTable.GetValue(9192)] = FormatDistance(this.CurrentDocument.CheckResults[i].Element.AX1);
			    dr[CodeTable.GetValue(9196)] = FormatDistance(this.CurrentDocument.CheckResults[i].Element.AY1);
			} 
			else
			{
			    dr[CodeTable.GetValue(9200)] = ResourceStrings.GetString(16416);
			    dr[CodeTable.GetValue(9204)] = ResourceStrings.GetString(16416);
			}
			// The enum's zero value, default(CheckStatus), also qualifies here, alongside the two
			// looked-up codes.
			if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9208)
			    || (int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9212)
			    || this.CurrentDocument.CheckResults[i].Status == default(PMCalc.CheckStatus))
			{
			    dr[CodeTable.GetValue(9216)] = FormatDistance(this.CurrentDocument.CheckResults[i].Element.Location.X);
			}
			else
			{
			    dr[CodeTable.GetValue(9220)] = ResourceStrings.GetString(16416);
			}
			// Only the first matching branch runs. Statuses that match none of the three tests
			// fall through to the last resource string.
			if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9224)
			    || (int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9228)
			    || this.CurrentDocument.CheckResults[i].Status == default(PMCalc.CheckStatus))
			{
			    dr[CodeTable.GetValue(9232)] = FormatDistance(this.CurrentDocument.CheckResults[i].Value);
			}
			else if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9236))
			{
			    dr[CodeTable.GetValue(9240)] = ResourceStrings.GetString(16425);
			}
			else if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9244))
			{
			    dr[CodeTable.GetValue(9248)] = ResourceStrings.GetString(16442);
			}
			else
			{
			    dr[CodeTable.GetValue(9252)] = ResourceStrings.GetString(16461);

			}
			dtTable.Rows.Add(dr);
		    }

		}
		else
		{
		    // With no document, a single new row with no cells set keeps the table from being
		    // empty.
		    dtTable.Rows.Add(dtTable.NewRow());
		}
		return dtTable;

	    }
	    catch
	    {
		// The bare catch swallows every exception, including out-of-range indexes, so a failure
		// gives null rather than a partly filled table.
		return null;
	    }
	    #endregion

	} 


	#endregion

	#region 按點排序輸出
	/// <summary>
	/// Same layout as BuildSummaryTable2 but with seven columns. Each row starts with the point's
	/// X, Y and Z, and the middle group reads Location.Y instead of Location.X.
	/// </summary>
	private DataTable BuildDetailTable2()
	{
	    #region Function Code

	    try
	    {
		DataTable dtTable = new DataTable();
		DataColumn dc = dtTable.Columns.Add(ResourceStrings.GetString(6691));
		DataColumn dc1 = dtTable.Columns.Add(ResourceStrings.GetString(6711));
		DataColumn dc2 = dtTable.Columns.Add(ResourceStrings.GetString(6720));
		DataColumn dc3 = dtTable.Columns.Add(ResourceStrings.GetString(16372));
		DataColumn dc4 = dtTable.Columns.Add(ResourceStrings.GetString(16381));
		DataColumn dc5 = dtTable.Columns.Add(ResourceStrings.GetString(16388));
		DataColumn dc6 = dtTable.Columns.Add(ResourceStrings.GetString(16403));
		if (this.CurrentDocument!=null)
		{
		    // Start, step and column indexes use CodeTable keys separate from the first method's,
		    // so changing one method does not change the other.
		    for (int EndPtSqn=this.CurrentDocument.Points.Count,i=CodeTable.GetValue(9260);i<EndPtSqn;i+=CodeTable.GetValue(9348))
		    {
			DataRow dr = dtTable.NewRow();
			dr[CodeTable.GetValue(9264)] = FormatDistance(this.CurrentDocument.Points[i].X);
			dr[CodeTable.GetValue(9268)] = FormatDistance(this.CurrentDocument.Points[i].Y);
			dr[CodeTable.GetValue(9272)] = FormatDistance(this.CurrentDocument.Points[i].Z);
			if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9276)
			    || (int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9280))
			{
			    dr[CodeTable.GetValue(9284)] = FormatDistance(this.CurrentDocument.CheckResults[i].Element.AX1);
			    dr[CodeTable.GetValue(9288)] = FormatDistance(this.CurrentDocument.CheckResults[i].Element.AY1);
			} 
			else
			{
			    dr[CodeTable.GetValue(9292)] = ResourceStrings.GetString(16416);
			    dr[CodeTable.GetValue(9296)] = ResourceStrings.GetString(16416);
			}
			if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9300)
			    || (int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9304)
			    || this.CurrentDocument.CheckResults[i].Status == default(PMCalc.CheckStatus))
			{
			    // As above, the zero status value counts as a match alongside the two looked-up
			    // codes.
			    dr[CodeTable.GetValue(9308)] = FormatDistance(this.CurrentDocument.CheckResults[i].Element.Location.Y);
			}
			else
			{
			    dr[CodeTable.GetValue(9312)] = ResourceStrings.GetString(16416);
			}
			if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9316)
			    || (int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9320)
			    || this.CurrentDocument.CheckResults[i].Status == default(PMCalc.CheckStatus))
			{
			    // Value is formatted only for matching or zero statuses; the other statuses get
			    // fixed strings.
			    dr[CodeTable.GetValue(9324)] = FormatDistance(this.CurrentDocument.CheckResults[i].Value);
			}
			else if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9328))
			{
			    dr[CodeTable.GetValue(9332)] = ResourceStrings.GetString(16425);
			}
			else if ((int)this.CurrentDocument.CheckResults[i].Status == CodeTable.GetValue(9336))
			{
			    dr[CodeTable.GetValue(9340)] = ResourceStrings.GetString(16442);
			}
			else
			{
			    dr[CodeTable.GetValue(9344)] = ResourceStrings.GetString(16461);

			}
			dtTable.Rows.Add(dr);
		    }
		}
		else
		{
		    dtTable.Rows.Add(dtTable.NewRow());
		}
		return dtTable;

	    }
	    catch
	    {
		// Any failure while building rows returns null here as well.
		return null;
	    }
	    #endregion

	}
	#endregion    
    }
}//namespace
