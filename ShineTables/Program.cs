using System;
using System.Reflection;
using System.Windows.Forms;

namespace Shine_Tables
{
    static class Program
    {
        /// <summary>
        /// WinForms Needs A Single-Threaded Apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must Run Before Any Window Is Created, Or It Throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }

        // Asks A Yes/No Question, True When The User Picks Yes
        public static bool Question(string Format, params object[] Args)
        {
            return MessageBox.Show(string.Format(Format, Args), Properties.Settings.Default.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void Message(string Text) => MessageBox.Show(Text, Properties.Settings.Default.Name);

        // DoubleBuffered Is Protected, So It Is Set Through Reflection
        public static void DoubleBuffered(Control Target, bool IsEnabled)
        {
            // Looked Up On Control, Where It Is Declared, So It Works For Any Subclass Passed In.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Target, IsEnabled, null);
        }
    }
}
