/*
 * Sets the thread culture to ru-RU, so numbers format and parse with a decimal comma, then runs
 * the main form.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace MinLMExplorer
{
   static class Program
   {
      [STAThread]
      static void Main()
      {
         Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
         Application.Run(new MainForm());
      }
   }
}
