// Stand-in for the List & Label 25 report engine, written from Reporting's calls. A project
// file is the stand-in's own plain text layout: lines drawn one under another, where {Name} is
// the variable Name or the current row's column Name, and a line with {Child.Column} is drawn
// once for each row of the related table Child. Each row of the bound table starts a page, a
// page holds at most 40 lines, and Print writes the pages as a preview file. The licensing info
// is kept and never checked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace combit.ListLabel25
{
	public delegate void DrawPageHandler(object sender, DrawPageEventArgs e);

	public delegate void AutoDefineNewPageHandler(object sender, AutoDefineNewPageEventArgs e);

	public class DrawPageEventArgs : EventArgs
	{
		public DrawPageEventArgs(Graphics graphics, bool isBeforePaint)
		{
			Graphics = graphics;
			IsBeforePaint = isBeforePaint;
		}

		public Graphics Graphics { get; private set; }

		public bool IsBeforePaint { get; private set; }
	}

	public class AutoDefineNewPageEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The variables of the page being defined; the same name again replaces the value.
	/// </summary>
	public class VariableCollection
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public void Add(string name, object value)
		{
			Values[name] = value;
		}
	}

	public class LlCore
	{
		internal string PreviewTempPath = "";

		public void LlPreviewSetTempPath(string path)
		{
			PreviewTempPath = path;
		}
	}

	public class ListLabel : Component
	{
		internal const int LinesPerPage = 40;
		// A page is an A4 sheet in units of 1/300 inch, drawn at half that resolution.
		internal const int PageWidth = 2480, PageHeight = 3508;

		private static readonly Regex Field = new Regex(@"\{([^{}]+)\}");

		private DataSet dataSet;
		private string dataMember;

		public LlBoxType AutoBoxType { get; set; }
		public LlPrintMode AutoDestination { get; set; }
		public string AutoDialogTitle { get; set; }
		public LlAutoMasterMode AutoMasterMode { get; set; }
		public bool AutoShowPrintOptions { get; set; }
		public bool AutoShowSelectFile { get; set; }
		public bool AutoFileAlsoNew { get; set; }
		public bool CompressStorage { get; set; }
		public LlDebug Debug { get; set; }
		public string DebugLogFilePath { get; set; }
		public string LicensingInfo { get; set; }
		public LlLanguage Language { get; set; }
		public string AutoProjectFile { get; set; }

		public VariableCollection Variables { get; private set; } = new VariableCollection();

		public LlCore Core { get; private set; } = new LlCore();

		public event DrawPageHandler DrawPage;

		public event AutoDefineNewPageHandler AutoDefineNewPage;

		public void SetDataBinding(DataSet dataSource, string dataMember)
		{
			dataSet = dataSource;
			this.dataMember = dataMember;
		}

		private DataTable Table
		{
			get { return dataSet.Tables[dataMember]; }
		}

		/// <summary>
		/// Lays the project out over the rows of the bound table and writes the pages to
		/// &lt;temp path&gt;&lt;project name&gt;.ll.
		/// </summary>
		public void Print()
		{
			if (!File.Exists(AutoProjectFile))
			{
				throw new FileNotFoundException("Project file " + AutoProjectFile + " not found", AutoProjectFile);
			}
			string[] layout = File.ReadAllLines(AutoProjectFile);

			// Each page is a list of lines, each line the layout text with its row and child row.
			var pages = new List<List<Tuple<string, DataRow, DataRow>>>();
			DataRow[] rows = Table.Rows.Count == 0 ? new DataRow[] { null } : Table.Rows.Cast<DataRow>().ToArray();
			foreach (DataRow row in rows)
			{
				var lines = new List<Tuple<string, DataRow, DataRow>>();
				foreach (string text in layout)
				{
					DataRelation relation = ChildRelation(text);
					if (relation == null)
					{
						lines.Add(Tuple.Create(text, row, (DataRow) null));
					}
					else if (row != null)
					{
						lines.AddRange(row.GetChildRows(relation).Select(child => Tuple.Create(text, row, child)));
					}
				}
				for (int first = 0; first == 0 || first < lines.Count; first += LinesPerPage)
				{
					pages.Add(lines.Skip(first).Take(LinesPerPage).ToList());
				}
			}

			var file = new PreviewFile(Core.PreviewTempPath + Path.GetFileNameWithoutExtension(AutoProjectFile) + ".ll", true);
			foreach (var page in pages)
			{
				AutoDefineNewPage?.Invoke(this, new AutoDefineNewPageEventArgs());
				var texts = page.Select(line => Field.Replace(line.Item1, m => Value(m.Groups[1].Value, line.Item2, line.Item3, m.Value))).ToArray();
				using (var bitmap = new Bitmap(PageWidth / 2, PageHeight / 2))
				using (Graphics graphics = Graphics.FromImage(bitmap))
				using (var font = new Font(FontFamily.GenericSansSerif, 40, GraphicsUnit.Pixel))
				{
					graphics.Clear(Color.White);
					graphics.ScaleTransform(0.5f, 0.5f);
					DrawPage?.Invoke(this, new DrawPageEventArgs(graphics, true));
					for (int i = 0; i < texts.Length; i++)
					{
						graphics.DrawString(texts[i], font, Brushes.Black, 200, 250 + 75 * i);
					}
					DrawPage?.Invoke(this, new DrawPageEventArgs(graphics, false));
					file.AddPage(bitmap, string.Join(Environment.NewLine, texts));
				}
			}
			file.Close();
		}

		/// <summary>
		/// The relation to the bound table's child table that a {Child.Column} field of the line names.
		/// </summary>
		private DataRelation ChildRelation(string text)
		{
			return Field.Matches(text).Cast<Match>()
				.Select(m => m.Groups[1].Value.Split('.'))
				.Where(name => name.Length == 2)
				.Select(name => Table.ChildRelations.Cast<DataRelation>().FirstOrDefault(r => r.ChildTable.TableName == name[0]))
				.FirstOrDefault(r => r != null);
		}

		private string Value(string name, DataRow row, DataRow child, string unknown)
		{
			object value;
			string[] parts = name.Split('.');
			if (Variables.Values.TryGetValue(name, out value))
			{
				return Convert.ToString(value);
			}
			if (Table.Columns.Contains(name))
			{
				return row == null ? "" : Convert.ToString(row[name]);
			}
			if (child != null && parts.Length == 2 && parts[0] == child.Table.TableName && child.Table.Columns.Contains(parts[1]))
			{
				return Convert.ToString(child[parts[1]]);
			}
			return unknown;
		}

		/// <summary>
		/// Opens the designer on the project file: the layout to edit, the names it may use, and Save.
		/// </summary>
		public void Design()
		{
			if (!File.Exists(AutoProjectFile) && !AutoFileAlsoNew)
			{
				throw new FileNotFoundException("Project file " + AutoProjectFile + " not found", AutoProjectFile);
			}

			Variables.Values.Clear();
			AutoDefineNewPage?.Invoke(this, new AutoDefineNewPageEventArgs());
			var names = Variables.Values.Keys
				.Concat(Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName))
				.Concat(Table.ChildRelations.Cast<DataRelation>().SelectMany(r => r.ChildTable.Columns.Cast<DataColumn>().Select(c => r.ChildTable.TableName + "." + c.ColumnName)));

			using (var designer = new DesignerForm(AutoProjectFile, names))
			{
				designer.ShowDialog();
			}
		}
	}
}
