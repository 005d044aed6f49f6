// Stand-in for the PDF library that Form1.cs calls: only the members it calls, written on PdfPig.
// Positions are in points from the page's top left, y downwards; standard fonts are not embedded.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf.Shared
{
	public interface IPDFFont { }
}

namespace Syncfusion.Pdf
{
	using Syncfusion.Pdf.Shared;

	public class PDFDocument
	{
		internal readonly PdfDocumentBuilder Builder = new PdfDocumentBuilder();
		public readonly PDFFonts Fonts;
		internal readonly PDFFont CellFont;

		public PDFDocument()
		{
			Fonts = new PDFFonts(Builder);
			CellFont = new PDFFont(Builder.AddStandard14Font(Standard14Font.Helvetica), 10);
			AddPage();
		}

		public IPDFPage LastPage { get; private set; }

		// Adds an A4 page.
		internal IPDFPage AddPage()
		{
			return LastPage = new PDFGraphics(this, Builder.AddPage(595, 842));
		}

		public void Save(string path)
		{
			File.WriteAllBytes(path, Builder.Build());
		}
	}

	public class PDFFonts
	{
		private readonly PdfDocumentBuilder builder;

		internal PDFFonts(PdfDocumentBuilder builder) { this.builder = builder; }

		// A font becomes standard Helvetica, bold where it is bold, at its size; embed is not used.
		public IPDFFont Add(Font font, bool embed)
		{
			return new PDFFont(builder.AddStandard14Font(font.Bold ? Standard14Font.HelveticaBold : Standard14Font.Helvetica), font.SizeInPoints);
		}
	}

	internal class PDFFont : IPDFFont
	{
		internal readonly PdfDocumentBuilder.AddedFont Added;
		internal readonly double Size;

		internal PDFFont(PdfDocumentBuilder.AddedFont added, double size) { Added = added; Size = size; }

		internal double Width(PdfPageBuilder page, string text)
		{
			var letters = page.MeasureText(text, Size, new PdfPoint(0, 0), Added);
			return letters.Count == 0 ? 0 : letters[letters.Count - 1].EndBaseLine.X;
		}
	}

	public interface IPDFPage
	{
		PDFGraphics Graphics { get; }
	}

	// A page and its drawing surface in one.
	public class PDFGraphics : IPDFPage
	{
		internal readonly PDFDocument Document;
		internal readonly PdfPageBuilder Builder;

		internal PDFGraphics(PDFDocument document, PdfPageBuilder builder) { Document = document; Builder = builder; }

		public PDFGraphics Graphics { get { return this; } }

		internal double Height { get { return Builder.PageSize.Height; } }

		// Draws black text with its top left at the point.
		public void DrawText(PointF point, string text, IPDFFont font)
		{
			var f = (PDFFont)font;
			Builder.AddText(text, f.Size, new PdfPoint(point.X, Height - point.Y - f.Size), f.Added);
		}
	}
}

namespace Syncfusion.Pdf.Preview
{
	public class Column
	{
		public string Caption;
	}

	public class Row : List<Cell> { }

	public class RowCollection : List<Row>
	{
		private readonly Table table;

		internal RowCollection(Table table) { this.table = table; }

		// Adds a row with a cell for each column.
		public Row Add()
		{
			var row = new Row();
			foreach (var column in table.Columns)
				row.Add(new Cell());
			Add(row);
			return row;
		}
	}

	public class Cell
	{
		public string Value;
		public readonly CellProperties Properties = new CellProperties();
	}

	public class CellProperties
	{
		public Color ForeColor = Color.Black;
		public Color BackColor = Color.Empty;
		public readonly Borders Borders = new Borders();
	}

	public class Border
	{
		public Color Color;
		public float Width;
	}

	public class Borders
	{
		// Left, top, right, bottom.
		internal readonly Border[] Sides = { new Border(), new Border(), new Border(), new Border() };

		public Border Right { get { return Sides[2]; } }

		public void SetColor(Color color) { foreach (var side in Sides) side.Color = color; }

