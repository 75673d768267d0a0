using System;
using System.Windows.Forms;

namespace Client_und_Server
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Chat_Form());
        }
    }
}
