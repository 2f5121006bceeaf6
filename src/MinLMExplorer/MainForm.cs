/*
 * Loads columns of numbers from a text file, fits each chosen column to the model shown on the
 * form, and draws the measured and fitted curves side by side. Opening a file fills DataListBox
 * with one series per column. Picking a series or a method calls LMProcessor.Calculate. Its result
 * fills the text boxes, colours the filter-flag labels and is drawn on GraphPanel. SourceData,
 * CalculatedData and the two Enable flags are the shared state that every redraw reads, so they
 * must be set by a successful Calculate before RedrawWithCoeffs or a toggle can draw anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MinLMExplorer
{
   public partial class MainForm : Form
   {
      /// <summary>
      /// Points of the series last fitted by Calculate. RedrawWithCoeffs reuses it instead of
      /// reading DataListBox again.
      /// </summary>
      private LMProcessor.Pt[] SourceData;
      /// <summary>
      /// Model values, either from the last fit or from coefficients typed in by hand in
      /// RedrawWithCoeffs.
      /// </summary>
      private LMProcessor.Pt[] CalculatedData;
      /// <summary>
      /// Full result of the last successful Calculate call; InitializeParameters resets it to null.
      /// </summary>
      private LMProcessor.Result Result;

      /// <summary>
      /// Visibility switches for the two curves, flipped by the status-bar legend labels and read
      /// on every redraw.
      /// </summary>
      private bool EnableSourceGraph;
      private bool EnableCalculatedGraph;

      public MainForm()
      {
         // Controls must exist before the other initialisers touch them. Setting
         // MethodComboBox.SelectedIndex in Initialize raises its change handler, which returns at
         // once because no series is selected yet.
         InitializeComponent();
         Initialize();
         InitializeParameters();
         InitializeFlags();
      }

      private void Initialize()
      {
         // MethodDescription.ToString supplies the text the combo box shows for each item.
         MethodComboBox.Items.Add(new MethodDescription(LMProcessor.Method.V, "Численно"));
         MethodComboBox.Items.Add(new MethodDescription(LMProcessor.Method.VJ, "Аналитически"));
         MethodComboBox.SelectedIndex = 0;

         EnableSourceGraph = true;
         EnableCalculatedGraph = true;
      }

      private void InitializeParameters()
      {
         // Dropping both data arrays makes DrawGraphWithCurrentCoeffs skip drawing, so the Refresh
         // below repaints an empty panel.
         SourceData = null;
         CalculatedData = null;
         Result = null;

         // Clearing the list may raise SelectedIndexChanged; its handler returns when nothing is
         // selected.
         DataListBox.Items.Clear();
         DataListBox.SelectedIndex = -1;

         RetCodeTextBox.Text = string.Empty;
         RTextBox.Text = string.Empty;
         SOSTextBox.Text = string.Empty;

         AInitTextBox.Text = string.Empty;
         BInitTextBox.Text = string.Empty;
         CInitTextBox.Text = string.Empty;
         X0InitTextBox.Text = string.Empty;
         Y0InitTextBox.Text = string.Empty;

         AMinTextBox.Text = string.Empty;
         BMinTextBox.Text = string.Empty;
         CMinTextBox.Text = string.Empty;
         X0MinTextBox.Text = string.Empty;
         Y0MinTextBox.Text = string.Empty;

         AMaxTextBox.Text = string.Empty;
         BMaxTextBox.Text = string.Empty;
         CMaxTextBox.Text = string.Empty;
         X0MaxTextBox.Text = string.Empty;
         Y0MaxTextBox.Text = string.Empty;

         ATextBox.Text = string.Empty;
         BTextBox.Text = string.Empty;
         CTextBox.Text = string.Empty;
         X0TextBox.Text = string.Empty;
         Y0TextBox.Text = string.Empty;

         MinXLabel.Text = string.Empty;
         MaxXLabel.Text = string.Empty;
         MinYLabel.Text = string.Empty;
         MaxYLabel.Text = string.Empty;

         Refresh();
      }

      /// <summary>
      /// Puts the flag labels back to their neutral look: grey overall flag, form-coloured criteria
      /// with black text. It is used until DisplayFlags colours them after a calculation.
      /// </summary>
      private void InitializeFlags()
      {
         OverallFlagLabel.BackColor = Color.Gray;

         BendFlagLabel.BackColor = BackColor;
         BendFlagLabel.ForeColor = Color.Black;
         MinAmpFlagLabel.BackColor = BackColor;
         MinAmpFlagLabel.ForeColor = Color.Black;
         MaxAmpFlagLabel.BackColor = BackColor;
         MaxAmpFlagLabel.ForeColor = Color.Black;
         PositiveBFlagLabel.BackColor = BackColor;
         PositiveBFlagLabel.ForeColor = Color.Black;
         RFlagLabel.BackColor = BackColor;
         RFlagLabel.ForeColor = Color.Black;
      }

      /// <summary>
      /// Expects a header line of column titles, then rows of numbers separated by spaces or tabs.
      /// Each column becomes one series whose X is the row index. For example, rows "1 5" and "2 7"
      /// under "a b" give series a = (0,1),(1,2) and series b = (0,5),(1,7).
      /// </summary>
      private void OpenFile(string path)
      {
         // The old state is cleared before parsing, so a failed load leaves an empty list rather
         // than stale series.
         InitializeParameters();
         InitializeFlags();

         try
         {
            using (var reader = new StreamReader(path))
            {
               // On an empty file ReadLine returns null and Split throws; the catch below shows
               // that as a message.
               string[] titles = reader.ReadLine().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
               double[][] data = new double[titles.Length][];

               var raw = new List<string>();

               string line;
               while((line = reader.ReadLine()) != null)
               {
                  raw.Add(line);
               }

               for(int i = 0; i < titles.Length; i++)
               {
                  // Every column gets one slot per data line. A row with fewer values than titles
                  // leaves the remaining slots at 0.
                  data[i] = new double[raw.Count];
               }

               for (int i = 0; i < raw.Count; i++)
               {
                  string s = raw[i];
                  string[] values = s.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                  int f = 0;
                  // Values are parsed with the current culture. A row with more values than titles
                  // overruns data and throws, so no series from the file is added at all.
                  foreach(double v in values.Select(o => double.Parse(o)))
                  {
                     data[f++][i] = v;
                  }
               }

               for(int i = 0; i < titles.Length; i++)
               {
                  var pts = new LMProcessor.Pt[data[i].Length];

                  for(int f = 0; f < data[i].Length; f++)
                  {
                     // X is the row position, not a value from the file. DisplayFlags and
                     // DrawGraph rely on X running 0, 1, 2 and so on.
                     pts[f] = new LMProcessor.Pt { X = f, Y = data[i][f] };
                  }

                  // Items are added only after every row has parsed, so the list is filled all at
                  // once or not at all.
                  DataListBox.Items.Add(new DataItem(titles[i], pts));
               }
            }
         }
         catch(Exception e)
         {
            MessageBox.Show(e.Message);
         }
      }

      private void Calculate(LMProcessor.Pt[] data, LMProcessor.Method method, LMProcessor.FunctionCoeffs initCoeffs, LMProcessor.FunctionCoeffs minCoeffs, LMProcessor.FunctionCoeffs maxCoeffs)
      {
         try
         {
            var calc = new LMProcessor();
            // A new LMProcessor is created for each run. State fields are assigned only after the
            // call returns, so a throwing fit leaves the previous data in place.
            LMProcessor.Result result = calc.Calculate(data, method, initCoeffs, minCoeffs, maxCoeffs);
            SourceData = data;
            CalculatedData = result.CalculatedData;
            Result = result;

            DisplayResults(result);
            // The x range passed to the flags is 0 to Length-1, matching the row-index X values
            // from OpenFile. The y range is taken from the fitted curve, not from the source.
            DisplayFlags(result.Coeffs, 0, CalculatedData.Length - 1, CalculatedData.Min(o => o.Y), CalculatedData.Max(o => o.Y), result.R);
            DrawGraphWithCurrentCoeffs();
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message);
         }
      }

      /// <summary>
      /// Writes every coefficient set the processor reports back into the boxes. After a run, the
      /// initial, minimum and maximum columns show what was actually used.
      /// </summary>
      private void DisplayResults(LMProcessor.Result result)
      {
         RetCodeTextBox.Text = result.RetCode.ToString();
         RTextBox.Text = result.R.ToString("f4");
         SOSTextBox.Text = result.SumOfSquares.ToString("f4");

         AInitTextBox.Text = result.InitCoeffs.A.ToString("f4");
         BInitTextBox.Text = result.InitCoeffs.B.ToString("f4");
         CInitTextBox.Text = result.InitCoeffs.C.ToString("f4");
         X0InitTextBox.Text = result.InitCoeffs.X0.ToString("f4");
         Y0InitTextBox.Text = result.InitCoeffs.Y0.ToString("f4");

         // double.MinValue is the "no lower bound" marker also produced by GetMinCoeffs, so an
         // empty box survives a round trip as an empty box.
         AMinTextBox.Text = result.MinCoeffs.A == double.MinValue ? string.Empty : result.MinCoeffs.A.ToString("f4");
         BMinTextBox.Text = result.MinCoeffs.B == double.MinValue ? string.Empty : result.MinCoeffs.B.ToString("f4");
         CMinTextBox.Text = result.MinCoeffs.C == double.MinValue ? string.Empty : result.MinCoeffs.C.ToString("f4");
         X0MinTextBox.Text = result.MinCoeffs.X0 == double.MinValue ? string.Empty : result.MinCoeffs.X0.ToString("f4");
         Y0MinTextBox.Text = result.MinCoeffs.Y0 == double.MinValue ? string.Empty : result.MinCoeffs.Y0.ToString("f4");

         // Likewise double.MaxValue marks "no upper bound", matching GetMaxCoeffs.
         AMaxTextBox.Text = result.MaxCoeffs.A == double.MaxValue ? string.Empty : result.MaxCoeffs.A.ToString("f4");
         BMaxTextBox.Text = result.MaxCoeffs.B == double.MaxValue ? string.Empty : result.MaxCoeffs.B.ToString("f4");
         CMaxTextBox.Text = result.MaxCoeffs.C == double.MaxValue ? string.Empty : result.MaxCoeffs.C.ToString("f4");
         X0MaxTextBox.Text = result.MaxCoeffs.X0 == double.MaxValue ? string.Empty : result.MaxCoeffs.X0.ToString("f4");
         Y0MaxTextBox.Text = result.MaxCoeffs.Y0 == double.MaxValue ? string.Empty : result.MaxCoeffs.Y0.ToString("f4");

         ATextBox.Text = result.Coeffs.A.ToString("f4");
         BTextBox.Text = result.Coeffs.B.ToString("f4");
         CTextBox.Text = result.Coeffs.C.ToString("f4");
         X0TextBox.Text = result.Coeffs.X0.ToString("f4");
         Y0TextBox.Text = result.Coeffs.Y0.ToString("f4");
      }

      /// <summary>
      /// Colours each criterion label green or red and clears the overall flag if any one fails.
      /// For example, X0=50 and B=0.1 give bend = 50 - 22.9 = 27.1, which passes for x in 0..99.
      /// With ymin=10 and ymax=40, A must lie between 10 and 300.
      /// </summary>
      private void DisplayFlags(LMProcessor.FunctionCoeffs coeffs, double xmin, double xmax, double ymin, double ymax, double r)
      {
         Color okColor = Color.Green;
         Color wrongColor = Color.Red;

         Color textColor = Color.White;

         // With B = 0 the division gives an infinity, so bend falls outside any finite x range and
         // that check fails.
         double bend = coeffs.X0 - 2.29 / coeffs.B;
         double minA = (ymax - ymin) / 3;
         double maxA = (ymax - ymin) * 10;

         bool overall = true;

         BendFlagLabel.ForeColor = textColor;
         if(bend < xmin || bend > xmax)
         {
            BendFlagLabel.BackColor = wrongColor;
            overall = false;
         }
         else {
            BendFlagLabel.BackColor = okColor;
         }

         MinAmpFlagLabel.ForeColor = textColor;
         if(coeffs.A < minA)
         {
            MinAmpFlagLabel.BackColor = wrongColor;
            overall = false;
         }
         else {
            MinAmpFlagLabel.BackColor = okColor;
         }

         MaxAmpFlagLabel.ForeColor = textColor;
         if(coeffs.A > maxA)
         {
            MaxAmpFlagLabel.BackColor = wrongColor;
            overall = false;
         }
         else {
            MaxAmpFlagLabel.BackColor = okColor;
         }

         PositiveBFlagLabel.ForeColor = textColor;
         if(coeffs.B < 0)
         {
            PositiveBFlagLabel.BackColor = wrongColor;
            overall = false;
         }
         else {
            PositiveBFlagLabel.BackColor = okColor;
         }

         RFlagLabel.ForeColor = textColor;
         if (r < 0.98)
         {
            RFlagLabel.BackColor = wrongColor;
            overall = false;
         }
         else {
            RFlagLabel.BackColor = okColor;
         }

         if (overall)
         {
            OverallFlagLabel.BackColor = okColor;
         }
         else {
            OverallFlagLabel.BackColor = wrongColor;
         }
      }

      /// <summary>
      /// Reads the final-coefficient boxes. An empty box counts as 0.
      /// </summary>
      private LMProcessor.FunctionCoeffs GetCoeffs()
      {
         var result = new LMProcessor.FunctionCoeffs();
         try
         {
            // Dots become commas before parsing with the current culture, so both separators parse
            // when that culture uses a comma. If one box fails to parse, the message is shown and
            // the partly filled result is still returned.
            result.A = ATextBox.Text == string.Empty ? 0 : double.Parse(ATextBox.Text.Replace('.', ','));
            result.B = BTextBox.Text == string.Empty ? 0 : double.Parse(BTextBox.Text.Replace('.', ','));
            result.C = CTextBox.Text == string.Empty ? 0 : double.Parse(CTextBox.Text.Replace('.', ','));
            result.X0 = X0TextBox.Text == string.Empty ? 0 : double.Parse(X0TextBox.Text.Replace('.', ','));
            result.Y0 = Y0TextBox.Text == string.Empty ? 0 : double.Parse(Y0TextBox.Text.Replace('.', ','));
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message);
         }
         return result;
      }

      /// <summary>
      /// Empty initial boxes become double.MinValue, the same marker that GetMinCoeffs uses, and
      /// the result is passed to LMProcessor.Calculate unchanged.
      /// </summary>
      private LMProcessor.FunctionCoeffs GetInitCoeffs()
      {
         var result = new LMProcessor.FunctionCoeffs();
         try
         {
            result.A = AInitTextBox.Text == string.Empty ? double.MinValue : double.Parse(AInitTextBox.Text.Replace('.', ','));
            result.B = BInitTextBox.Text == string.Empty ? double.MinValue : double.Parse(BInitTextBox.Text.Replace('.', ','));
            result.C = CInitTextBox.Text == string.Empty ? double.MinValue : double.Parse(CInitTextBox.Text.Replace('.', ','));
            result.X0 = X0InitTextBox.Text == string.Empty ? double.MinValue : double.Parse(X0InitTextBox.Text.Replace('.', ','));
            result.Y0 = Y0InitTextBox.Text == string.Empty ? double.MinValue : double.Parse(Y0InitTextBox.Text.Replace('.', ','));
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message);
         }
         return result;
      }

      private LMProcessor.FunctionCoeffs GetMinCoeffs()
      {
         var result = new LMProcessor.FunctionCoeffs();
         try
         {
            result.A = AMinTextBox.Text == string.Empty ? double.MinValue : double.Parse(AMinTextBox.Text.Replace('.', ','));
            result.B = BMinTextBox.Text == string.Empty ? double.MinValue : double.Parse(BMinTextBox.Text.Replace('.', ','));
            result.C = CMinTextBox.Text == string.Empty ? double.MinValue : double.Parse(CMinTextBox.Text.Replace('.', ','));
            result.X0 = X0MinTextBox.Text == string.Empty ? double.MinValue : double.Parse(X0MinTextBox.Text.Replace('.', ','));
            result.Y0 = Y0MinTextBox.Text == string.Empty ? double.MinValue : double.Parse(Y0MinTextBox.Text.Replace('.', ','));
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message);
         }
         return result;
      }

      /// <summary>
      /// Empty maximum boxes become double.MaxValue, the value DisplayResults shows as an empty
      /// box.
      /// </summary>
      private LMProcessor.FunctionCoeffs GetMaxCoeffs()
      {
         var result = new LMProcessor.FunctionCoeffs();
         try
         {
            result.A = AMaxTextBox.Text == string.Empty ? double.MaxValue : double.Parse(AMaxTextBox.Text.Replace('.', ','));
            result.B = BMaxTextBox.Text == string.Empty ? double.MaxValue : double.Parse(BMaxTextBox.Text.Replace('.', ','));
            result.C = CMaxTextBox.Text == string.Empty ? double.MaxValue : double.Parse(CMaxTextBox.Text.Replace('.', ','));
            result.X0 = X0MaxTextBox.Text == string.Empty ? double.MaxValue : double.Parse(X0MaxTextBox.Text.Replace('.', ','));
            result.Y0 = Y0MaxTextBox.Text == string.Empty ? double.MaxValue : double.Parse(Y0MaxTextBox.Text.Replace('.', ','));
         }
         catch(Exception e)
         {
            MessageBox.Show(e.Message);
         }
         return result;
      }

      private void DrawGraphWithCurrentCoeffs()
      {
         if (SourceData != null || CalculatedData != null)
         {
            DrawGraph(SourceData, CalculatedData, EnableSourceGraph, EnableCalculatedGraph);
         }
      }

      private void DrawGraph(LMProcessor.Pt[] sourceData, LMProcessor.Pt[] calculatedData, bool drawSource, bool drawCalculated)
      {
         // Nothing is drawn when there are more points than panel pixels across.
         if(sourceData.Length > GraphPanel.Size.Width)
         {
            return;
         }

         double sourceMinY = sourceData.Min(o => o.Y);
         double sourceMaxY = sourceData.Max(o => o.Y);
         double calculatedMinY = calculatedData.Min(o => o.Y);
         double calculatedMaxY = calculatedData.Max(o => o.Y);

         double minY = sourceMinY < calculatedMinY ? sourceMinY : calculatedMinY;
         double maxY = sourceMaxY > calculatedMaxY ? sourceMaxY : calculatedMaxY;

         // The vertical scale is centred on the midpoint of the combined y range of both curves.
         double baseline = (maxY - minY) / 2 + minY;

         // With 100 points and a 594-pixel panel, ratio is 6, so X = 99 maps to pixel 594.
         double ratio = (double)GraphPanel.Size.Width / (sourceData.Length - 1);
         double ratioY = (double)GraphPanel.Size.Height / (maxY - minY);

         // This draws straight onto the panel outside Paint, so the picture is lost on repaint.
         // GraphPanel_Paint redraws it for that reason.
         Graphics g = GraphPanel.CreateGraphics();
         g.Clear(Color.White);

         var brushSource = new SolidBrush(Color.DarkGreen);
         var brushCalculated = new SolidBrush(Color.Red);

         var penSource = new Pen(brushSource);
         var penCalculated = new Pen(brushCalculated);

         var penBaseline = new Pen(Color.DarkGray);

         MinXLabel.Text = "0";
         MaxXLabel.Text = sourceData.Length.ToString();

         MaxYLabel.Text = maxY.ToString("f1");
         MinYLabel.Text = minY.ToString("f1");

         int baseLabelHeight = (int)Math.Round((baseline * ratioY) + GraphPanel.Size.Height / 2);
         g.DrawLine(penBaseline, 0, baseLabelHeight, GraphPanel.Size.Width - 1, baseLabelHeight);

         bool isFirst = true;

         int prevX = 0;
         int prevY = 0;

         if (drawSource)
         {
            foreach (var pt in sourceData)
            {
               int x = (int)Math.Round(pt.X * ratio);
               // With minY=0, maxY=100 and height 400, baseline is 50 and ratioY is 4. Y=100 maps
               // to (50-100)*4+200 = 0 at the top, and Y=0 maps to 400 at the bottom.
               int y = (int)Math.Round((baseline - pt.Y) * ratioY) + GraphPanel.Size.Height / 2;

               g.FillRectangle(brushSource, x - 1, y - 1, 3, 3);

               if (isFirst)
               {
                  isFirst = false;
               }
               else {
                  g.DrawLine(penSource, prevX, prevY, x, y);
               }

               prevX = x;
               prevY = y;
            }

            // Resetting the flag stops the fitted curve from starting with a line joined to the
            // last source point.
            isFirst = true;
         }

         if (drawCalculated)
         {
            foreach (var pt in calculatedData)
            {
               int x = (int)Math.Round(pt.X * ratio);
               int y = (int)Math.Round((baseline - pt.Y) * ratioY) + GraphPanel.Size.Height / 2;

               g.FillRectangle(brushCalculated, x - 1, y - 1, 3, 3);

               if (isFirst)
               {
                  isFirst = false;
               }
               else {
                  g.DrawLine(penCalculated, prevX, prevY, x, y);
               }

               prevX = x;
               prevY = y;
            }
         }
      }

      /// <summary>
      /// Evaluates the model with the hand-typed final coefficients, without running the optimiser.
      /// It uses SourceData from the last fit rather than the current list selection.
      /// </summary>
      private void RedrawWithCoeffs()
      {
         if(DataListBox.SelectedItem != null && MethodComboBox.SelectedItem != null)
         {
            try
            {
               double R = double.NaN;
               double SumOfSquares = double.NaN;

               var coeffs = GetCoeffs();
               // R and SumOfSquares come back as out values from LMProcessor's static evaluation
               // and replace the NaN placeholders.
               CalculatedData = LMProcessor.PrepareCalculatedData(SourceData, coeffs, out R, out SumOfSquares);

               DisplayFlags(coeffs, 0, CalculatedData.Length - 1, CalculatedData.Min(o => o.Y), CalculatedData.Max(o => o.Y), R);
               DrawGraphWithCurrentCoeffs();

               // No optimisation ran, so the return-code box is blanked instead of keeping the
               // last fit's code.
               RetCodeTextBox.Text = string.Empty;
               RTextBox.Text = R.ToString("f4");
               SOSTextBox.Text = SumOfSquares.ToString("f4");
            } catch(Exception e)
            {
               MessageBox.Show(e.Message);
            }
         }
      }

      /// <summary>
      /// Runs a fresh fit from the typed initial values and bounds. DisplayResults then overwrites
      /// those same boxes with the values the processor reports.
      /// </summary>
      private void RecalculateWithInitCoeffs()
      {
         if (DataListBox.SelectedItem != null && MethodComboBox.SelectedItem != null)
         {
            var dataItem = (DataItem)DataListBox.SelectedItem;
            var method = ((MethodDescription)MethodComboBox.SelectedItem).Method;

            Calculate(dataItem.Data, method, GetInitCoeffs(), GetMinCoeffs(), GetMaxCoeffs());
         }
      }

      /// <summary>
      /// Greys the legend text while the curve is hidden, then redraws with the new setting.
      /// </summary>
      private void ToggleSourceGraph()
      {
         if(EnableSourceGraph)
         {
            EnableSourceGraph = false;
            SourceToolStripStatusLabel.ForeColor = Color.Gray;
         }
         else {
            EnableSourceGraph = true;
            SourceToolStripStatusLabel.ForeColor = Color.Black;
         }

         DrawGraphWithCurrentCoeffs();
      }

      private void ToggleCalculatedGraph()
      {
         if(EnableCalculatedGraph)
         {
            EnableCalculatedGraph = false;
            CalculatedToolStripStatusLabel.ForeColor = Color.Gray;
         }
         else {
            EnableCalculatedGraph = true;
            CalculatedToolStripStatusLabel.ForeColor = Color.Black;
         }

         DrawGraphWithCurrentCoeffs();
      }
      #region Handlers

      private void DataListBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         if(DataListBox.SelectedItem == null || MethodComboBox.SelectedItem == null)
         {
            return;
         }
         DataItem dataItem = (DataItem)DataListBox.SelectedItem;
         LMProcessor.Method method = ((MethodDescription)MethodComboBox.SelectedItem).Method;

         // A selection change passes null for all three coefficient sets, so anything typed in the
         // initial and bound boxes is ignored here.
         Calculate(dataItem.Data, method, null, null, null);
      }

      private void MethodComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (DataListBox.SelectedItem == null || MethodComboBox.SelectedItem == null)
         {
            return;
         }
         DataItem dataItem = (DataItem)DataListBox.SelectedItem;
         LMProcessor.Method method = ((MethodDescription)MethodComboBox.SelectedItem).Method;

         Calculate(dataItem.Data, method, null, null, null);
      }

      /// <summary>
      /// Repaints the graph whenever Windows invalidates the panel, because the drawing made
      /// through CreateGraphics is not kept.
      /// </summary>
      private void GraphPanel_Paint(object sender, PaintEventArgs e)
      {
         DrawGraphWithCurrentCoeffs();
      }

      /// <summary>
      /// Enter in a final-coefficient box redraws with those values; other keys do nothing.
      /// </summary>
      private void Coeff_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
         {
            RedrawWithCoeffs();
         }
      }

      /// <summary>
      /// Enter in an initial or bound box starts a new fit with those values.
      /// </summary>
      private void InitCoeff_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
         {
            RecalculateWithInitCoeffs();
         }
      }

      private void CalculateButton_Click(object sender, EventArgs e)
      {
         RecalculateWithInitCoeffs();
      }

      private void DrawButton_Click(object sender, EventArgs e)
      {
         RedrawWithCoeffs();
      }

      private void ToggleSourceGraph_Click(object sender, EventArgs e)
      {
         ToggleSourceGraph();
      }

      private void ToggleCalculatedGraph_Click(object sender, EventArgs e)
      {
         ToggleCalculatedGraph();
      }

      private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
      {
         var fd = new OpenFileDialog();
         // The dialog opens in the process's working directory.
         fd.InitialDirectory = Environment.CurrentDirectory;
         if(fd.ShowDialog() == DialogResult.OK)
         {
            OpenFile(fd.FileName);
         }
      }
      #endregion
      /// <summary>
      /// Pairs an LMProcessor.Method with the caption shown in MethodComboBox.
      /// </summary>
      private class MethodDescription
      {
         public LMProcessor.Method Method { get; private set; }
         public string Text { get; private set; }

         public MethodDescription(LMProcessor.Method method, string text)
         {
            Method = method;
            Text = text;
         }

         /// <summary>
         /// ComboBox shows an item through ToString, so this is what the user sees in the list.
         /// </summary>
         public override string ToString()
         {
            return Text;
         }
      }
   }
}
