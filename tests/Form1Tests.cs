/*
 * Drives Form1 through its button and message box, and through CellSpanTable on a new PDFDocument,
 * then reads the saved PDF back with PdfPig to check text, word positions, letter colours and
 * stroked paths. The first test moves the current directory to a new temp folder because
 * Sample.pdf is written and opened by a relative name. The timer has to exist before the click,
 * because the click does not return until the box is answered.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Pdf;
using UglyToad.PdfPig;
using Xunit;

namespace EssentialPDFSamples.Tests
{
	public class Form1Tests
	{
		// Jobs 1 to 3: the button writes Sample.pdf with its heading, asks to view it, and No closes the form.
		[Fact]
		public void ButtonWritesSamplePdfAndNoClosesTheForm()
		{
			Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
			var form = new Form1();
			form.Show();
			string question = null;
			// Ticks inside the box's message loop, takes the last open form as the box, records
			// its title and answers No.
			var timer = new Timer { Interval = 300, Enabled = true };
			timer.Tick += (sender, e) =>
			{
				timer.Stop();
				var box = Application.OpenForms.Cast<Form>().Last();
				question = box.Text;
				box.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
			};
			form.Controls.OfType<Button>().Single().PerformClick();
			Assert.Equal("PDF File Created", question);
			Assert.True(form.IsDisposed);
			using (var pdf = PdfDocument.Open("Sample.pdf"))
				Assert.StartsWith("Table to demonstrate Fit to page and cell span", pdf.GetPage(1).Text);
		}

		// Job 4: the table on a caller's document, with cell 1,2's long text and the first column's colours.
		[Fact]
		public void CellSpanTablePublishesCaptionsCellsAndLongText()
		{
			var doc = new PDFDocument();
			new Form1().CellSpanTable(doc);
			var path = Path.GetTempFileName();
			doc.Save(path);
			using (var pdf = PdfDocument.Open(path))
			{
				var page = pdf.GetPage(1);
				// Whitespace is dropped so the checks ignore how PdfPig spaces words and lines.
				var text = Regex.Replace(page.Text, @"\s", "");
				Assert.StartsWith("01234Cell#0,0", text);
				for (int i = 0; i < 5; i++)
					for (int j = 0; j < 5; j++)
						Assert.Equal(i == 1 && j == 2, !text.Contains("Cell#" + i + "," + j));
				Assert.Equal(20, Regex.Matches(text, "Thisisthecellmergedhorizontalyanverticaly").Count);
				// Lines join with no space between them: each \n broke a line.
				Assert.Equal(10, Regex.Matches(page.Text, "heightthan|ofthis").Count);
				var words = page.GetWords().ToList();
				// Row 1's tall merged text pushes row 2 more than 600 points down the page.
				Assert.True(words.First(w => w.Text == "#1,0").BoundingBox.Bottom - words.First(w => w.Text == "#2,0").BoundingBox.Bottom > 600);
				Assert.Equal("(1, 1, 1)", words.First(w => w.Text == "#0,0").Letters[0].Color.ToRGBValues().ToString());
				Assert.Equal("(0, 0.0824, 0.3294)", words.First(w => w.Text == "#0,1").Letters[0].Color.ToRGBValues().ToString());
				var green = page.Paths.Where(p => p.IsStroked && p.StrokeColor.ToRGBValues().ToString() == "(0, 0.502, 0)").ToList();
				Assert.Equal(5, green.Count);
				Assert.All(green, p => Assert.InRange(p.GetBoundingRectangle().Value.Left, 118, 119));
			}
		}
	}
}
