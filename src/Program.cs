/*
 * Entry point: runs the main Windows Forms window and shows any exception escaping it in an error
 * box. Conf is the shared configuration from which the mandala constructor reads its colour lists
 * and formula.
 */
using System;
using System.Windows.Forms;
using Dorvaren.HexMandala.Data;
using Dorvaren.HexMandala.Forms;

namespace Dorvaren.HexMandala
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      try
      {
        Application.Run(new Main());
      }
      catch (Exception e)
      {
        MessageBox.Show($"Unexpected exception:\n{e}", "Exception!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public static Config Conf = new Config();
  }
}
