// Stand-in for the List & Label 25 report engine: the designer, a window with the layout's text
// to edit, the names it may use, and Save, which writes the project file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace combit.ListLabel25
{
	internal class DesignerForm : Form
	{
		private readonly string projectFile;
		private readonly TextBox layout = new TextBox { Name = "layout", Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, AcceptsReturn = true };
		private readonly ListBox names = new ListBox { Name = "names", Dock = DockStyle.Right, Width = 260 };
		private readonly Button save = new Button { Name = "save", Text = "Save", Dock = DockStyle.Bottom };

		public DesignerForm(string projectFile, IEnumerable<string> names)
		{
			this.projectFile = projectFile;
			Text = "Designer - " + projectFile;
			ClientSize = new System.Drawing.Size(900, 600);
			this.names.Items.AddRange(names.Cast<object>().ToArray());
			layout.Text = File.Exists(projectFile) ? File.ReadAllText(projectFile) : "";
			save.Click += delegate
			{
				File.WriteAllText(projectFile, layout.Text);
				DialogResult = DialogResult.OK;
			};
			Controls.Add(layout);
			Controls.Add(this.names);
			Controls.Add(save);
		}
	}
}
