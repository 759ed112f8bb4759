using System;
using System.Windows.Forms;

namespace PuntoVenta
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación. With "--admin" the user is an
        /// administrator; otherwise a plain user. "--ticket N" prints sale N's ticket and exits.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CSession.SetIsAdmin(Array.IndexOf(args, "--admin") >= 0);

            var ticket = Array.IndexOf(args, "--ticket");
            if (ticket >= 0)
            {
                CPrint.PrintTicket(int.Parse(args[ticket + 1]));
                return;
            }

            Application.Run(new FFamilies());
        }
    }
}
