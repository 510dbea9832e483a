using System;
using System.Windows.Forms;

namespace WinMob1
{
    static class Program
    {
        /// <summary>
        /// Shared deck instance that the forms use.
        /// </summary>
        public static SRSQuestionsClass data;

        [MTAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
