/*
 * Handles the main form's menu and button events. Several handlers share one pattern: they ask for
 * a target path through saveDialog with a common filter, show a wait cursor while an export
 * routine writes the file, then report success or the caught exception's message in a message box.
 * Other handlers open dialogs held in fields, launch processes for files relative to the
 * application base directory, or show graph coordinates under the mouse in a status label. A
 * background worker pair loads pages: the work handler creates ActiveSession and fills
 * loadedPages, and the completion handler closes busyIndicator.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Holders
{
	public partial class MainForm2 : Form
	{
		/// <summary>
		/// Cancelling the save dialog does nothing. Exceptions from either export routine are
		/// caught here, and the catch restores the cursor itself, because the reset after the
		/// export is reached only on success.
		/// </summary>
		private void ExportDocument(object sender, EventArgs e)
		{
			try
			{
				saveDialog.Filter = ResourceStrings.Get(6812);
				if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string text = this.saveDialog.FileName;
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					// The == comparison is an exact ordinal string match, so any other Orientation
					// value, including one that differs only in case, goes to ExportDetail.
					if (this.Options.Orientation == ResourceStrings.Get(6747))
					{
						this.ExportSummary(text);
					}
					else
					{
						this.ExportDetail(text);
					}
					this.Cursor = System.Windows.Forms.Cursors.Default;
					System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(15918), ResourceStrings.Get(15967), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Follows the same flow as ExportDocument, but every chosen path is written through
		/// ExportWorkbook with no orientation check.
		/// </summary>
		private void SaveAsReport(object sender, EventArgs e)
		{
			try
			{
				saveDialog.Filter = ResourceStrings.Get(6812);
				if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string text = this.saveDialog.FileName;
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					this.ExportWorkbook(text);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(15918), ResourceStrings.Get(15967), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Follows the same flow again, with ExportToExcel as the writer.
		/// </summary>
		private void SaveAsBackup(object sender, EventArgs e)
		{
			try
			{
				saveDialog.Filter = ResourceStrings.Get(6812);
				if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string text = this.saveDialog.FileName;
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					this.ExportToExcel(text);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(15918), ResourceStrings.Get(15967), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// This handler and the five after it open an existing field instance modally and ignore
		/// the dialog result.
		/// </summary>
		private void ShowOptionsDialog(object sender, EventArgs e)
		{
			this.exportSettings.ShowDialog();
		}

		private void ShowPrintDialog(object sender, EventArgs e)
		{
			this.chartView.ShowDialog();
		}

		private void ShowPreviewDialog(object sender, EventArgs e)
		{
			this.blockLibrary.ShowDialog();
		}

		private void ShowExportDialog(object sender, EventArgs e)
		{
			this.exportDialog.ShowDialog();
		}

		private void ShowAboutDialog(object sender, EventArgs e)
		{
			this.aboutDialog.ShowDialog();
		}

		private void ShowHelpDialog(object sender, EventArgs e)
		{
			this.helpDialog.ShowDialog();
		}

		/// <summary>
		/// Runs as a BackgroundWorker DoWork handler. pagesLoaded is set only when LoadPages
		/// returns non-null, so a null result leaves the flag unchanged. Callers should test the
		/// flag rather than assume pages exist.
		/// </summary>
		private void LoadPagesInBackground(object sender, DoWorkEventArgs e)
		{
			try
			{
				this.ActiveSession = new CadDocumentProvider(this.cadHost);
				this.loadedPages = this.ActiveSession.LoadPages();
				if (this.loadedPages != null)
				{
					this.pagesLoaded = true;
				}
			}
			catch (Exception ex)
			{
				// The exception is handled here rather than rethrown, so it never reaches the
				// completion handler. ResetAll runs after the message is dismissed.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				this.ResetAll();
			}
		}

		/// <summary>
		/// Reads neither e.Error nor e.Result, because the load outcome travels through pagesLoaded
		/// and loadedPages. The null and Visible checks make a completion a no-op when the
		/// indicator was never created or is already hidden.
		/// </summary>
		private void OnLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.busyIndicator != null)
			{
				if (this.busyIndicator.Visible)
				{
					this.busyIndicator.Close();
				}
			}
		}

		/// <summary>
		/// Writes the selected shapes of CadView to the chosen file. Here the wait cursor is reset
		/// only after the success box is dismissed.
		/// </summary>
		private void InsertIntoCanvas(object sender, EventArgs e)
		{
			try
			{
				saveDialog.Filter = ResourceStrings.Get(6812);
				if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string text = this.saveDialog.FileName;
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					this.CadView.ExportSelectedShapes(text);
					System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(15918), ResourceStrings.Get(15967), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Draws a one-based row number in each row header. For RowIndex 0 it draws "1" at 10
		/// pixels right of and 4 pixels below the row's top-left corner, in the row's inherited
		/// font.
		/// </summary>
		private void PaintRowHeader(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// A new brush is made on every row paint from the header fore colour, and the finally
			// block disposes it even if drawing throws.
			System.Drawing.SolidBrush headerBrush = new System.Drawing.SolidBrush(this.PageGrid.RowHeadersDefaultCellStyle.ForeColor);
			try
			{
				System.Drawing.Graphics graphics = e.Graphics;
				int num = e.RowIndex + 1;
				string s = num.ToString();
				System.Drawing.Font font = e.InheritedRowStyle.Font;
				System.Drawing.SolidBrush brush = headerBrush;
				System.Drawing.Rectangle bounds = e.RowBounds;
				System.Drawing.Point location = bounds.Location;
				float x = location.X + 10;
				bounds = e.RowBounds;
				System.Drawing.Point location2 = bounds.Location;
				graphics.DrawString(s, font, brush, x, location2.Y + 4);
			}
			finally
			{
				if (headerBrush != null)
				{
					headerBrush.Dispose();
				}
			}
		}

		/// <summary>
		/// Finds the pane under the mouse, then ReverseTransform turns the pixel point into X and Y
		/// axis values. Both values are formatted with the same format string between
		/// resource-string labels. Outside every pane the label is cleared rather than left stale.
		/// </summary>
		private bool UpdateCursorCoordinates(ZedGraph.ZedGraphControl control, MouseEventArgs e)
		{
			this.statusLabel2.Visible = true;
			System.Drawing.PointF mousePt = default(System.Drawing.PointF);
			mousePt.X = e.X;
			mousePt.Y = e.Y;
			ZedGraph.GraphPane graphPane = control.MasterPane.FindPane(mousePt);
			if (graphPane != null)
			{
				double num = default(double);
				double num2 = default(double);
				graphPane.ReverseTransform(mousePt, out num, out num2);
				this.statusLabel2.Text = string.Concat(ResourceStrings.Get(21093), num.ToString(ResourceStrings.Get(21096)), ResourceStrings.Get(21101), num2.ToString(ResourceStrings.Get(21096)), ResourceStrings.Get(21106));
			}
			else
			{
				this.statusLabel2.Text = string.Empty;
			}
			// In ZedGraph mouse event handlers, returning false means the event is not consumed,
			// so the control's own handling still runs.
			return false;
		}

		/// <summary>
		/// Builds the path from the base directory plus two resource-string parts and starts it.
		/// Launch failures, such as a missing file, end in the error box.
		/// </summary>
		private void OpenDocumentation(object sender, EventArgs e)
		{
			try
			{
				string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
				string text = ResourceStrings.Get(21109);
				text = System.IO.Path.Combine(baseDirectory, text, ResourceStrings.Get(21148));
				System.Diagnostics.Process.Start(text);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		private void OpenExportedFile(object sender, EventArgs e)
		{
			try
			{
				// The existence check gives a specific message for a missing file instead of
				// relying on an exception from the launch.
				string text = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ResourceStrings.Get(21157));
				if (!System.IO.File.Exists(text))
				{
					System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(21172), ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
				else
				{
					// The path is wrapped in quotes so a base directory containing spaces reaches
					// the started program as one argument.
					System.Diagnostics.Process.Start(ResourceStrings.Get(21221), "\"" + text + "\"");
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		private void ShowAboutForm(object sender, EventArgs e)
		{
			// A fresh AboutForm is built on each call, unlike ShowAboutDialog, which reuses the
			// aboutDialog field.
			AboutForm mf = new AboutForm();
			mf.ShowDialog();
		}

		private void OpenWebsite(object sender, EventArgs e)
		{
			try
			{
				// Both the program to start and its argument come from resource strings, and any
				// failure is reported in the error box.
				System.Diagnostics.Process.Start(ResourceStrings.Get(21246), ResourceStrings.Get(21263));
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.Get(74), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}
	}
}
