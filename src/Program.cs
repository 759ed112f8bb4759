using System;
using System.Windows.Forms;

namespace PuntoVenta
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación. With "--admin" the user is an
        /// administrator; otherwise a plain user.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CSession.SetIsAdmin(Array.IndexOf(args, "--admin") >= 0);
            Application.Run(new FFamilies());
        }
    }
}
