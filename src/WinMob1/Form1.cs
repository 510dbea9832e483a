using System;
using System.IO;
using System.Windows.Forms;

namespace WinMob1
{
    /// <summary>
    /// Main window: opens, reviews and saves the shared deck, Program.data.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The card on screen, which the grade buttons grade; null when there is none.
        /// </summary>
        private DataField current;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the next card of the revision queue, starting the next round when the queue is empty.
        /// </summary>
        private void ShowNext()
        {
            current = Program.data.getNextQuestion();
            if (current == null)
            {
                Program.data.buildRevisionQueue();
                current = Program.data.getNextQuestion();
            }
            textBoxQuestion.Text = current == null ? "" : current.Question;
            textBoxAnswer.Text = "";
        }

        private void ShowFileName()
        {
            Text = "SRS - " + Path.GetFileName(Program.data.GetFileStream().Name);
        }

        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "SRS (*.srs)|*.srs|XML (*.xml)|*.xml|All files (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            SRSQuestionsClass opened;
            try
            {
                opened = SRSQuestionsClass.OpenExisting(dialog.FileName);
            }
            catch (Exception ex)
            {
                // Such as the open deck's own file, which its stream holds, or a broken deck.
                MessageBox.Show(ex.Message, "Open");
                return;
            }
            if (opened == null)
            {
                MessageBox.Show(Path.GetFileName(dialog.FileName) + " is no SRS or XML deck.", "Open");
                return;
            }
            if (Program.data != null)
                Program.data.CloseFileStream();
            Program.data = opened;
            ShowFileName();
            ShowNext();
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            if (Program.data != null)
                Program.data.Save();
        }

        private void menuItemSaveAs_Click(object sender, EventArgs e)
        {
            if (Program.data == null)
                return;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "SRS (*.srs)|*.srs|XML (*.xml)|*.xml";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            // FilterIndex counts from 1, in the order of the filter.
            FileType type = dialog.FilterIndex == 2 ? FileType.XML : FileType.SRS;
            // The old file is let go first, so that saving over it works too.
            Program.data.CloseFileStream();
            Program.data.Save(type, new FileStream(dialog.FileName, FileMode.Create));
            ShowFileName();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_Closed(object sender, EventArgs e)
        {
            if (Program.data != null)
                Program.data.CloseFileStream();
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            if (current != null)
                textBoxAnswer.Text = current.Answer + "\r\n\r\n" + current.Notes;
        }

        /// <summary>
        /// Grades the card on screen with the grade that the button shows, then shows the next card.
        /// </summary>
        private void buttonGrade_Click(object sender, EventArgs e)
        {
            if (current == null)
                return;
            Program.data.setQuestionResult(current, Convert.ToInt32(((Button)sender).Text));
            ShowNext();
        }
    }
}
