/*
 * Saves and restores the form's project state in a data folder under DataRoot, and builds an
 * import object from the current views. SaveList and ReadLines share one file name, and SaveTable
 * and ReadTable share another, so each read mirrors a write. LoadProject reads both files, walks a
 * running index through the line list to set the project info, material profile and chart settings
 * in a fixed order, and rebuilds the export entries from the table. The file helpers swallow
 * exceptions, so a failed save is silent and a failed read yields null.
 */
namespace Holders {
	using DalbeTec;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;

	public partial class MainForm2 : System.Windows.Forms.Form {
		/// <summary>
		/// Lines are consumed positionally: index starts at one resolved offset and grows by
		/// another after each read, so adding, removing or reordering a step here shifts every
		/// later field and must match the order SaveList was given.
		/// </summary>
		private void LoadProject()
        {
			// The table is read before the lines, so it may be null when the folder is missing
			// even though the method goes on to use it further down.
			DataTable table = ReadTable();
			List<string> lines = ReadLines();
			// ReadLines gives null when the data folder is missing or the read fails; the settings
			// then stay as they are.
			if (lines == null) {
				return;
			}
			int index = CodeTable.Resolve(8692);
			// The value is read before the name, but ProjectInfo2 takes the name first, so the two
			// reads are passed in swapped order.
			string infoValue = Holder132.Invoke(lines, index);
			index += CodeTable.Resolve(8696);
			string infoName = Holder132.Invoke(lines, index);
			index += CodeTable.Resolve(8700);
			exportSettings.CurrentEntry = new ProjectInfo2(infoName, infoValue);
			MaterialProfile profile = blockLibrary.CurrentValue;
			CallHolder1.Invoke(profile, Holder132.Invoke(lines, index));
			index += CodeTable.Resolve(8704);
			// CurrentValue is fetched again before each setter, so every call works on whatever
			// the library returns at that moment rather than on one cached profile.
			profile = blockLibrary.CurrentValue;
			SingletonHolder0602.Invoke(profile, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8708);
			profile = blockLibrary.CurrentValue;
			SingletonHolder0182.Invoke(profile, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8712);
			profile = blockLibrary.CurrentValue;
			StaticHolder53.Invoke(profile, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8716);
			ShapeOption settings = chartView.Settings;
			InstanceHolder039.Invoke(settings, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8720);
			settings = chartView.Settings;
			SingletonHolder133.Invoke(settings, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8724);
			settings = chartView.Settings;
			Holder083.Invoke(settings, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8728);
			settings = chartView.Settings;
			Holder001.Invoke(settings, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8732);
			settings = chartView.Settings;
			SingletonHolder092.Invoke(settings, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8736);
			settings = chartView.Settings;
			Sentinel070.Invoke(settings, Holder141.Call(Holder132.Invoke(lines, index)));
			index += CodeTable.Resolve(8740);
			settings = chartView.Settings;
			settings.ShowGrid = StaticHolder040.Call(Holder132.Invoke(lines, index));
			index += CodeTable.Resolve(8744);
			settings = chartView.Settings;
			settings.ShowLegend = StaticHolder040.Call(Holder132.Invoke(lines, index));
			index += CodeTable.Resolve(8748);
			settings = chartView.Settings;
			settings.ShowTitle = StaticHolder040.Call(Holder132.Invoke(lines, index));
			// Export entries are only replaced from the table when the converted list is non-null
			// and its count exceeds the resolved threshold.
			StaticHolder131.Invoke(exportDialog.Entries);
			List<ColumnEntry> entries = exportDialog.ConvertRowsToEntries(table);
			if (entries != null) {
				if (SingletonHolder001.Invoke(entries) > CodeTable.Resolve(8756)) {
					SingletonHolder0832.Invoke(exportDialog.Entries, InstanceHolder108.Invoke(entries));
				}
			}
			// The same value that BuildImport copies into Info2 decides which of the two resolved
			// orientation flags is applied.
			if (Loader.Call(Sentinel052.Invoke(exportSettings.CurrentEntry), ResourceStrings.Get(6747))) {
				SetOrientation(CodeTable.Resolve(8760) != 0);
				return;
			}
			SetOrientation(CodeTable.Resolve(8764) != 0);
		}
		/// <summary>
		/// The folder is ensured to exist before writing, and any exception is discarded, so the
		/// caller gets no signal that the save failed.
		/// </summary>
		private void SaveList(List<string> lines) {
			try {
				string folder = Holder091.Call(DataRoot, ResourceStrings.Get(15990));
				if (!StaticHolder11.Call(folder)) {
					SingletonHolder140.Call(folder);
				}
				string path = Holder091.Call(DataRoot, ResourceStrings.Get(16013));
				SingletonHolder0782.Call(Holder042.Invoke(lines), path);
			} catch {
			}
		}
		private void SaveTable(DataTable table) {
			try {
				string folder = Holder091.Call(DataRoot, ResourceStrings.Get(15990));
				if (!StaticHolder11.Call(folder)) {
					SingletonHolder140.Call(folder);
				}
				string path = Holder091.Call(DataRoot, ResourceStrings.Get(16056));
				InstanceHolder071.Call(table, path);
			} catch {
			}
		}
		/// <summary>
		/// When the folder exists but the file yields null or too few lines, a result list is still
		/// returned with nothing added, and LoadProject then reads from it by index.
		/// </summary>
		private List<string> ReadLines() {
			try {
				string folder = Holder091.Call(DataRoot, ResourceStrings.Get(15990));
				if (!StaticHolder11.Call(folder)) {
					return null;
				}
				string path = Holder091.Call(DataRoot, ResourceStrings.Get(16013));
				string[] fileLines = SingletonHolder110.Call(path);
				List<string> result = SingletonHolder1072.Call();
				if (fileLines != null && fileLines.Length > CodeTable.Resolve(8768)) {
					SingletonHolder0632.Invoke(result, fileLines);
				}
				return result;
			} catch {
				return null;
			}
		}
		private DataTable ReadTable() {
			try {
				string folder = Holder091.Call(DataRoot, ResourceStrings.Get(15990));
				if (!StaticHolder11.Call(folder)) {
					return null;
				}
				string path = Holder091.Call(DataRoot, ResourceStrings.Get(16056));
				return InstanceHolder025.Call(path);
			} catch {
				return null;
			}
		}
		/// <summary>
		/// The base handler runs first. If ConfirmClose returns false, Cancel is set from a
		/// resolved flag and the view and file cleanup below is skipped. Exceptions are swallowed
		/// so that a cleanup error cannot block closing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			try {
				if (!ConfirmClose()) {
					e.Cancel = CodeTable.Resolve(8772) != 0;
					return;
				}
				Holder105.Invoke(CadView);
				Holder105.Invoke(CadView2);
				if (Holder129.Call(lastFilePath, "")) {
					if (StaticHolder11.Call(lastFilePath)) {
						Holder095.Call(lastFilePath, CodeTable.Resolve(8776) != 0);
					}
				}
			} catch {
			}
		}
		/// <summary>
		/// Returns null when any step throws, so callers must check for null before using the host.
		/// </summary>
		private CadHost BuildImport() {
			CadHost host;
			try {
				host = new CadHost();
				MCShapesInput input = Sentinel105.Invoke(CadView2);
				host.UnitSystemName = SingletonHolder078.Invoke((UnitSystemWidthGarranix)CodeTable.Resolve(8780));
				host.Bars = InstanceHolder014.Call();
				CallHolder2.Invoke(host.Bars);
				foreach (CadBarInput bar in input.bars) {
					Sentinel117.Invoke(host.Bars, ShapeConverter.ConvertBar(bar));
				}
				host.Shapes = InstanceHolder133.Call();
				Parser.Invoke(host.Shapes);
				foreach (CadShapeInput shape in input.shapes) {
					Holder104.Invoke(host.Shapes, ShapeConverter.ConvertShape(shape));
				}
				host.Width1 = StaticHolder88.Invoke(chartView.Settings);
				host.Width2 = InstanceHolder095.Invoke(chartView.Settings);
				host.Width3 = StaticHolder033.Invoke(chartView.Settings);
				host.Width4 = SingletonHolder0042.Invoke(chartView.Settings);
				host.Width5 = InstanceHolder004.Invoke(chartView.Settings);
				host.Width6 = SingletonHolder0712.Invoke(chartView.Settings);
				host.Profile1 = Holder102.Invoke(blockLibrary.CurrentValue);
				host.Profile2 = SingletonHolder056.Invoke(blockLibrary.CurrentValue);
				host.Profile3 = StaticHolder12.Invoke(blockLibrary.CurrentValue);
				host.Profile4 = SingletonHolder056.Invoke(blockLibrary.CurrentValue);
				host.Profile5 = StaticHolder12.Invoke(blockLibrary.CurrentValue);
				host.Profile6 = StaticHolder35.Invoke(blockLibrary.CurrentValue);
				host.Info1 = StaticHolder111.Invoke(exportSettings.CurrentEntry);
				host.Info2 = Sentinel052.Invoke(exportSettings.CurrentEntry);
				StaticHolder131.Invoke(host.Columns);
				foreach (ColumnEntry entry in exportDialog.Entries) {
					// Each entry is rebuilt from its four fields into a new ColumnEntry, so the
					// host's list holds its own objects rather than the dialog's.
					CallHolder4.Invoke(host.Columns, new ColumnEntry(entry.Position, entry.Width, entry.StartWidth, entry.EndWidth));
				}
			} catch {
				host = null;
			}
			return host;
		}
		public UnitSystemWidthGarranix UnitSystem {
			get { return unitSystem; }
			set { unitSystem = value; }
		}
		/// <summary>
		/// The previous value is ignored. Only current is stored, the same as with the UnitSystem
		/// setter.
		/// </summary>
		private void SetUnitSystem(UnitSystemWidthGarranix previous, UnitSystemWidthGarranix current) {
			unitSystem = current;
		}
		public bool HasChanges {
			get { return hasPendingChanges; }
			// Setting true also sets hasUnsavedChanges and may prompt when the tab check matches.
			// Setting false changes only hasPendingChanges.
			set {
				hasPendingChanges = value;
				if (hasPendingChanges) {
					hasUnsavedChanges = CodeTable.Resolve(8792) != 0;
					if (StaticHolder36.Invoke(viewTabs) == CodeTable.Resolve(8796)) {
						PromptSaveChanges();
					}
				}
			}
		}
		/// <summary>
		/// All four file helpers combine this root with fixed resource names to build their folder
		/// and file paths.
		/// </summary>
		public string DataRoot {
			get { return dataRootPath; }
			set { dataRootPath = value; }
		}
	}
}
