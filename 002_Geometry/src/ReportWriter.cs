/*
 * Writes a report as a set of text files inside one directory, each built from one list or group
 * of fields of a ReportWriter instance. Export calls the six writer methods in a fixed order, and
 * each can also be called on its own because each one ensures the directory, opens its own file,
 * writes a header line and then one formatted line per item, and closes the writer. File names,
 * headers and line formats come from ResourceStrings, and array sizes, indices and switches come
 * from ConstantTable. The only state shared between the methods is the public fields, most notably
 * the Columns count, which also picks the layout used by WriteEntries and WriteSegments.
 */
namespace Geometry {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml.Schema;
	
	public class ReportWriter {
		/// <summary>
		/// MinX through Scale, then Revision and Flags, are written only by WriteSettings, one
		/// labelled value per line, in this declaration order.
		/// </summary>
		public double MinX;
		public double MinY;
		public double MaxX;
		public double MaxY;
		public double Step;
		public double Tolerance;
		public double Scale;
		/// <summary>
		/// Read only by WriteSegments, at the same positions as Segments, so it needs at least as
		/// many items as the loop there reaches.
		/// </summary>
		public List<Marker> Markers;
		public List<CalcResult> Segments;
		public List<List<Cell>> Groups;
		public List<Cell> Rows;
		/// <summary>
		/// Besides feeding its own file, its count decides whether WriteEntries and WriteSegments
		/// use their detailed layout.
		/// </summary>
		public List<Cell> Columns;
		public List<Point2D> Entries;
		public int Revision;
		public int Flags;
		/// <summary>
		/// Every list starts out empty, so each writer can run on a fresh instance and emit just
		/// its header line, while the numeric fields stay at zero.
		/// </summary>
		public ReportWriter() {
			Markers = new List<Marker>();
			Segments = new List<CalcResult>();
			Groups = new List<List<Cell>>();
			Rows = new List<Cell>();
			Columns = new List<Cell>();
			Entries = new List<Point2D>();
		}
		/// <summary>
		/// Each call opens and closes its own file, so the order here only decides which file is
		/// written first, and an exception in one step skips all the later files.
		/// </summary>
		public void Export(string path) {
			WriteRows(path);
			WriteGroups(path);
			WriteSettings(path);
			WriteSegments(path);
			WriteEntries(path);
			WriteColumns(path);
		}
		public void WriteSettings(string path) {
			// When PathGuard.Execute returns false, DirectoryFactory.Execute is called for the
			// same path before the file is opened inside it.
			if (!PathGuard.Execute(path)) {
				DirectoryInfo created = DirectoryFactory.Execute(path);
			}
			string fileName = PathCombiner.Execute(path, ResourceStrings.GetString(1370));
			TextWriter writer = FileWriterFactory.Execute(fileName);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1395), MinX);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1412), MinY);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1427), MaxX);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1442), MaxY);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1457), Step);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1484), Tolerance);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1497), Scale);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1530), Revision);
			FormattedWriter.Invoke(writer, ResourceStrings.GetString(1559), Flags);
			// The file is closed only on this normal path, after the last line is written.
			WriterCloser.Invoke(writer);
		}
		public void WriteEntries(string path) {
			if (!PathGuard.Execute(path)) {
				DirectoryInfo created = DirectoryFactory.Execute(path);
			}
			string fileName = PathCombiner.Execute(path, ResourceStrings.GetString(1592));
			TextWriter writer = FileWriterFactory.Execute(fileName);
			// The layout switch starts from one ConstantTable value, and a second value replaces
			// it when Columns is empty, so the choice depends on Columns rather than on Entries.
			bool detailed = (byte)ConstantTable.GetValue(816) != 0;
			if (ListCounter.Invoke(Columns) == 0) {
				detailed = (byte)ConstantTable.GetValue(820) != 0;
			}
			// Both branches run the same loop with the same line format, and only the header line
			// written before it differs.
			if (detailed) {
				LineWriter.Invoke(writer, ResourceStrings.GetString(1619));
				List<Point2D>.Enumerator entries = TagEnumeratorFactory.Invoke(Entries);
				try {
					// List<T>.Enumerator is a struct, so it is passed by ref here to keep each
					// MoveNext advance on the same copy that Current reads.
					while (TagEnumeratorMoveNext.Execute(ref entries)) {
						Point2D entry = TagEnumeratorCurrent.Execute(ref entries);
						AttributeWriter.Invoke(writer, ResourceStrings.GetString(1632), TagNameAccessor.Invoke(entry), TagValueAccessor.Invoke(entry));
					}
				} finally {
					// The finally block disposes the enumerator even if writing a line throws.
					entries.Dispose();
				}
			} else {
				LineWriter.Invoke(writer, ResourceStrings.GetString(1649));
				List<Point2D>.Enumerator entries = TagEnumeratorFactory.Invoke(Entries);
				try {
					while (TagEnumeratorMoveNext.Execute(ref entries)) {
						Point2D entry = TagEnumeratorCurrent.Execute(ref entries);
						AttributeWriter.Invoke(writer, ResourceStrings.GetString(1632), TagNameAccessor.Invoke(entry), TagValueAccessor.Invoke(entry));
					}
				} finally {
					entries.Dispose();
				}
			}
			WriterCloser.Invoke(writer);
		}
		public void WriteColumns(string path) {
			if (!PathGuard.Execute(path)) {
				DirectoryInfo created = DirectoryFactory.Execute(path);
			}
			string fileName = PathCombiner.Execute(path, ResourceStrings.GetString(1666));
			TextWriter writer = FileWriterFactory.Execute(fileName);
			LineWriter.Invoke(writer, ResourceStrings.GetString(1707));
			List<Cell>.Enumerator cells = CellEnumeratorFactory.Invoke(Columns);
			try {
				while (CellEnumeratorMoveNext.Execute(ref cells)) {
					Cell cell = CellEnumeratorCurrent.Execute(ref cells);
					TextWriter target = writer;
					string format = ResourceStrings.GetString(1184);
					// The array length and every slot index come from ConstantTable, so the length
					// must cover each index used below, and the slot order must match the
					// placeholders in the format string.
					object[] args = new object[ConstantTable.GetValue(824)];
					args[ConstantTable.GetValue(828)] = CellIdFormatter.Invoke(cell);
					args[ConstantTable.GetValue(832)] = IntFormatter.Invoke(NullableValueAccessor.Invoke(cell));
					args[ConstantTable.GetValue(836)] = BoolFormatter.Invoke(cell);
					args[ConstantTable.GetValue(840)] = DoubleFormatter.Invoke(cell);
					FormatWriter.Invoke(target, format, args);
				}
			} finally {
				cells.Dispose();
			}
			WriterCloser.Invoke(writer);
		}
		public void WriteRows(string path) {
			if (!PathGuard.Execute(path)) {
				DirectoryInfo created = DirectoryFactory.Execute(path);
			}
			string fileName = PathCombiner.Execute(path, ResourceStrings.GetString(1768));
			TextWriter writer = FileWriterFactory.Execute(fileName);
			LineWriter.Invoke(writer, ResourceStrings.GetString(1807));
			List<Cell>.Enumerator cells = CellEnumeratorFactory.Invoke(Rows);
			try {
				while (CellEnumeratorMoveNext.Execute(ref cells)) {
					Cell cell = CellEnumeratorCurrent.Execute(ref cells);
					TextWriter target = writer;
					string format = ResourceStrings.GetString(1896);
					object[] args = new object[ConstantTable.GetValue(844)];
					// Unlike columns, a row line has no CellIdFormatter field and instead carries
					// the value and flag fields, so one cell gives five arguments here against
					// four in WriteColumns.
					args[ConstantTable.GetValue(848)] = IntFormatter.Invoke(NullableValueAccessor.Invoke(cell));
					args[ConstantTable.GetValue(852)] = CellValueFormatter.Invoke(NullableValueAccessor.Invoke(cell));
					args[ConstantTable.GetValue(856)] = CellFlagFormatter.Invoke(cell);
					args[ConstantTable.GetValue(860)] = BoolFormatter.Invoke(cell);
					args[ConstantTable.GetValue(864)] = DoubleFormatter.Invoke(cell);
					FormatWriter.Invoke(target, format, args);
				}
			} finally {
				cells.Dispose();
			}
			WriterCloser.Invoke(writer);
		}
		public void WriteGroups(string path) {
			if (!PathGuard.Execute(path)) {
				DirectoryInfo created = DirectoryFactory.Execute(path);
			}
			string fileName = PathCombiner.Execute(path, ResourceStrings.GetString(1943));
			TextWriter writer = FileWriterFactory.Execute(fileName);
			LineWriter.Invoke(writer, ResourceStrings.GetString(1982));
			List<List<Cell>>.Enumerator groups = GroupEnumeratorFactory.Invoke(Groups);
			try {
				while (GroupEnumeratorMoveNext.Execute(ref groups)) {
					List<Cell> group = GroupEnumeratorCurrent.Execute(ref groups);
					// Groups are flattened into one file: the cells of every inner list are
					// written one after another, with no separator line between groups.
					List<Cell>.Enumerator cells = CellEnumeratorFactory.Invoke(group);
					try {
						while (CellEnumeratorMoveNext.Execute(ref cells)) {
							Cell cell = CellEnumeratorCurrent.Execute(ref cells);
							TextWriter target = writer;
							string format = ResourceStrings.GetString(2087);
							object[] args = new object[ConstantTable.GetValue(868)];
							// Each group line carries all six fields, which is the union of the
							// fields in the row and column formats.
							args[ConstantTable.GetValue(872)] = CellIdFormatter.Invoke(cell);
							args[ConstantTable.GetValue(876)] = IntFormatter.Invoke(NullableValueAccessor.Invoke(cell));
							args[ConstantTable.GetValue(880)] = CellValueFormatter.Invoke(NullableValueAccessor.Invoke(cell));
							args[ConstantTable.GetValue(884)] = CellFlagFormatter.Invoke(cell);
							args[ConstantTable.GetValue(888)] = BoolFormatter.Invoke(cell);
							args[ConstantTable.GetValue(892)] = DoubleFormatter.Invoke(cell);
							FormatWriter.Invoke(target, format, args);
						}
					} finally {
						cells.Dispose();
					}
				}
			} finally {
				groups.Dispose();
			}
			WriterCloser.Invoke(writer);
		}
		public void WriteSegments(string path) {
			if (!PathGuard.Execute(path)) {
				DirectoryInfo created = DirectoryFactory.Execute(path);
			}
			string fileName = PathCombiner.Execute(path, ResourceStrings.GetString(2144));
			TextWriter writer = FileWriterFactory.Execute(fileName);
			// The switch is chosen the same way as in WriteEntries, from two ConstantTable values
			// with the Columns count deciding between them.
			bool detailed = (byte)ConstantTable.GetValue(896) != 0;
			if (ListCounter.Invoke(Columns) == 0) {
				detailed = (byte)ConstantTable.GetValue(900) != 0;
			}
			// The loop bound comes from Segments only, so Markers is read at the same positions
			// and must be at least this long.
			int count = SegmentCounter.Invoke(Segments);
			int i;
			int j;
			if (detailed) {
				LineWriter.Invoke(writer, ResourceStrings.GetString(2177));
				// The start and step come from ConstantTable, so depending on their values not
				// every index below count may be written.
				for (i = ConstantTable.GetValue(904); i < count; i += ConstantTable.GetValue(940)) {
					TextWriter target = writer;
					string format = ResourceStrings.GetString(2274);
					object[] args = new object[ConstantTable.GetValue(908)];
					// The detailed layout takes the marker's Id and Value, while the other layout
					// takes Id, FirstValue and SecondValue.
					args[ConstantTable.GetValue(912)] = MarkerIndexer.Invoke(Markers, i).Id;
					args[ConstantTable.GetValue(916)] = MarkerIndexer.Invoke(Markers, i).Value;
					// Every field of a line is read from the segment at this same index, through
					// its Cell, Count and Data members.
					args[ConstantTable.GetValue(920)] = BoolFormatter.Invoke(SegmentIndexer.Invoke(Segments, i).Cell);
					args[ConstantTable.GetValue(924)] = IntFormatter.Invoke(NullableValueAccessor.Invoke(SegmentIndexer.Invoke(Segments, i).Cell));
					args[ConstantTable.GetValue(928)] = DoubleFormatter.Invoke(SegmentIndexer.Invoke(Segments, i).Cell);
					args[ConstantTable.GetValue(932)] = SegmentIndexer.Invoke(Segments, i).Count;
					args[ConstantTable.GetValue(936)] = ObjectFormatter.Invoke(SegmentIndexer.Invoke(Segments, i).Data);
					FormatWriter.Invoke(target, format, args);
				}
			} else {
				LineWriter.Invoke(writer, ResourceStrings.GetString(2339));
				for (j = ConstantTable.GetValue(944); j < count; j += ConstantTable.GetValue(984)) {
					TextWriter target = writer;
					string format = ResourceStrings.GetString(2452);
					object[] args = new object[ConstantTable.GetValue(948)];
					args[ConstantTable.GetValue(952)] = MarkerIndexer.Invoke(Markers, j).Id;
					args[ConstantTable.GetValue(956)] = MarkerIndexer.Invoke(Markers, j).FirstValue;
					args[ConstantTable.GetValue(960)] = MarkerIndexer.Invoke(Markers, j).SecondValue;
					args[ConstantTable.GetValue(964)] = BoolFormatter.Invoke(SegmentIndexer.Invoke(Segments, j).Cell);
					// This layout formats the cell's value with NumberFormatter, whereas the
					// detailed layout uses IntFormatter.
					args[ConstantTable.GetValue(968)] = NumberFormatter.Invoke(NullableValueAccessor.Invoke(SegmentIndexer.Invoke(Segments, j).Cell));
					args[ConstantTable.GetValue(972)] = DoubleFormatter.Invoke(SegmentIndexer.Invoke(Segments, j).Cell);
					args[ConstantTable.GetValue(976)] = SegmentIndexer.Invoke(Segments, j).Count;
					args[ConstantTable.GetValue(980)] = ObjectFormatter.Invoke(SegmentIndexer.Invoke(Segments, j).Data);
					FormatWriter.Invoke(target, format, args);
				}
			}
			// The file is closed after whichever layout ran, once its last segment line is
			// written.
			WriterCloser.Invoke(writer);
		}
	}
}