		public void SetWidth(float width) { foreach (var side in Sides) side.Width = width; }
	}

	// The page where the table ended and the point below its last row.
	public class PublishResult
	{
		public IPDFPage Page;
		public PointF Position;
	}

	public class Table
	{
		private const double Padding = 2, Leading = 12;
		public readonly List<Column> Columns = new List<Column>();
		public readonly RowCollection Rows;

		public Table() { Rows = new RowCollection(this); }

		public void CreateColumns(int count)
		{
			for (int i = 0; i < count; i++)
				Columns.Add(new Column());
		}

		// Fits the columns to the page right of the point; a row that no longer fits goes on a new page, under the captions.
		public PublishResult Publish(IPDFPage page, PointF point)
		{
			var g = page.Graphics;
			double width = (g.Builder.PageSize.Width - point.X) / Columns.Count;
			var captions = new Row();
			foreach (var column in Columns)
				captions.Add(new Cell { Value = column.Caption });
			double y = DrawRow(g, captions, point.X, point.Y, width);
			foreach (var row in Rows)
			{
				if (y + RowHeight(g, row, width) > g.Height)
				{
					g = g.Document.AddPage().Graphics;
					y = DrawRow(g, captions, point.X, 0, width);
				}
				y = DrawRow(g, row, point.X, y, width);
			}
			return new PublishResult { Page = g, Position = new PointF(point.X, (float)y) };
		}

		// The cell's text broken at its \n and wrapped to the column.
		private static List<string> Lines(PDFGraphics g, Cell cell, double width)
		{
			var lines = new List<string>();
			foreach (var paragraph in (cell.Value ?? "").Split('\n'))
			{
				var line = "";
				foreach (var word in paragraph.Split(' '))
				{
					var next = line.Length == 0 ? word : line + " " + word;
					if (line.Length > 0 && g.Document.CellFont.Width(g.Builder, next) > width - 2 * Padding)
					{
						lines.Add(line);
						line = word;
					}
					else
						line = next;
				}
				lines.Add(line);
			}
			return lines;
		}

		private static double RowHeight(PDFGraphics g, Row row, double width)
		{
			return row.Max(cell => Lines(g, cell, width).Count) * Leading + 2 * Padding;
		}

		// Draws the row with its top at y and returns the y below it.
		private static double DrawRow(PDFGraphics g, Row row, double x, double y, double width)
		{
			var b = g.Builder;
			var font = g.Document.CellFont;
			double top = g.Height - y, bottom = top - RowHeight(g, row, width);
			foreach (var cell in row)
			{
				var p = cell.Properties;
				if (!p.BackColor.IsEmpty)
				{
					b.SetTextAndFillColor(p.BackColor.R, p.BackColor.G, p.BackColor.B);
					b.SetStrokeColor(p.BackColor.R, p.BackColor.G, p.BackColor.B);
					b.DrawRectangle(new PdfPoint(x, bottom), width, top - bottom, 0, true);
				}
				b.SetTextAndFillColor(p.ForeColor.R, p.ForeColor.G, p.ForeColor.B);
				var lines = Lines(g, cell, width);
				for (int i = 0; i < lines.Count; i++)
					b.AddText(lines[i], font.Size, new PdfPoint(x + Padding, top - Padding - font.Size - i * Leading), font.Added);
				// Each side lies inside the cell, so that neighbouring sides both show.
				for (int i = 0; i < 4; i++)
				{
					var side = p.Borders.Sides[i];
					if (side.Width <= 0)
						continue;
					double d = side.Width / 2, l = x + d, r = x + width - d, t = top - d, bo = bottom + d;
					var corners = new[] { new PdfPoint(l, bo), new PdfPoint(l, t), new PdfPoint(r, t), new PdfPoint(r, bo) };
					b.SetStrokeColor(side.Color.R, side.Color.G, side.Color.B);
					b.DrawLine(corners[i], corners[(i + 1) % 4], side.Width);
				}
				x += width;
			}
			b.ResetColor();
			return g.Height - bottom;
		}
	}
}
