/*
 * Drives a shown MainForm through its controls under the ru-RU culture. Each test gets a new form
 * and a fresh temporary file with a title row and two tab-separated columns: the fitted curve and
 * a straight line. Dispose closes the form and deletes the file. Controls are found by name, and
 * the private OpenFile is called through reflection.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MinLMExplorer;
using Xunit;

public class MainFormTests : IDisposable
{
   readonly string DataFile = Path.GetTempFileName();
   readonly MainForm Form;

   public MainFormTests()
   {
      // Set before the file is written, so the values carry decimal commas that the form must read
      // back under the same culture.
      Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
      File.WriteAllLines(DataFile, new[] { "curve\tline" }
         .Concat(LMProcessorTests.Series().Select(o => o.Y.ToString() + "\t" + (o.X * 2).ToString())));
      Form = new MainForm();
      Form.Show();
   }

   public void Dispose()
   {
      Form.Dispose();
      File.Delete(DataFile);
   }

   T Find<T>(string name) where T : Control
   {
      // Single throws unless exactly one control in the whole form tree has this name.
      return (T)Form.Controls.Find(name, true).Single();
   }

   void OpenFile(string path)
   {
      // An exception thrown inside OpenFile reaches the test wrapped in a
      // TargetInvocationException.
      typeof(MainForm).GetMethod("OpenFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { path });
   }

   void SetTexts(string suffix, string a, string b, string c, string x0, string y0)
   {
      Find<TextBox>("A" + suffix).Text = a;
      Find<TextBox>("B" + suffix).Text = b;
      Find<TextBox>("C" + suffix).Text = c;
      Find<TextBox>("X0" + suffix).Text = x0;
      Find<TextBox>("Y0" + suffix).Text = y0;
   }

   // Opens the data file and selects its first series, which fits it.
   void SelectCurve()
   {
      OpenFile(DataFile);
      Find<ListBox>("DataListBox").SelectedIndex = 0;
   }

   [Fact]
   public void OpenFileListsEachSeriesByTitle()
   {
      OpenFile(DataFile);

      Assert.Equal(new[] { "curve", "line" }, Find<ListBox>("DataListBox").Items.Cast<object>().Select(o => o.ToString()));
   }

   [Fact]
   public void OpenFileWithBadNumberShowsTheErrorAndGoesOn()
   {
      // Under ru-RU "1,5" is a valid number and "x" is not; the list must stay empty, so no part
      // of the file is loaded.
      File.WriteAllLines(DataFile, new[] { "curve", "1,5", "x" });
      bool shown = false;
      // The message box is modal: a timer on the same loop closes it.
      var timer = new System.Windows.Forms.Timer { Interval = 200 };
      timer.Tick += (sender, e) =>
      {
         // Any open form other than the main one is taken to be the message box; ToList copies the
         // collection before Close changes it.
         foreach (var box in Application.OpenForms.Cast<Form>().Where(o => o != Form).ToList())
         {
            timer.Stop();
            shown = true;
            box.Close();
         }
      };
      timer.Start();

      OpenFile(DataFile);

      Assert.True(shown);
      Assert.Empty(Find<ListBox>("DataListBox").Items);
   }

   [Fact]
   public void RecalculateStartsFromEnteredValuesWithinEnteredBounds()
   {
      SelectCurve();
      // The dot in "9.5" and the comma in "0,4" are both accepted, since "9,5000" comes back; the
      // start B of 0.4 exceeds the max of 0.3, and the fit returns B on that bound.
      SetTexts("InitTextBox", "9.5", "0,4", "0", "48", "1");
      SetTexts("MaxTextBox", "", "0.3", "", "", "");

      Find<Button>("CalculateButton").PerformClick();

      Assert.Equal("9,5000", Find<TextBox>("AInitTextBox").Text);
      Assert.Equal("0,3000", Find<TextBox>("BMaxTextBox").Text);
      Assert.Equal("0,3000", Find<TextBox>("BTextBox").Text);
      // An empty bound stays empty after the fit rather than being filled with a number.
      Assert.Equal(string.Empty, Find<TextBox>("AMaxTextBox").Text);
   }

   [Fact]
   public void DrawShowsTheEnteredCoefficientsWithoutFit()
   {
      SelectCurve();
      SetTexts("TextBox", "10.0", "0,02", "0.05", "50", "2");
      double r, sumOfSquares;
      // The expected values come straight from the processor; they match only if the form pairs
      // each value with the same x as Series, its row index from 0.
      LMProcessor.PrepareCalculatedData(LMProcessorTests.Series(),
         new LMProcessor.FunctionCoeffs { A = 10, B = 0.02, C = 0.05, X0 = 50, Y0 = 2 }, out r, out sumOfSquares);

      Find<Button>("DrawButton").PerformClick();

      Assert.Equal(r.ToString("f4"), Find<TextBox>("RTextBox").Text);
      Assert.Equal(sumOfSquares.ToString("f4"), Find<TextBox>("SOSTextBox").Text);
      Assert.Equal(string.Empty, Find<TextBox>("RetCodeTextBox").Text);
      Assert.Equal("0,02", Find<TextBox>("BTextBox").Text);
      Assert.Equal(Color.Red, Find<Label>("BendFlagLabel").BackColor);
   }

   [Fact]
   public void StatusLabelsHideAndShowTheCurves()
   {
      SelectCurve();
      var items = Find<StatusStrip>("statusStrip1").Items;

      foreach (var name in new[] { "SourceToolStripStatusLabel", "CalculatedToolStripStatusLabel" })
      {
         // Each click toggles the label: grey after the first click, black again after the second.
         items[name].PerformClick();
         Assert.Equal(Color.Gray, items[name].ForeColor);
         items[name].PerformClick();
         Assert.Equal(Color.Black, items[name].ForeColor);
      }
   }
}
