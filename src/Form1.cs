using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace EssentialPDFSamples
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Windows Forms requires a single-threaded apartment for the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
            //Create a PDF Document
            Syncfusion.Pdf.PDFDocument oDoc = new Syncfusion.Pdf.PDFDocument();

            // create a new table
            Syncfusion.Pdf.Preview.Table oTable = new Syncfusion.Pdf.Preview.Table();

            Syncfusion.Pdf.Preview.PublishResult oPublishResult;

            // text font
            System.Drawing.Font fnt = new System.Drawing.Font("Arial", 16);
            // get any system font; see samples for references
            // create a new document font 
            // font Embedding is the process of embedding the font used by the document
            // this means that the document can be viewed as you intended, on any computer
            Syncfusion.Pdf.Shared.IPDFFont oFont = oDoc.Fonts.Add(fnt, true);
            // get pdf page
            Syncfusion.Pdf.IPDFPage oPage = oDoc.LastPage;
			
            // The heading sits at y 0 and the table starts at y 30, so the 16-point heading must
            // fit above that offset.
            oPage.Graphics.DrawText(new System.Drawing.PointF(90, 0), "Table to demonstrate Fit to page and cell span", oFont);
            // The table is published on doc.LastPage, which is the page the heading was drawn on,
            // as long as no page is added in between.
            oPublishResult = CellSpanTable(oDoc);
            oDoc.Save("Sample.pdf");
            fnt.Dispose();

			// Either answer closes the form. Process.Start opens the same relative path that Save
			// wrote, resolved against the current working directory.
			if (System.Windows.Forms.MessageBox.Show("Do you want to view the PDF file?", "PDF File Created", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
			{
                //Proceed with view
                Process.Start("Sample.pdf");
                this.Close();
			}
			else
				this.Close();
		}

        /// <summary>
        /// Builds a five-by-five captioned table and publishes it on the document's last page.
        /// </summary>
        public Syncfusion.Pdf.Preview.PublishResult CellSpanTable(Syncfusion.Pdf.PDFDocument doc)
        {
            // create a new table
            Syncfusion.Pdf.Preview.Table oTable = new Syncfusion.Pdf.Preview.Table();

            // the example table has 5 columns
            // see samples for defining columns in other ways
            oTable.CreateColumns(5);

            // create captions
            // they are automatically drawn on every page for long tables
            for (int i = 0; i < 5; i++)
                oTable.Columns[i].Caption = i.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // fill table with text
            for (int i = 0; i < 5; i++)
            {
                // add a new row
                oTable.Rows.Add();
                for(int j=0;j<5;j++)
                {
                // Row i always exists here because Rows.Add ran just above for this i. Cells are
                // indexed by row, then column.
                Syncfusion.Pdf.Preview.Cell oCell = oTable.Rows[i][j];
                // The invariant culture keeps these labels independent of the machine's regional
                // settings.
                oCell.Value = "Cell #" + i.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + j.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // These are the default colours and border width for every cell. The first
                    // column changes some of them below.
                    oCell.Properties.Borders.SetColor(System.Drawing.Color.FromArgb(33, 67, 126));
                    oCell.Properties.ForeColor = System.Drawing.Color.FromArgb(0,21,84);
                    oCell.Properties.Borders.SetWidth(1f);
                     // Only the cell in row 1, column 2 gets this long text, and the embedded \n
                     // characters add line breaks inside it, so this cell ends up much taller than
                     // its neighbours.
                     if(j==2 && i==1)
                        oCell.Value = "This is the cell merged horizontaly an verticaly."+
                        "This is the cell merged horizontaly an verticaly."+
                        "This is the cell merged horizontaly an verticaly"+
                       "This is the cell merged horizontaly an verticaly"+
                        "This cell has a larger height\nthan the rows of\nthis cell."+
                        "This is the cell merged horizontaly an verticaly."+
                        "This is the cell merged horizontaly an verticaly."+
                       "This is the cell merged horizontaly an verticaly"+
                       "This is the cell merged horizontaly an verticaly"+
                        "This cell has a larger height\nthan the rows of\nthis cell."+
                        "This is the cell merged horizontaly an verticaly."+
                        "This is the cell merged horizontaly an verticaly."+
                       "This is the cell merged horizontaly an verticaly"+
                       "This is the cell merged horizontaly an verticaly"+
                        "This cell has a larger height\nthan the rows of\nthis cell."+
                        "This is the cell merged horizontaly an verticaly."+
                        "This is the cell merged horizontaly an verticaly."+
                       "This is the cell merged horizontaly an verticaly"+
                       "This is the cell merged horizontaly an verticaly"+
                        "This cell has a larger height\nthan the rows of\nthis cell."+
                        "This is the cell merged horizontaly an verticaly."+
                        "This is the cell merged horizontaly an verticaly."+
                       "This is the cell merged horizontaly an verticaly"+
                       "This is the cell merged horizontaly an verticaly"+
                        "This cell has a larger height\nthan the rows of\nthis cell.";

                    if (j == 1 && i == 6)
                        oCell.Value = "This is the cell merged vertically";


                    // First-column cells keep the same border colour and width as the others, but
                    // get a grey background and white text.
                    if (j == 0)
                     {
                         oCell.Properties.Borders.SetColor(System.Drawing.Color.FromArgb(33, 67, 126));
                         // This is set after SetColor so that the shared border colour does not
                         // replace the green right edge. Swapping the two lines would lose the
                         // green.
                         oCell.Properties.Borders.Right.Color = System.Drawing.Color.Green;
                         oCell.Properties.Borders.SetWidth(1f);
                         oCell.Properties.BackColor = System.Drawing.Color.Gray;
                         oCell.Properties.ForeColor = System.Drawing.Color.White;


                     }
                }
            }

            // note that even draw returns page and position info
            return oTable.Publish(doc.LastPage, new System.Drawing.PointF(0, 30));
        }
	}
}
