using System;
using System.Windows.Forms;
using GestorTaldeLio.Models;

namespace GestorTaldeLio
{
    static class Program
    {
        /// <summary>
        /// Shows the login window and, once the login succeeds, the main window with the same
        /// service and user.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            SymfonyWebService service = new SymfonyWebService();
            LoginForm login = new LoginForm(service);
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm(service, login.User));
            }
        }
    }
}
