using System;
using System.Windows.Forms;

namespace WmpRadio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            
            // lista is the main form, and the application ends when it closes.
            Application.Run(new lista());
        }
    }
}
