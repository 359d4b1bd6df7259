using System;
using System.Windows.Forms;

namespace CS.Rescue.Map
{
    static class Program
    {
        /// <summary>
        /// Runs the field designer with the key given as the first command-line argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FieldDesignForm(args.Length > 0 ? args[0] : ""));
        }
    }
}
