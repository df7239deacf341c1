// Stand-in for the List & Label 25 report engine: a preview file is one ZIP file holding each
// page, in page order, as <n>.png with its text as <n>.txt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace combit.ListLabel25
{
	public class PreviewFile : IDisposable
	{
		private readonly string path;

		internal readonly List<Tuple<byte[], string>> Pages = new List<Tuple<byte[], string>>();

		public PreviewFile(string path) : this(path, false)
		{
		}

		/// <summary>
		/// Opens the preview file; createFile starts it empty.
		/// </summary>
		public PreviewFile(string path, bool createFile)
		{
			this.path = path;
			if (!createFile)
			{
				Pages.AddRange(Read(path));
			}
		}

		public int Count
		{
			get { return Pages.Count; }
		}

		/// <summary>
		/// Adds the pages of another preview file at the end.
		/// </summary>
		public void Append(string otherPath)
		{
			Pages.AddRange(Read(otherPath));
		}

		internal void AddPage(Bitmap page, string text)
		{
			using (var stream = new MemoryStream())
			{
				page.Save(stream, ImageFormat.Png);
				Pages.Add(Tuple.Create(stream.ToArray(), text));
			}
		}

		/// <summary>
		/// Writes the pages to the file.
		/// </summary>
		public void Close()
		{
			using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			{
				for (int i = 0; i < Pages.Count; i++)
				{
					using (Stream entry = zip.CreateEntry((i + 1) + ".png").Open())
					{
						entry.Write(Pages[i].Item1, 0, Pages[i].Item1.Length);
					}
					byte[] text = Encoding.UTF8.GetBytes(Pages[i].Item2);
					using (Stream entry = zip.CreateEntry((i + 1) + ".txt").Open())
					{
						entry.Write(text, 0, text.Length);
					}
				}
			}
		}

		private static IEnumerable<Tuple<byte[], string>> Read(string path)
		{
			var pages = new List<Tuple<byte[], string>>();
			using (ZipArchive zip = ZipFile.OpenRead(path))
			{
				for (int n = 1; zip.GetEntry(n + ".png") != null; n++)
				{
					using (var image = new MemoryStream())
					using (Stream png = zip.GetEntry(n + ".png").Open())
					using (var text = new StreamReader(zip.GetEntry(n + ".txt").Open(), Encoding.UTF8))
					{
						png.CopyTo(image);
						pages.Add(Tuple.Create(image.ToArray(), text.ReadToEnd()));
					}
				}
			}
			return pages;
		}

		public void Dispose()
		{
		}
	}
}
