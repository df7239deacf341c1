// Stand-in for the List & Label 25 report engine: the preview control, which shows the pages of
// a preview file under a toolbar, prints them on the default printer and saves a copy.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace combit.ListLabel25
{
	/// <summary>
	/// In this stub these states are only stored and never change the toolbar. In List &amp; Label
	/// the states enable, disable or hide the preview buttons.
	/// </summary>
	public class ToolbarButtonStates
	{
		public LlButtonState Exit { get; set; }
		public LlButtonState GotoFirst { get; set; }
		public LlButtonState GotoLast { get; set; }
		public LlButtonState GotoNext { get; set; }
		public LlButtonState GotoPrev { get; set; }
		public LlButtonState PageRange { get; set; }
		public LlButtonState PrintAllPages { get; set; }
		public LlButtonState PrintCurrentPage { get; set; }
		public LlButtonState PrintToFax { get; set; }
		public LlButtonState SaveAs { get; set; }
		public LlButtonState SendTo { get; set; }
		public LlButtonState ZoomCombo { get; set; }
		public LlButtonState ZoomReset { get; set; }
		public LlButtonState ZoomRevert { get; set; }
		public LlButtonState ZoomTimes2 { get; set; }
		public LlButtonState SearchNext { get; set; }
		public LlButtonState SearchOptions { get; set; }
		public LlButtonState SearchStart { get; set; }
		public LlButtonState SearchText { get; set; }
	}

	public class ListLabelPreviewControl : Control
	{
		public const int ExitButtonID = 114;

		public delegate void ButtonPressHandler(object sender, ButtonPressEventArgs e);

		public class ButtonPressEventArgs : EventArgs
		{
			public ButtonPressEventArgs(int buttonID)
			{
				ButtonID = buttonID;
			}

			public int ButtonID { get; private set; }
		}

		private static readonly string[] English = { "First", "Previous", "Next", "Last", "Print", "Save as", "Exit" };
		private static readonly string[] German = { "Erste", "Vorherige", "Nächste", "Letzte", "Drucken", "Speichern unter", "Beenden" };

		private readonly ToolStrip toolbar = new ToolStrip { Name = "toolbar" };
		private string fileName = "";
		private PreviewFile file;
		private int currentPage;
		private LlLanguage language;

		public ListLabelPreviewControl()
		{
			EventHandler[] actions =
			{
				delegate { CurrentPage = 0; },
				delegate { CurrentPage--; },
				delegate { CurrentPage++; },
				delegate { CurrentPage = int.MaxValue; },
				delegate { PrintAllPages(true); },
				delegate { SaveAs(); },
				delegate { ButtonPress?.Invoke(this, new ButtonPressEventArgs(ExitButtonID)); },
			};
			foreach (EventHandler action in actions)
			{
				toolbar.Items.Add(new ToolStripButton("", null, action));
			}
			Language = LlLanguage.English;
			Controls.Add(toolbar);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public event ButtonPressHandler ButtonPress;

		public LlPreviewControlCloseMode CloseMode { get; set; }

		public ToolbarButtonStates ToolbarButtons { get; private set; } = new ToolbarButtonStates();

		public LlLanguage Language
		{
			get { return language; }
			set
			{
				language = value;
				string[] captions = value == LlLanguage.German ? German : English;
				for (int i = 0; i < captions.Length; i++)
				{
					toolbar.Items[i].Text = captions[i];
				}
			}
		}

		/// <summary>
		/// The preview file shown from its first page; "" shows none. The file let go of is deleted
		/// when CloseMode is DeleteFile.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set
			{
				if (file != null && CloseMode == LlPreviewControlCloseMode.DeleteFile)
				{
					File.Delete(fileName);
				}
				fileName = value ?? "";
				file = fileName.Length == 0 ? null : new PreviewFile(fileName);
				CurrentPage = 0;
			}
		}

		/// <summary>
		/// The page shown, counted from 0.
		/// </summary>
		public int CurrentPage
		{
			get { return currentPage; }
			set
			{
				currentPage = Math.Max(0, Math.Min(value, file == null ? 0 : file.Count - 1));
				Invalidate();
			}
		}

		private Image Page(int index)
		{
			return Image.FromStream(new MemoryStream(file.Pages[index].Item1));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (file == null || file.Count == 0)
			{
				return;
			}
			var area = new Rectangle(0, toolbar.Height, Width, Height - toolbar.Height);
			using (Image page = Page(currentPage))
			{
				float scale = Math.Min((float) area.Width / page.Width, (float) (area.Height - 20) / page.Height);
				var size = new Size((int) (page.Width * scale), (int) (page.Height * scale));
				int left = area.Left + (area.Width - size.Width) / 2;
				e.Graphics.DrawImage(page, new Rectangle(left, area.Top + 4, size.Width, size.Height));
				e.Graphics.DrawString((currentPage + 1) + " / " + file.Count, Font, Brushes.White, left, area.Top + 6 + size.Height);
			}
		}

		/// <summary>
		/// Prints every page on the default printer.
		/// </summary>
		public void PrintAllPages(bool showPrintOptions)
		{
			// In this stub showPrintOptions is ignored and printing goes straight to the default
			// printer. In List & Label, true shows the print options dialog first.
			int next = 0;
			using (var document = new PrintDocument { DocumentName = Path.GetFileName(fileName) })
			{
				document.PrintPage += (sender, e) =>
				{
					using (Image page = Page(next++))
					{
						e.Graphics.DrawImage(page, e.PageBounds);
					}
					e.HasMorePages = next < file.Count;
				};
				document.Print();
			}
		}

		/// <summary>
		/// Asks for a file name and writes a copy of the preview file there.
		/// </summary>
		public void SaveAs()
		{
			using (var dialog = new SaveFileDialog { Filter = "Preview files (*.ll)|*.ll", FileName = Path.GetFileName(fileName) })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					File.Copy(fileName, dialog.FileName, true);
				}
			}
		}
	}
}
