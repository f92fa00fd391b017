/*
 * Handles the main form's drawing commands: opening, saving, save-as and report export, plus view,
 * tool and layer actions. Most view actions go to CadView or CadView2 depending on the value
 * StaticHolder36 reads from viewTabs. Open and both save paths share CurrentFilePath and the
 * change flags, so SaveDrawing reuses whatever path was stored last. Dialog results, flag values,
 * tools and shape types come from CodeTable, and user-facing text comes from ResourceStrings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Holders
{
	public partial class MainForm2 : Form
	{
		private void OpenDrawing()
		{
			try
			{
				// A nonzero value here is the same test the view commands use to pick CadView2,
				// and it triggers Sentinel148 before the close check.
				if (StaticHolder36.Invoke(viewTabs) != 0)
				{
					Sentinel148.Invoke(viewTabs, CodeTable.GetValue(9956));
				}

				// If ConfirmClose returns false, the open stops and the current drawing, path and
				// flags stay as they were.
				if (!ConfirmClose())
				{
					return;
				}

				StaticHolder032.Invoke(openFileDialog, ResourceStrings.GetString(18225));
				// The file is loaded only when the call on openFileDialog returns this CodeTable
				// value; any other result leaves everything unchanged.
				if ((int)Holder140.Invoke(openFileDialog) == CodeTable.GetValue(9960))
				{
					ResetViews();
					// This file name goes to CadView and then into CurrentFilePath, which a later
					// SaveDrawing may reuse without asking.
					string fileName = SingletonHolder0022.Invoke(openFileDialog);
					Sentinel038.Invoke(CadView, fileName);
					// layerDropDown is updated only when UnitLabelLookup finds CadView's Holder022
					// value in unitLabels; otherwise it keeps its previous content.
					if (UnitLabelLookup.Invoke(unitLabels, Holder022.Invoke(CadView)))
					{
						StaticHolder1012.Invoke(layerDropDown, StaticHolder1362.Invoke(unitLabels, Holder022.Invoke(CadView)));
					}

					// Both change flags are reset only after a successful load, before
					// CurrentFilePath is set and RefreshControls runs.
					hasPendingChanges = CodeTable.GetValue(9964) != 0;
					hasUnsavedChanges = CodeTable.GetValue(9968) != 0;
					CurrentFilePath = fileName;
					RefreshControls();
				}
			}
			catch (Exception ex)
			{
				// After any failure, CurrentFilePath holds a resource string instead of the old
				// path, so the next SaveDrawing tests that string.
				CurrentFilePath = ResourceStrings.GetString(5465);
				SingletonHolder1172.Run(SingletonHolder1302.Invoke(ex), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetValue(9972), (MessageBoxIcon)CodeTable.GetValue(9976));
			}
		}

		private void SaveDrawing()
		{
			try
			{
				// flag decides whether the stored path is reused without a dialog. It is
				// overwritten when StaticHolder089 accepts CurrentFilePath or when Holder002
				// rejects it, and it keeps its initial value only when neither applies.
				bool flag = (byte)CodeTable.GetValue(9980) != 0;
				if (StaticHolder089.Run(CurrentFilePath))
				{
					flag = ((byte)CodeTable.GetValue(9984) != 0);
				}
				else if (!Holder002.Run(CurrentFilePath))
				{
					flag = ((byte)CodeTable.GetValue(9988) != 0);
				}

				string text = "";
				if (flag)
				{
					text = CurrentFilePath;
				}
				else
				{
					StaticHolder032.Invoke(saveDialog, ResourceStrings.GetString(18225));
					// If this call does not return the CodeTable value, text keeps its initial
					// value and the check below decides whether anything is written.
					if ((int)Holder140.Invoke(saveDialog) == CodeTable.GetValue(9992))
					{
						text = SingletonHolder0022.Invoke(saveDialog);
					}
				}

				// The write, the path update and the flag reset happen only when StaticHolder089
				// does not accept text, the same test applied to CurrentFilePath above.
				if (!StaticHolder089.Run(text))
				{
					// WriteExportHeaders runs before SingletonHolder106 passes the path to
					// CadView, and SaveDrawingAs uses the same order.
					WriteExportHeaders();
					SingletonHolder106.Invoke(CadView, text);
					CurrentFilePath = text;
					HasChanges = CodeTable.GetValue(9996) != 0;
					hasUnsavedChanges = CodeTable.GetValue(10000) != 0;
				}
			}
			catch (Exception ex)
			{
				SingletonHolder1172.Run(SingletonHolder1302.Invoke(ex), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetValue(10004), (MessageBoxIcon)CodeTable.GetValue(10008));
			}
		}

		/// <summary>
		/// SaveDrawingAs always goes through saveDialog and ignores CurrentFilePath, then follows
		/// the same write and flag sequence as SaveDrawing.
		/// </summary>
		private void SaveDrawingAs()
		{
			try
			{
				StaticHolder032.Invoke(saveDialog, ResourceStrings.GetString(18225));
				if ((int)Holder140.Invoke(saveDialog) == CodeTable.GetValue(10012))
				{
					string text = SingletonHolder0022.Invoke(saveDialog);
					WriteExportHeaders();
					SingletonHolder106.Invoke(CadView, text);
					CurrentFilePath = text;
					HasChanges = CodeTable.GetValue(10016) != 0;
					hasUnsavedChanges = CodeTable.GetValue(10020) != 0;
				}
			}
			catch (Exception ex)
			{
				SingletonHolder1172.Run(SingletonHolder1302.Invoke(ex), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetValue(10024), (MessageBoxIcon)CodeTable.GetValue(10028));
			}
		}

		private void ExportReport()
		{
			try
			{
				// reportLines is passed to SingletonHolder0352 before four lines are added, so
				// each export starts from the same collection object.
				SingletonHolder0352.Invoke(reportLines);
				string text = CurrentFilePath;
				string text2 = ResourceStrings.GetString(5465);
				// text2 keeps its resource-string default unless Holder002 accepts the path. In
				// that case it is built from the FileInfo, a CodeTable value and the difference of
				// two StaticHolder38 results.
				if (Holder002.Run(text))
				{
					FileInfo fileInfo = SingletonHolder0092.Run(text);
					text2 = StaticHolder100.Invoke(InstanceHolder137.Invoke(fileInfo), CodeTable.GetValue(10032), StaticHolder38.Invoke(InstanceHolder137.Invoke(fileInfo)) - StaticHolder38.Invoke(SingletonHolder126.Invoke(fileInfo)));
				}

				InstanceHolder109.Invoke(reportLines, ResourceStrings.GetString(6031));
				InstanceHolder109.Invoke(reportLines, Holder091.Run(ResourceStrings.GetString(18330), SingletonHolder103.Invoke(layerDropDown)));
				InstanceHolder109.Invoke(reportLines, Holder091.Run(ResourceStrings.GetString(18343), Holder033.Run().ToString()));
				InstanceHolder109.Invoke(reportLines, Holder091.Run(ResourceStrings.GetString(18370), text2));
				// On the first tab the printer call sits between StaticHolder067 and
				// InstanceHolder138 on CadView; the other branch prints modelTab without either
				// call.
				if (StaticHolder36.Invoke(viewTabs) == 0)
				{
					StaticHolder067.Invoke(CadView);
					StaticHolder043.Invoke(printer, CadView, reportLines);
					InstanceHolder138.Invoke(CadView);
				}
				else
				{
					StaticHolder043.Invoke(printer, modelTab, reportLines);
				}
			}
			catch
			{
				// This repeats the InstanceHolder138 call on CadView even when the modelTab branch
				// failed, and the exception is not reported to the user.
				InstanceHolder138.Invoke(CadView);
			}
		}

		private void ZoomToFit()
		{
			// This command and the view commands after it use CadView when StaticHolder36 returns
			// 0 and CadView2 for any other value.
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				ZoomFitHolder.Invoke(CadView);
			}
			else
			{
				ZoomFitHolder.Invoke(CadView2);
			}
		}

		private void PanView()
		{
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				SingletonHolder111.Invoke(CadView);
			}
			else
			{
				SingletonHolder111.Invoke(CadView2);
			}
		}

		private void RotateView()
		{
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				StaticHolder108.Invoke(CadView);
			}
			else
			{
				StaticHolder108.Invoke(CadView2);
			}
		}

		private void ToggleGrid()
		{
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				Sentinel012.Invoke(CadView);
			}
			else
			{
				Sentinel012.Invoke(CadView2);
			}
		}

		private void SetLineTool()
		{
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				// Each branch reads its own CodeTable entry, so the tool given to CadView and to
				// CadView2 can differ.
				Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10036));
			}
			else
			{
				Queue.Invoke(CadView2, (DalbeTec.CurrentTool)CodeTable.GetValue(10040));
			}
		}

		private void SetArcTool()
		{
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10044));
			}
			else
			{
				Queue.Invoke(CadView2, (DalbeTec.CurrentTool)CodeTable.GetValue(10048));
			}
		}

		private void ToggleSnap()
		{
			if (StaticHolder36.Invoke(viewTabs) == 0)
			{
				SnapHolder.Invoke(CadView);
			}
			else
			{
				SnapHolder.Invoke(CadView2);
			}
		}

		private void Undo()
		{
			// Undo acts only on CadView, whatever tab is selected, and unlike Redo it does not
			// call RefreshControls.
			Sentinel143.Invoke(CadView);
		}

		private void Redo()
		{
			Sentinel132.Invoke(CadView);
			RefreshControls();
		}

		private void ShowHiddenLayers()
		{
			ConfirmSelectionAction(CodeTable.GetValue(10052) != 0);
		}

		private void HideHiddenLayers()
		{
			ConfirmSelectionAction(CodeTable.GetValue(10056) != 0);
		}

		/// <summary>
		/// ShowHiddenLayers and HideHiddenLayers differ only in the appendMode value they read from
		/// CodeTable.
		/// </summary>
		private void ConfirmSelectionAction(bool appendMode)
		{
			List<DalbeTec.Shape.CadShape> commandShapes = SingletonHolder051.Invoke(CadView);
			// The prompt runs only when CadView's shape list has more entries than this CodeTable
			// value. appendMode is stored in promptState before Sentinel091 receives it; otherwise
			// a message is shown.
			if (InstanceHolder043.Invoke(commandShapes) > CodeTable.GetValue(10060))
			{
				promptState.SetAppendMode(appendMode);
				Sentinel091.Invoke(promptState);
			}
			else
			{
				SingletonHolder1172.Run(ResourceStrings.GetString(18383), ResourceStrings.GetString(74), (MessageBoxButtons)CodeTable.GetValue(10064), (MessageBoxIcon)CodeTable.GetValue(10068));
			}
		}

		private void ClearDrawing()
		{
			InstanceHolder092.Invoke(CadView);
			RefreshControls();
		}

		private void ShowLayers()
		{
			InstanceHolder069.Invoke(CadView);
			RefreshControls();
		}

		private void SetDrawLineMode()
		{
			// Each draw-mode setter sets a tool with Queue and then a shape type with
			// SingletonHolder1142, always on CadView.
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10072));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10076));
		}

		private void SetDrawRectangleMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10080));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10084));
		}

		private void SetDrawCircleMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10088));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10092));
		}

		private void SetDrawTextMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10096));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10100));
		}

		private void SetDrawDimensionMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10104));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10108));
		}

		private void SetDrawHatchMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10112));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10116));
		}

		private void SetDrawPolylineMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10120));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10124));
		}

		private void SetDrawPointMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10128));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10132));
		}

		private void SetDrawEllipseMode()
		{
			Queue.Invoke(CadView, (DalbeTec.CurrentTool)CodeTable.GetValue(10136));
			SingletonHolder1142.Invoke(CadView, (DalbeTec.ShapeType)CodeTable.GetValue(10140));
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			LoadSession();
		}

		private void OnOpenClick(object sender, EventArgs e)
		{
			OpenDrawing();
		}

		private void OnFormClosing(object sender, EventArgs e)
		{
			// When IsReadOnly is false, closing only shows a message and saves nothing. When it is
			// true, SaveDrawing runs and may open saveDialog.
			if (!IsReadOnly)
			{
				SingletonHolder1172.Run(ResourceStrings.GetString(16305), ResourceStrings.GetString(16290), (MessageBoxButtons)CodeTable.GetValue(10144), (MessageBoxIcon)CodeTable.GetValue(10148));
			}
			else
			{
				SaveDrawing();
			}
		}
	}
}
