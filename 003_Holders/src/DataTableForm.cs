/*
 * Lets the user view and edit a list of ColumnEntry values as a DataTable bound to a DataGridView.
 * The table has either a two-column layout (position and width) or a three-column layout
 * (position, start width and end width), chosen from the owner's Options. RefreshGrid reads the
 * owner's unit system into _unitsys, builds the table from _entries through a UnitConverter and
 * the owner's FormatDistance, and binds it; OnLoad calls it, so later conversions that use
 * _unitsys depend on it having run. The OK handler reads the edited grid back into _entries with
 * _unitsys as the converter's source, while Cancel leaves _entries as it was. Two import buttons
 * copy a table read from a chosen file into the bound table, and _is_ini_update decides whether OK
 * also writes the owner's HasChanges.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalbeTec;

#endregion

namespace Holders {

	/// <summary>
	/// Derives from MainForm. OwnerLookup.Invoke(this) supplies the owner whose UnitSystem,
	/// Options, FormatDistance and HasChanges the methods use, and many methods return null or
	/// simply return when an exception is thrown instead of passing it on.
	/// </summary>
	public class DataTableForm : MainForm
	{

		#region Private Fields

		/// <summary>
		/// Assigned only in RefreshGrid from the owner's UnitSystem; BuildExportTable and
		/// ReadEntriesFromGrid convert from it, so before the first RefreshGrid they see the
		/// field's default value.
		/// </summary>
		private UnitSystemWidthGarranix _unitsys;
		/// <summary>
		/// Set from CodeTable values by OnLoad, both import handlers, DeleteButton_Click,
		/// DataGridView_CellChanged and AddRowButton_Click; OkButton_Click reads it to decide
		/// whether to write the owner's HasChanges.
		/// </summary>
		private bool _is_ini_update;
		/// <summary>
		/// Table last bound by RefreshGrid or LoadImportedTable. AddRowButton_Click adds rows to
		/// this table rather than to the grid's data source, so it must have been set first.
		/// </summary>
		private DataTable _currentTable;
		private IContainer components;
		private DataGridView dataGridView;
		private Button btnDeleteRows;
		private Button btnAddRow;
		private Button btnImport;
		private Button btnImportAlt;
		private Button btnOk;
		private Button btnCancel;
		private OpenFileDialog openFileDialog;
		private Label lblHint;
		/// <summary>
		/// Working list shown in the grid and read back from it. The field is readonly and is
		/// refilled in place, so a list obtained from Entries stays current after RebuildEntries or
		/// ReadEntriesFromGrid.
		/// </summary>
		private readonly List<ColumnEntry> _entries = new List<ColumnEntry>();

		#endregion

		#region Constructor

		public DataTableForm()
		{
			InitializeComponent();
		}

		#endregion

		#region New Public Properties

		/// <summary>
		/// The grid's data source as a DataTable, or null when the source is anything else, because
		/// the as cast yields null instead of throwing.
		/// </summary>
		public DataTable GridTable
		{
			get
			{
				return
				GridDataSourceProvider.Invoke(dataGridView)
				as DataTable;
			}
		}

		#endregion

		#region New Private Methods

		/// <summary>
		/// Builds the pair-layout table: headers from resource keys 6691 and 6696, then one row per
		/// entry with Position through ConvertPrimary and Width through ConvertSecondary, each
		/// passed through the owner's FormatDistance. When the value read from _entries does not
		/// exceed the CodeTable threshold, one row with no cells set is added instead. Any
		/// exception returns null, which RefreshGrid stores and binds as it is.
		/// </summary>
		private DataTable CreatePairTable
		(
			UnitConverter converter
		)
		{
			try
			{

				DataTable table
				= StaticHolder051.Run();
				DataColumn firstColumn =
				Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(
				table),
				ResourceStrings.GetString
				(6691)
				);
				DataColumn secondColumn = Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(table),
				ResourceStrings.GetString
				(6696)
				);

				if (SingletonHolder001.Invoke
				(_entries)
				>
				CodeTable.GetInt(3020))
				{

					List<ColumnEntry>.Enumerator enumerator = ListEnumeratorSource.Invoke(_entries);
					try
					{
						// The enumerator is passed by ref because List<ColumnEntry>.Enumerator is
						// a struct; a copy would not carry its position forward between calls.
						while (SingletonHolder1232.Run(ref enumerator))
						{
							ColumnEntry entry = StaticHolder1052.Run(ref enumerator);
							DataRow row = SingletonHolder0772
							.Invoke
							(table);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3024),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertPrimary
							(entry.Position))
							);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3028),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertSecondary
							(entry.Width))
							);

							// The row is added only after all its cells are set, so each entry
							// gives exactly one row, in list order.
							InstanceHolder067.Invoke
							(Sentinel021.Invoke(table), row);
						}
					}
					finally
					{
						// Disposed in finally so the enumerator is released even when formatting
						// throws and the outer catch returns null.
						enumerator.Dispose();
					}

				}

				else
				{
					InstanceHolder067.Invoke
					(Sentinel021.Invoke(table), SingletonHolder0772.Invoke
					(table));
				}
				return table;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Same steps as CreatePairTable; only the header keys (6701 and 6706) and the CodeTable
		/// indices for the threshold and cell positions differ. RefreshGrid picks between the two
		/// with its second option test, so a change to one usually needs the same change here.
		/// </summary>
		private DataTable CreatePairTableAlt
		(
			UnitConverter converter
		)
		{
			try
			{

				DataTable table
				= StaticHolder051.Run();
				DataColumn firstColumn =
				Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(
				table),
				ResourceStrings.GetString
				(6701)
				);
				DataColumn secondColumn = Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(table),
				ResourceStrings.GetString
				(6706)
				);

				if (SingletonHolder001.Invoke
				(_entries)
				>
				CodeTable.GetInt(3032))
				{

					List<ColumnEntry>.Enumerator enumerator = ListEnumeratorSource.Invoke(_entries);
					try
					{
						while (SingletonHolder1232.Run(ref enumerator))
						{
							ColumnEntry entry = StaticHolder1052.Run(ref enumerator);
							DataRow row = SingletonHolder0772
							.Invoke
							(table);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3036),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertPrimary
							(entry.Position))
							);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3040),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertSecondary
							(entry.Width))
							);

							InstanceHolder067.Invoke
							(Sentinel021.Invoke(table), row);
						}
					}
					finally
					{
						enumerator.Dispose();
					}

				}

				else
				{
					InstanceHolder067.Invoke
					(Sentinel021.Invoke(table), SingletonHolder0772.Invoke
					(table));
				}
				return table;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Three-column builder: Position through ConvertPrimary, StartWidth and EndWidth each
		/// through ConvertSecondary, under headers from keys 6691, 6711 and 6720. The first key is
		/// shared with CreatePairTable. The empty case and null-on-failure work as in the pair
		/// builders.
		/// </summary>
		private DataTable CreateTripleTable
		(
			UnitConverter converter
		)
		{
			try
			{

				DataTable table
				= StaticHolder051.Run();
				DataColumn firstColumn =
				Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(
				table),
				ResourceStrings.GetString
				(6691)
				);
				DataColumn secondColumn = Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(table),
				ResourceStrings.GetString
				(6711)
				);
				DataColumn thirdColumn = Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(table),
				ResourceStrings.GetString
				(6720)
				);

				if (SingletonHolder001.Invoke
				(_entries)
				>
				CodeTable.GetInt(3044))
				{

					List<ColumnEntry>.Enumerator enumerator = ListEnumeratorSource.Invoke(_entries);
					try
					{
						while (SingletonHolder1232.Run(ref enumerator))
						{
							ColumnEntry entry = StaticHolder1052.Run(ref enumerator);
							DataRow row = SingletonHolder0772
							.Invoke
							(table);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3048),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertPrimary
							(entry.Position))
							);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3052),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertSecondary
							(entry.StartWidth))
							);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3056),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertSecondary
							(entry.EndWidth))
							);

							InstanceHolder067.Invoke
							(Sentinel021.Invoke(table), row);
						}
					}
					finally
					{
						enumerator.Dispose();
					}

				}

				else
				{
					InstanceHolder067.Invoke
					(Sentinel021.Invoke(table), SingletonHolder0772.Invoke
					(table));
				}
				return table;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Alternate three-column builder with header keys 6701, 6729 and 6738; 6701 is also the
		/// first key of CreatePairTableAlt. Otherwise it matches CreateTripleTable step for step.
		/// </summary>
		private DataTable CreateTripleTableAlt
		(
			UnitConverter converter
		)
		{
			try
			{

				DataTable table
				= StaticHolder051.Run();
				DataColumn firstColumn =
				Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(
				table),
				ResourceStrings.GetString
				(6701)
				);
				DataColumn secondColumn = Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(table),
				ResourceStrings.GetString
				(6729)
				);
				DataColumn thirdColumn = Sentinel137
				.Invoke
				(
				Formatter
				.Invoke
				(table),
				ResourceStrings.GetString
				(6738)
				);

				if (SingletonHolder001.Invoke
				(_entries)
				>
				CodeTable.GetInt(3060))
				{

					List<ColumnEntry>.Enumerator enumerator = ListEnumeratorSource.Invoke(_entries);
					try
					{
						while (SingletonHolder1232.Run(ref enumerator))
						{
							ColumnEntry entry = StaticHolder1052.Run(ref enumerator);
							DataRow row = SingletonHolder0772
							.Invoke
							(table);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3064),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertPrimary
							(entry.Position))
							);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3068),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertSecondary
							(entry.StartWidth))
							);
							SingletonHolder1292
							.Invoke
							(
							row,
							CodeTable.GetInt(3072),
							OwnerLookup.Invoke
							(this)
							.FormatDistance
							(converter.ConvertSecondary
							(entry.EndWidth))
							);
							InstanceHolder067.Invoke
							(Sentinel021.Invoke(table), row);
						}
					}
					finally
					{
						enumerator.Dispose();
					}

				}

				else
				{
					InstanceHolder067.Invoke
					(Sentinel021.Invoke(table), SingletonHolder0772.Invoke
					(table));
				}
				return table;
			}
			catch
			{
				return null;
			}
		}

		#endregion

		#region New Public Methods

		/// <summary>
		/// Returns a new table holding the grid table's columns and rows, with its position and
		/// width cells converted from _unitsys to a CodeTable unit system; the conversions write
		/// only to rows of the new table. The result's column count picks the cells: one CodeTable
		/// count selects the two-value set, another the three-value set, and any other count leaves
		/// rows as copied. Any exception returns null.
		/// </summary>
		public DataTable BuildExportTable()
		{
			try
			{

				DataTable source
				= GridDataSourceProvider.Invoke
				(dataGridView)
				as DataTable;

				DataTable result = StaticHolder051.Run();

				// Columns are copied before rows so every copied row has cells to receive its
				// values.
				IEnumerator columnEnumerator = InstanceHolder130.Invoke(Formatter.Invoke(source));
				try
				{
					while (Sentinel044.Invoke(columnEnumerator))
					{
						DataColumn column = (DataColumn)Holder065.Invoke(columnEnumerator);
						DataColumn added = Sentinel137.Invoke
						(Formatter.Invoke(result), StaticHolder066.Invoke(column));
					}
				}
				finally
				{
					IDisposable disposable = columnEnumerator as IDisposable;
					if (disposable != null)
					{
						Holder116.Invoke(disposable);
					}
				}

				IEnumerator sourceRowEnumerator = InstanceHolder130.Invoke
				(Sentinel021.Invoke
				(source));
				try
				{
					while (Sentinel044.Invoke(sourceRowEnumerator))
					{
						DataRow row = (DataRow)Holder065.Invoke(sourceRowEnumerator);
						DataRow added = SingletonHolder095.Invoke
						(Sentinel021.Invoke
						(result), InstanceHolder032.Invoke(row));
					}
				}
				finally
				{
					IDisposable disposable = sourceRowEnumerator as IDisposable;
					if (disposable != null)
					{
						Holder116.Invoke(disposable);
					}
				}

				// _unitsys is the source here, while in RefreshGrid it is the target.
				UnitConverter converter = new UnitConverter
				(
				SingletonHolder078.
				Invoke(_unitsys),
				SingletonHolder078.
				Invoke(
				(UnitSystemWidthGarranix)CodeTable.GetInt(3076))
				);

				IEnumerator rowEnumerator = InstanceHolder130.Invoke
				(Sentinel021.Invoke
				(result));
				try
				{
					while (Sentinel044.Invoke(rowEnumerator))
					{
						DataRow row = (DataRow)Holder065.Invoke(rowEnumerator);
						// The column count is the same for every row, so all rows take the same
						// branch. Each cell is passed through SingletonHolder078 and Holder141
						// before conversion, and the result is written back into the same row.
						if (
						Holder061.Invoke
						(Formatter.Invoke
						(result))
						== CodeTable.GetInt(3080))
						{

							SingletonHolder1292.Invoke
							(
							row,
							CodeTable.GetInt(3084),
							converter.ConvertPrimary
							(Holder141.Run
							(
							SingletonHolder078.Invoke(
							StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3088))
							))
							));

							SingletonHolder1292.Invoke
							(
							row,
							CodeTable.GetInt(3092),
							converter.ConvertSecondary
							(Holder141.Run
							(
							SingletonHolder078.Invoke(
							StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3096))
							))
							));

						}
						else if (
						Holder061.Invoke
						(Formatter.Invoke
						(result))
						== CodeTable.GetInt(3100))
						{

							SingletonHolder1292.Invoke
							(
							row,
							CodeTable.GetInt(3104),
							converter.ConvertPrimary
							(Holder141.Run
							(
							SingletonHolder078.Invoke(
							StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3108))
							))
							));

							SingletonHolder1292.Invoke
							(
							row,
							CodeTable.GetInt(3112),
							converter.ConvertSecondary
							(Holder141.Run
							(
							SingletonHolder078.Invoke(
							StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3116))
							))
							));
							SingletonHolder1292.Invoke
							(
							row,
							CodeTable.GetInt(3120),
							converter.ConvertSecondary
							(Holder141.Run
							(
							SingletonHolder078.Invoke(
							StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3124))
							))
							));

						}
					}
				}
				finally
				{
					IDisposable disposable = rowEnumerator as IDisposable;
					if (disposable != null)
					{
						Holder116.Invoke(disposable);
					}
				}

				return result;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Turns each row of the given table into a new ColumnEntry with no unit conversion. It
		/// reads two cells into Position and Width, or three into Position, StartWidth and
		/// EndWidth, depending on which CodeTable count the column count equals. Unlike
		/// ReadEntriesFromGrid, one failing row makes the whole call return null, and _entries is
		/// never touched.
		/// </summary>
		public List<ColumnEntry> ConvertRowsToEntries
		(
		DataTable table
		)
		{
			try
			{
				List<ColumnEntry>
				entries = SingletonHolder1262.Run();

				IEnumerator rowEnumerator = InstanceHolder130.Invoke
				(Sentinel021.Invoke
				(table));
				try
				{
					while (Sentinel044.Invoke(rowEnumerator))
					{
						DataRow row = (DataRow)Holder065.Invoke(rowEnumerator);
						ColumnEntry entry = new ColumnEntry();

						if (Holder061.Invoke
						(Formatter.Invoke
						(table))
						==
						CodeTable.GetInt(3128))
						{
							entry.Position = Holder141.Run
							(SingletonHolder078.Invoke
							(StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3132)
							)));

							entry.Width = Holder141.Run
							(SingletonHolder078.Invoke
							(StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3136)
							)));

						}
						else if (
						Holder061.Invoke
						(Formatter.Invoke
						(table))
						==
						CodeTable.GetInt(3140))
						{
							entry.Position = Holder141.Run
							(SingletonHolder078.Invoke
							(StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3144)
							)));

							entry.StartWidth = Holder141.Run
							(SingletonHolder078.Invoke
							(StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3148)
							)));

							entry.EndWidth = Holder141.Run
							(SingletonHolder078.Invoke
							(StaticHolder63.Invoke
							(row,
							CodeTable.GetInt(3152)
							)));

						}
						// Appended whichever branch ran, so a table matching neither count still
						// gives one entry per row, with fields as the ColumnEntry constructor
						// leaves them.
						ListAppender.Invoke
						(entries, entry);
					}
				}
				finally
				{
					IDisposable disposable = rowEnumerator as IDisposable;
					if (disposable != null)
					{
						Holder116.Invoke(disposable);
					}
				}
				return entries;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Rebuilds the grid from _entries and binds it; does nothing when the owner is null. It
		/// converts from a CodeTable unit system into the owner's, picks one of four builders from
		/// two option tests, and then gives every grid column the same CodeTable sort mode.
		/// </summary>
		public void RefreshGrid()
		{
			try
			{
				if (
				OwnerLookup.Invoke
				(this)
				!=
				null)
				{
					// This is the only assignment of _unitsys, so BuildExportTable and
					// ReadEntriesFromGrid use the unit system read here.
					_unitsys = OwnerLookup.Invoke
					(this).UnitSystem;

					UnitConverter converter = new UnitConverter
					(
					SingletonHolder078.Invoke
					((UnitSystemWidthGarranix)CodeTable.GetInt(3156)),
					SingletonHolder078.Invoke
					(_unitsys)
					);

					DataTable table = null;

					// Option key 6747 chooses the pair builders over the triple ones;
					// RebuildEntries tests the same key, so _entries and the grid layout agree.
					// Key 1588, read from a different option view, then chooses the Alt builder in
					// either branch.
					if (
					Loader.Run
					(Sentinel052.Invoke
					(OwnerLookup.Invoke
					(this)
					.Options),
					ResourceStrings.GetString
					(6747)
					))
					{
						if (
						Loader.Run
						(StaticHolder111.Invoke
						(OwnerLookup.Invoke
						(this)
						.Options),
						ResourceStrings.GetString
						(1588)
						))
						{
							table = CreatePairTableAlt(converter);
						}

						else
						{
							table = CreatePairTable(converter);
						}

					}
					else if (
					Loader.Run
					(StaticHolder111.Invoke
					(OwnerLookup.Invoke
					(this)
					.Options),
					ResourceStrings.GetString
					(1588)
					))
					{
						table = CreateTripleTableAlt(converter);
					}

					else
					{
						table = CreateTripleTable(converter);
					}

					// A null from a failed builder is stored and bound too. _currentTable and the
					// grid receive the same table, which AddRowButton_Click relies on.
					_currentTable = table;
					InstanceHolder124.Invoke
					(dataGridView, table);

					// Sort mode is applied after binding, to the columns the grid holds at that
					// point.
					IEnumerator columnEnumerator =
					Sentinel074.Invoke
					(InstanceHolder136.Invoke
					(dataGridView));
					try
					{
						while (Sentinel044.Invoke(columnEnumerator))
						{
							DataGridViewColumn column = (DataGridViewColumn)Holder065.Invoke(columnEnumerator);
							SingletonHolder1342.Invoke
							(column, (DataGridViewColumnSortMode)CodeTable.GetInt(3160));
						}
					}
					finally
					{
						IDisposable disposable = columnEnumerator as IDisposable;
						if (disposable != null)
						{
							Holder116.Invoke(disposable);
						}
					}
				}

			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Reshapes _entries to the layout that option key 6747 now selects, without unit
		/// conversion. For the pair layout, Position is kept and StartWidth becomes Width: (10,
		/// start 4, end 6) becomes (10, width 4). For the triple layout, Width becomes StartWidth
		/// and EndWidth comes from CodeTable: (10, width 4) becomes (10, start 4, end from
		/// CodeTable). RefreshGrid builds from _entries, so calling it afterwards shows the
		/// reshaped values.
		/// </summary>
		public void RebuildEntries()
		{
			try
			{
				if (OwnerLookup.Invoke
				(this)
				!=
				null)
				{
					List<ColumnEntry>
					converted = SingletonHolder1262.Run();

					if (
					Loader.Run
					(Sentinel052.Invoke
					(OwnerLookup.Invoke
					(this)
					.Options),
					ResourceStrings.GetString
					(6747)
					))
					{
						List<ColumnEntry>.Enumerator enumerator = ListEnumeratorSource.Invoke(_entries);
						try
						{
							while (SingletonHolder1232.Run(ref enumerator))
							{
								ColumnEntry oldEntry = StaticHolder1052.Run(ref enumerator);
								ColumnEntry newEntry =
								new ColumnEntry();
								newEntry.Position = oldEntry.Position;
								newEntry.Width = oldEntry.StartWidth;
								ListAppender.Invoke
								(converted, newEntry);
							}
						}
						finally
						{
							enumerator.Dispose();
						}
					}
					else
					{
						List<ColumnEntry>.Enumerator enumerator = ListEnumeratorSource.Invoke(_entries);
						try
						{
							while (SingletonHolder1232.Run(ref enumerator))
							{
								ColumnEntry oldEntry = StaticHolder1052.Run(ref enumerator);
								ColumnEntry newEntry = new ColumnEntry();
								newEntry.Position = oldEntry.Position;
								newEntry.StartWidth = oldEntry.Width;
								// Pair entries carry no end width, so every converted entry gets
								// the same CodeTable value.
								newEntry.EndWidth = CodeTable.GetDouble(3164);
								ListAppender.Invoke
								(converted, newEntry);
							}
						}
						finally
						{
							enumerator.Dispose();
						}
					}

					// The new entries are collected in a separate list first, because adding to
					// _entries while its enumerator is live makes the next MoveNext throw. Only
					// then is _entries cleared and refilled in place.
					StaticHolder131.Invoke
					(_entries);
					List<ColumnEntry>.Enumerator copyEnumerator = ListEnumeratorSource.Invoke(converted);
					try
					{
						while (SingletonHolder1232.Run(ref copyEnumerator))
						{
							ColumnEntry entry = StaticHolder1052.Run(ref copyEnumerator);
							ListAppender.Invoke
							(_entries, entry);
						}
					}
					finally
					{
						copyEnumerator.Dispose();
					}
				}

			}
			catch
			{
				return;
			}
		}

		#endregion

		#region New Protected Methods

		/// <summary>
		/// Runs the base load first, sets _is_ini_update from CodeTable, then binds the grid, so
		/// the form shows the current _entries in the owner's units when it first appears.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_is_ini_update = CodeTable.GetInt(3172) != 0;
			RefreshGrid();
		}

		#endregion

		#region New Public Methods

		/// <summary>
		/// Empties _entries in place; the grid keeps whatever table is bound until RefreshGrid runs
		/// again.
		/// </summary>
		public void ClearEntries()
		{
			StaticHolder131.Invoke
			(_entries);
		}

		#endregion

		#region New Public Properties

		/// <summary>
		/// Returns the live _entries list, not a copy, so callers can fill it before RefreshGrid
		/// and read it after OK.
		/// </summary>
		public List<ColumnEntry> Entries
		{
			get
			{
				return
				_entries;
			}

		}

		#endregion

		#region New Private Methods

		/// <summary>
		/// _entries is left as it is when no grid table is bound, and is cleared otherwise. A failure
		/// anywhere after the clear leaves it empty or only partly rebuilt.
		/// </summary>
		private void ReadEntriesFromGrid()
		{
			try
			{
				if (GridTable == null)
				{
					return;
				}

				StaticHolder131.Invoke
				(_entries);

				// _unitsys is the source here, as in BuildExportTable, so values shown in the
				// owner's units are converted before being stored.
				UnitConverter converter = new UnitConverter
				(SingletonHolder078.
				Invoke(_unitsys),SingletonHolder078.
				Invoke((UnitSystemWidthGarranix)CodeTable.GetInt(3176))
				);

				DataTable table
				= GridDataSourceProvider.Invoke
				(dataGridView)
				as DataTable;

				// The column collection is read before the null check below. A grid source that is
				// not a DataTable has already returned above, before _entries is cleared.
				int columnCount = Holder061.Invoke
				(Formatter.Invoke(table));

				// All four guards must pass before anything is read: enough columns, a non-null
				// table, a non-null row collection and enough rows. Failing any of them leaves
				// _entries empty, since it was cleared above.
				if (columnCount > CodeTable.GetInt(3180))
				{
					if (
					table
					!=
					null)
					{
						if (
						Sentinel021.Invoke
						(table)
						!=
						null)
						{
							if (
							Holder061.Invoke
							(Sentinel021.Invoke
							(table))
							>
							CodeTable.GetInt(3184))
							{

								IEnumerator rowEnumerator = InstanceHolder130.Invoke(Sentinel021.Invoke(table));
								try
								{
									while (Sentinel044.Invoke(rowEnumerator))
									{
										DataRow row = (DataRow)Holder065.Invoke(rowEnumerator);
										// Each row has its own try, so a cell that fails to parse
										// drops only that row and the loop continues. The entry is
										// appended only after all its fields are set.
										try
										{

											ColumnEntry entry = new ColumnEntry();

											// The column count read once above, not the owner's
											// Options, chooses between the three-field and
											// two-field shape for every row.
											if (columnCount > CodeTable.GetInt(3188))
											{
												// Sentinel055 parses cells here, whereas
												// ConvertRowsToEntries and BuildExportTable use
												// SingletonHolder078 followed by Holder141.
												entry.Position = converter.ConvertPrimary(Sentinel055.Run
													(StaticHolder63.Invoke(row, CodeTable.GetInt(3192))));

												entry.StartWidth = converter.ConvertSecondary(Sentinel055.Run
													(StaticHolder63.Invoke(row, CodeTable.GetInt(3196))));

												entry.EndWidth = converter.ConvertSecondary(Sentinel055.Run
													(StaticHolder63.Invoke(row, CodeTable.GetInt(3200))));
											}
											else
											{
												entry.Position = converter.ConvertPrimary(Sentinel055.Run
													(StaticHolder63.Invoke(row, CodeTable.GetInt(3204))));

												entry.Width = converter.ConvertSecondary(Sentinel055.Run
													(StaticHolder63.Invoke(row, CodeTable.GetInt(3208))));
											}

											ListAppender.Invoke(_entries, entry);
										}
										catch
										{
											continue;
										}
									}
								}
								finally
								{
									IDisposable disposable = rowEnumerator as IDisposable;
									if (disposable != null)
									{
										Holder116.Invoke(disposable);
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				return;
			}
		}

		#endregion

		#region New Event Handlers

		/// <summary>
		/// The grid is read into _entries before Holder120 runs on the form, so the edited values
		/// are captured first. The owner's HasChanges is written only when _is_ini_update is set,
		/// and then with a CodeTable value.
		/// </summary>
		private void OkButton_Click(object sender,EventArgs e)
		{
			ReadEntriesFromGrid();
			Holder120.Run
			(this);
			if (_is_ini_update)
			{
				OwnerLookup.Invoke
				(this).HasChanges = CodeTable.GetInt(3212) != 0;
			}
		}

		/// <summary>
		/// Does not read the grid, so edits made in it do not reach _entries.
		/// </summary>
		private void CancelButton_Click(object sender,EventArgs e)
		{
			Holder120.Run
			(this);
		}

		/// <summary>
		/// Copies an imported table into the table already bound to the grid and rebinds it. Cells
		/// are copied through SingletonHolder078 only, with no UnitConverter, and the bound table's
		/// column count decides which target cells are set. An exception stops the copy partway,
		/// leaving rows added so far in the bound table without rebinding.
		/// </summary>
		private void LoadImportedTable(DataTable imported)
		{
			try
			{
				DataTable table =
							GridDataSourceProvider.Invoke
							(dataGridView)
							as DataTable;


				// Runs on the bound table's rows before copying. The import writes into this
				// existing table rather than a new one, so its columns are the ones the last
				// RefreshGrid built.
				StaticHolder96.Invoke
				(Sentinel021.Invoke(table));

				if (Holder061.Invoke
				(Formatter.Invoke
				(imported))
				>
				CodeTable.GetInt(3216))
				{
					IEnumerator rowEnumerator =
					InstanceHolder130.Invoke
					(Sentinel021.Invoke
					(imported));
					try
					{
						while (Sentinel044.Invoke(rowEnumerator))
						{
							DataRow source = (DataRow)Holder065.Invoke(rowEnumerator);
							DataRow row = SingletonHolder0772
							.Invoke
							(table);
							if (
							Holder061.Invoke
							(Formatter.Invoke
							(table))
							==
							CodeTable.GetInt(3220))
							{
								SingletonHolder1292.Invoke
								(
								row,
								CodeTable.GetInt(3224),
								SingletonHolder078.Invoke(
								StaticHolder63.Invoke
								(source,
								CodeTable.GetInt(3228))
								));

								SingletonHolder1292.Invoke
								(
								row,
								CodeTable.GetInt(3232),
								SingletonHolder078.Invoke(
								StaticHolder63.Invoke
								(source,
								CodeTable.GetInt(3236))
								));

							}
							else if (
							Holder061.Invoke
							(Formatter.Invoke
							(table))
							==
							CodeTable.GetInt(3240))
							{
								SingletonHolder1292.Invoke
								(
								row,
								CodeTable.GetInt(3244),
								SingletonHolder078.Invoke(
								StaticHolder63.Invoke
								(source,
								CodeTable.GetInt(3248))
								));

								SingletonHolder1292.Invoke
								(
								row,
								CodeTable.GetInt(3252),
								SingletonHolder078.Invoke(
								StaticHolder63.Invoke
								(source,
								CodeTable.GetInt(3256))
								));

								// In the three-column case the third cell is copied only when the
								// imported table has more columns than a CodeTable count, so a
								// narrower import leaves it unset.
								if (
								Holder061.Invoke
								(Formatter.Invoke
								(imported))
								>
								CodeTable.GetInt(3260))
								{
									SingletonHolder1292.Invoke
									(row,
									CodeTable.GetInt(3264),
									SingletonHolder078.Invoke
									(StaticHolder63.Invoke
									(source,
									CodeTable.GetInt(3268))
								)
								);
								}

							}

							// Added even when the bound table's column count matches neither
							// branch, which gives a row with no cells set.
							InstanceHolder067.Invoke
							(Sentinel021.Invoke
							(table), row);
						}
					}
					finally
					{
						IDisposable disposable = rowEnumerator as IDisposable;
						if (disposable != null)
						{
							Holder116.Invoke(disposable);
						}
					}
				}

				// The same table is stored and rebound, keeping _currentTable and the grid in step
				// for AddRowButton_Click.
				_currentTable = table;


				InstanceHolder124.Invoke
				(dataGridView, table);

			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Sets _is_ini_update before the dialog opens, so the flag changes even if the user
		/// cancels or reading fails. TableFileReader runs only when the dialog result equals a
		/// CodeTable value. An exception from the dialog or the reader is reported through a dialog
		/// call that takes resource text 74 and MessageBoxButtons and MessageBoxIcon values,
		/// instead of propagating.
		/// </summary>
		private void ImportButton_Click(object sender,EventArgs e)
		{
			_is_ini_update = CodeTable.GetInt(3272) != 0;

			try
			{
				StaticHolder032.Invoke
				(openFileDialog, ResourceStrings.GetString
				(6812));

				if ((int)Holder140.Invoke
				(openFileDialog)
				==
				CodeTable.GetInt(3276)
				)
				{
				string fileName = SingletonHolder0022.Invoke
				(openFileDialog);

				DataTable imported =
				TableFileReader.Run
				(fileName);

				LoadImportedTable(imported);
				}

			}
			catch (Exception ex)
			{

				DialogResult result = SingletonHolder1172.Run(SingletonHolder1302.Invoke
										(ex), ResourceStrings.GetString(74), (MessageBoxButtons)
									CodeTable.GetInt(3280), (MessageBoxIcon)
									CodeTable.GetInt(3284));
			}
		}

		/// <summary>
		/// Same flow as ImportButton_Click, with dialog text key 6903 and InstanceHolder025 as the
		/// reader, so both imports end in LoadImportedTable and share its column rules.
		/// </summary>
		private void ImportAltButton_Click(object sender,EventArgs e)
		{
			_is_ini_update = CodeTable.GetInt(3288) != 0;


			try
			{
				StaticHolder032.Invoke
				(openFileDialog, ResourceStrings.GetString
				(6903));

				if ((int)Holder140.Invoke
				(openFileDialog)
				==
				CodeTable.GetInt(3292)
				)
				{
				string fileName = SingletonHolder0022.Invoke
				(openFileDialog);

				DataTable imported =
				InstanceHolder025.Run
				(fileName);

				LoadImportedTable(imported);
				}

			}
			catch (Exception ex)
			{

				DialogResult result = SingletonHolder1172.Run(SingletonHolder1302.Invoke
										(ex), ResourceStrings.GetString(74), (MessageBoxButtons)
									CodeTable.GetInt(3296), (MessageBoxIcon)
									CodeTable.GetInt(3300));
			}

		}

		/// <summary>
		/// Walks a cell collection taken from the grid. For each cell it calls SingletonHolder0962
		/// with the grid's Holder139 value and the cell's InstanceHolder100 value, but only when
		/// StaticHolder72 accepts that same pair. The test is made again for each cell, after any
		/// earlier call. The flag is set only after the loop, so an exception in the loop leaves
		/// _is_ini_update unchanged.
		/// </summary>
		private void DeleteButton_Click(object sender,EventArgs e)
		{

			IEnumerator cellEnumerator =
			Sentinel074.Invoke
			(SingletonHolder0902.Invoke
			(dataGridView));
			try
			{
				while (Sentinel044.Invoke(cellEnumerator))
				{
					DataGridViewCell cell = (DataGridViewCell)Holder065.Invoke(cellEnumerator);

					if (
					StaticHolder72.Invoke
					(Holder139.Invoke
					(dataGridView),
					InstanceHolder100.Invoke
					(cell)
					))
					{

						SingletonHolder0962.Invoke
						(Holder139.Invoke
						(dataGridView),
						InstanceHolder100.Invoke
						(cell)
						);
					}
				}
			}
			finally
			{
				IDisposable disposable = cellEnumerator as IDisposable;
				if (disposable != null)
				{
					Holder116.Invoke(disposable);
				}
			}

			_is_ini_update = CodeTable.GetInt(3304) != 0;
		}

		/// <summary>
		/// Attached to a grid cell event in InitializeComponent; it only sets _is_ini_update from
		/// CodeTable, which OkButton_Click later reads.
		/// </summary>
		private void DataGridView_CellChanged
		(object sender, DataGridViewCellEventArgs e)
		{
			_is_ini_update = CodeTable.GetInt(3308) != 0;
		}

		/// <summary>
		/// Creates a row from _currentTable and adds it to that table's rows with no cells set. It
		/// relies on _currentTable having been set by RefreshGrid or LoadImportedTable, which give
		/// the grid that same table.
		/// </summary>
		private void AddRowButton_Click(object sender,EventArgs e)
		{
			InstanceHolder067.Invoke
			(Sentinel021.Invoke
			(_currentTable),SingletonHolder0772.Invoke
			(_currentTable));

			_is_ini_update = CodeTable.GetInt(3312) != 0;
		}

		private void DataGridView_RowPostPaint
		(
		object sender,
		DataGridViewRowPostPaintEventArgs e
		)
		{
			// A new brush is made on each paint from a value read off the grid, and the finally
			// below disposes it even when drawing throws.
			SolidBrush brush = SingletonHolder148.Run
			(StaticHolder018.Invoke
			(Sentinel050.Invoke
			(dataGridView)));
			try
			{
				Graphics graphics = StaticHolder016.Invoke
				(e);
				// The drawn number is the row value from the event args plus a CodeTable offset,
				// turned into text by StaticHolder49.
				int rowNumber = InstanceHolder139.Invoke
				(e)+
				CodeTable.GetInt(3316);
				string text = StaticHolder49.Run
				(ref rowNumber);
				Font font = SingletonHolder130.Invoke
				(InstanceHolder113.Invoke
				(e));
				// textBrush is the same object as brush, so the single dispose in finally covers
				// both.
				SolidBrush textBrush = brush;
				Rectangle bounds = SingletonHolder0222.Invoke
				(e);
				Point location =
				Holder135.Run
				(ref bounds);
				// The text position is the row bounds' location moved by two CodeTable offsets,
				// one on each axis.
				float x =
				StaticHolder83.Run(ref location)+
				CodeTable.GetInt(3320);
				Rectangle rowBounds = SingletonHolder0222.Invoke
				(e);
				Point rowLocation =
				Holder135.Run
				(ref rowBounds);
				InstanceHolder021.Invoke
				(
				graphics,
				text,
				font,
				textBrush,
				x,
				Holder073.Run
				(ref rowLocation)+
				CodeTable.GetInt(3324)
				);
			}
			finally
			{
				if (
				brush
				!=
				null)
				{
					Holder116.Invoke(brush);
				}
			}
		}

		#endregion

		#region Overriden Protected Methods

		/// <summary>
		/// Disposes components only on the disposing path, then always calls the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (
				components
				!=
				null)
				{
					Holder116.Invoke(components);
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Initialize Components

		/// <summary>
		/// Creates the label, the six buttons, the file dialog and the grid, and sets their
		/// positions, sizes and texts from CodeTable and ResourceStrings. It wires each button and
		/// two grid events to their handlers, builds the grid's cell style with a font from
		/// resource key 1 and CodeTable size, style, unit and charset, and adds all the controls to
		/// the form.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle cellStyle
			= StaticHolder02.Run();
			openFileDialog = StaticHolder137.Run();
			lblHint
			= StaticHolder1272
			.Run();
			btnCancel
			= Factory
			.Run();
			btnOk
			= Factory
			.Run();
			btnImportAlt
			= Factory
			.Run();
			btnImport
			= Factory
			.Run();
			btnAddRow
			= Factory
			.Run();
			btnDeleteRows
			= Factory
			.Run();
			dataGridView = StaticHolder005.Run
			();
			SingletonHolder032.Invoke(dataGridView);
			StaticHolder049.Run
			(this);
			StaticHolder103.Invoke
			(lblHint,
			CodeTable.GetInt(3328)
			!= 0);
			SingletonHolder034.Invoke
			(lblHint,
			StaticHolder069.Run()
			);
			SingletonHolder0262.Invoke
			(lblHint,
			new Point
			(CodeTable.GetInt(3332),
			CodeTable.GetInt(3336)));
			StaticHolder1122.Invoke
			(lblHint,
			ResourceStrings.GetString
			(138));
			Sentinel017.Invoke
			(lblHint,
			new Size
			(CodeTable.GetInt(3340),
			CodeTable.GetInt(3344)));
			SingletonHolder002.Invoke
			(lblHint,
			CodeTable.GetInt(3348));
			StaticHolder15.Invoke
			(lblHint,
			ResourceStrings.GetString
			(6984)
			);
			SingletonHolder097.Invoke
			(btnCancel,
			(AnchorStyles)
			CodeTable.GetInt(3352)
			);
			SingletonHolder0262.Invoke
			(btnCancel,
			new Point
			(CodeTable.GetInt(3356),
			CodeTable.GetInt(3360)));
			StaticHolder1122.Invoke
			(btnCancel,
			ResourceStrings.GetString
			(1282)
			);
			Sentinel017.Invoke
			(btnCancel,
			new Size
			(CodeTable.GetInt(3364),
			CodeTable.GetInt(3368)));
			SingletonHolder002.Invoke
			(btnCancel,
			CodeTable.GetInt(3372)
			);
			StaticHolder15.Invoke
			(btnCancel,
			ResourceStrings.GetString
			(478)
			);
			StaticHolder115.Invoke
			(btnCancel,
			CodeTable.GetInt(3376) != 0);
			StaticHolder028.Invoke
			(btnCancel,
			new EventHandler
			(CancelButton_Click)
			);
			SingletonHolder097.Invoke
			(btnOk,
			(AnchorStyles)
			CodeTable.GetInt(3380)
			);
			SingletonHolder0262.Invoke
			(btnOk,
			new Point
			(CodeTable.GetInt(3384),
			CodeTable.GetInt(3388)));
			StaticHolder1122.Invoke
			(btnOk,
			ResourceStrings.GetString
			(443));
			Sentinel017.Invoke
			(btnOk,
			new Size
			(CodeTable.GetInt(3392),
			CodeTable.GetInt(3396)));
			SingletonHolder002.Invoke
			(btnOk,
			CodeTable.GetInt(3400)
			);
			StaticHolder15.Invoke
			(btnOk,
			ResourceStrings.GetString
			(454)
			);
			StaticHolder115.Invoke
			(btnOk,
			CodeTable.GetInt(3404) != 0);
			StaticHolder028.Invoke
			(btnOk,
			new EventHandler
			(OkButton_Click)
			);
			SingletonHolder0262.Invoke
			(btnImportAlt,
			new Point
			(CodeTable.GetInt(3408),
			CodeTable.GetInt(3412)));
			StaticHolder1122.Invoke
			(btnImportAlt,
			ResourceStrings.GetString
			(7232)
			);
			Sentinel017.Invoke
			(btnImportAlt,
			new Size
			(CodeTable.GetInt(3416),
			CodeTable.GetInt(3420)));
			SingletonHolder002.Invoke
			(btnImportAlt,
			CodeTable.GetInt(3424)
			);
			StaticHolder15.Invoke
			(btnImportAlt,
			ResourceStrings.GetString
			(7257)
			);
			StaticHolder115.Invoke
			(btnImportAlt,
			CodeTable.GetInt(3428) != 0);
			StaticHolder028.Invoke
			(btnImportAlt,
			new EventHandler
			(ImportAltButton_Click)
			);
			SingletonHolder0262.Invoke
			(btnImport,
			new Point
			(CodeTable.GetInt(3432),
			CodeTable.GetInt(3436)));
			StaticHolder1122.Invoke
			(btnImport,
			ResourceStrings.GetString
			(7300)
			);
			Sentinel017.Invoke
			(btnImport,
			new Size
			(CodeTable.GetInt(3440),
			CodeTable.GetInt(3444)));
			SingletonHolder002.Invoke
			(btnImport,
			CodeTable.GetInt(3448)
			);
			StaticHolder15.Invoke
			(btnImport,
			ResourceStrings.GetString
			(7329)
			);
			StaticHolder115.Invoke
			(btnImport,
			CodeTable.GetInt(3452) != 0);
			StaticHolder028.Invoke
			(btnImport,
			new EventHandler
			(ImportButton_Click)
			);
			SingletonHolder0262.Invoke
			(btnAddRow,
			new Point
			(CodeTable.GetInt(3456),
			CodeTable.GetInt(3460)));
			StaticHolder1122.Invoke
			(btnAddRow,
			ResourceStrings.GetString
			(7374)
			);
			Sentinel017.Invoke
			(btnAddRow,
			new Size
			(CodeTable.GetInt(3464),
			CodeTable.GetInt(3468)));
			SingletonHolder002.Invoke
			(btnAddRow,
			CodeTable.GetInt(3472)
			);
			StaticHolder15.Invoke
			(btnAddRow,
			ResourceStrings.GetString
			(7393)
			);
			StaticHolder115.Invoke
			(btnAddRow,
			CodeTable.GetInt(3476) != 0);
			StaticHolder028.Invoke
			(btnAddRow,
			new EventHandler
			(AddRowButton_Click)
			);
			SingletonHolder0262.Invoke
			(btnDeleteRows,
			new Point
			(CodeTable.GetInt(3480),
			CodeTable.GetInt(3484)));
			StaticHolder1122.Invoke
			(btnDeleteRows,
			ResourceStrings.GetString
			(7408)
			);
			Sentinel017.Invoke
			(btnDeleteRows,
			new Size
			(CodeTable.GetInt(3488),
			CodeTable.GetInt(3492)));
			SingletonHolder002.Invoke
			(btnDeleteRows,
			CodeTable.GetInt(3496)
			);
			StaticHolder15.Invoke
			(btnDeleteRows,
			ResourceStrings.GetString
			(7435)
			);
			StaticHolder115.Invoke
			(btnDeleteRows,
			CodeTable.GetInt(3500) != 0);
			StaticHolder028.Invoke
			(btnDeleteRows,
			new EventHandler
			(DeleteButton_Click)
			);
			Sentinel139.Invoke
			(dataGridView, CodeTable.GetInt(3504) != 0)
			;
			SingletonHolder018.Invoke
			(dataGridView, CodeTable.GetInt(3508) != 0)
			;
			GridOptionSetter.Invoke
			(dataGridView, CodeTable.GetInt(3512) != 0)
			;
			InstanceHolder126.Invoke
			(dataGridView,
			CodeTable.GetInt(3516) != 0)
			;
			StaticHolder61.Invoke
			(dataGridView,
			(DataGridViewAutoSizeColumnsMode)CodeTable.GetInt(3520)
			);
			InstanceHolder146.Invoke
			(dataGridView, Sentinel064.Run()
			);
			StaticHolder116.Invoke
			(dataGridView,
			(DataGridViewColumnHeadersHeightSizeMode)CodeTable.GetInt(3524)
			);
			InstanceHolder120.Invoke
			(dataGridView,
			Scheduler
			.Run()
			);
			SingletonHolder0262.Invoke
			(dataGridView,
			new Point
			(CodeTable.GetInt(3528),
			CodeTable.GetInt(3532)));
			StaticHolder1122.Invoke
			(dataGridView,
			ResourceStrings.GetString
			(7462)
			);
			StaticHolder32.Invoke
			(cellStyle,
			(DataGridViewContentAlignment)CodeTable.GetInt(3536)
			);
			StaticHolder08.Invoke
			(cellStyle, Sentinel003.Run()
			);
			Sentinel123.Invoke
			(cellStyle,
			SingletonHolder093.Run(
			ResourceStrings.GetString
			(1),CodeTable.GetFloat
			(3540),(FontStyle)
			CodeTable.GetInt(3544),(GraphicsUnit)
			CodeTable.GetInt(3548),(byte)
			CodeTable.GetInt(3552))
			);

			StaticHolder011.Invoke
			(cellStyle,
			SingletonHolder058.Run()
			);
			StaticHolder1302.Invoke
			(cellStyle,
			new Padding
			(CodeTable.GetInt(3556),
			CodeTable.GetInt(3560),
			CodeTable.GetInt(3564),
			CodeTable.GetInt(3568)));
			StaticHolder43.Invoke
			(cellStyle,
			SingletonHolder0762.Run()
			);
			StaticHolder04.Invoke
			(cellStyle,
			InstanceHolder015.Run()
			);
			Holder114.Invoke(cellStyle,
			(DataGridViewTriState)CodeTable.GetInt(3572)
			);
			StaticHolder50.Invoke
			(dataGridView, cellStyle);
			InstanceHolder055.Invoke
			(dataGridView,
			CodeTable.GetInt(3576)
			);
			Holder074.Invoke
			(dataGridView,
			(DataGridViewRowHeadersWidthSizeMode)CodeTable.GetInt(3580)
			);
			Sentinel118.Invoke
			(InstanceHolder121.Invoke
			(dataGridView),
			CodeTable.GetInt(3584)
			);
			// Rows take their font from the template: DataGridView_RowPostPaint draws the row
			// numbers in it.
			Sentinel123.Invoke
			(InstanceHolder121.Invoke
			(dataGridView).DefaultCellStyle,
			SingletonHolder130.Invoke(cellStyle)
			);
			Sentinel017.Invoke
			(dataGridView,
			new Size
			(CodeTable.GetInt(3588),
			CodeTable.GetInt(3592)));
			SingletonHolder002.Invoke
			(dataGridView,
			CodeTable.GetInt(3596)
			);
			Holder111.Invoke
			(dataGridView,
			new DataGridViewCellEventHandler(DataGridView_CellChanged)
			);
			SingletonHolder0492.Invoke
			(dataGridView,
			new DataGridViewRowPostPaintEventHandler
			(DataGridView_RowPostPaint)
			);
			Holder003.Run(this,
			new SizeF(CodeTable.GetFloat(3600),
			CodeTable.GetFloat(3604))
			);
			AutoScaleModeSetter.Run(this,
			(AutoScaleMode)CodeTable.GetInt(3608)
			);
			SingletonHolder1192.Run(this,
			new Size
			(CodeTable.GetInt(3612),
			CodeTable.GetInt(3616))
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			lblHint
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			btnCancel
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			btnOk
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			btnImportAlt
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			btnImport
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			btnAddRow
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			btnDeleteRows
			);
			StaticHolder45.Invoke
			(SingletonHolder083.Run(this),
			dataGridView
			);
			StaticHolder1122.Run
			(this,
			ResourceStrings.GetString
			(7477)
			);
			StaticHolder15.Invoke
			(this,
			ResourceStrings.GetString
			(3288)
			);
			Holder081.Invoke
			(dataGridView);
			StaticHolder77.Run
			(this,
			CodeTable.GetInt(3620) != 0);
			Sentinel080.Run
			(this);
		}

		#endregion
	}
}
