/*
 * Starts the Windows Forms message loop on Form1 and keeps a static question-set slot.
 */
using System;
using System.Windows.Forms;

namespace WinMob1
{
    /// <summary>
    /// Picks the save format in SRSQuestionsClass.Save: delimited SRS text or XML serialization.
    /// </summary>
    public enum FileType { SRS, XML };

    static class Program
    {
        public static SRSQuestionsClass data;

        [MTAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
