/*
 * Tests write SRS deck files by hand into a temporary directory, open them with OpenExisting,
 * review them through buildRevisionQueue, getNextQuestion and setQuestionResult, then save and
 * reopen them to check what reached the file. A deck keeps its file's stream open, so each test
 * closes it before reopening the file or finishing, and Reopen does the same for the path the deck
 * last used.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace WinMob1.Tests
{
    /// <summary>
    /// Opens, reviews and saves decks through SRSQuestionsClass as Form1 does, on files made by hand.
    /// </summary>
    public class SRSQuestionsClassTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own fresh directory,
        /// which Dispose deletes with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public SRSQuestionsClassTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes an SRS deck by hand: UTF-16 with its byte order mark, CR LF header lines, and each card's
        /// fields split by character 30 and ended by character 29. A card is "question;interval;lastChecked;eFactor".
        /// </summary>
        private string WriteSrs(string name, int repetitionID, params string[] cards)
        {
            StringBuilder text = new StringBuilder("SRS\r\n" + repetitionID + "\r\n");
            foreach (string card in cards)
            {
                string[] f = card.Split(';');
                text.Append(string.Join("\u001e", f[0], f[0] + " answer", f[0] + " notes", f[1], f[2], f[3]) + "\u001d");
            }
            string path = Path.Combine(dir, name);
            // With Encoding.Unicode, WriteAllText writes UTF-16 little-endian and puts the byte
            // order mark first.
            File.WriteAllText(path, text.ToString(), Encoding.Unicode);
            return path;
        }

        private static SRSQuestionsClass Reopen(SRSQuestionsClass deck)
        {
            // The name is taken before closing, so the same file, or the one Save As switched to,
            // is the one opened again.
            string path = deck.GetFileStream().Name;
            deck.CloseFileStream();
            return SRSQuestionsClass.OpenExisting(path);
        }

        [Fact]
        public void SrsDeckOpensAndSavesWithItsGrades()
        {
            SRSQuestionsClass deck = SRSQuestionsClass.OpenExisting(WriteSrs("deck.srs", 7, "Hund;5;1;1,8", "Katze;0;3;2,5"));

            Assert.Equal(7, deck.currentRepetitionID);
            Assert.Equal(new[] { "Hund", "Katze" }, deck.deck.Select(c => c.Question));
            DataField hund = deck.deck[0];
            Assert.Equal("Hund answer", hund.Answer);
            Assert.Equal("Hund notes", hund.Notes);
            Assert.Equal(5, hund.interval);
            Assert.Equal(1, hund.lastChecked);
            Assert.Equal(1.8f, hund.eFactor);

            deck.setQuestionResult(hund, 4);
            deck.Save();
            SRSQuestionsClass again = Reopen(deck);

            Assert.NotNull(again);
            Assert.Equal(7, again.currentRepetitionID);
            // Grade 4 takes Hund from interval 5 to 32 and leaves its ease at 1.8. Katze was never
            // graded, so its values come back unchanged.
            Assert.Equal(new[] { 32, 0 }, again.deck.Select(c => c.interval));
            Assert.Equal(new[] { 7, 3 }, again.deck.Select(c => c.lastChecked));
            Assert.Equal(new[] { 1.8f, 2.5f }, again.deck.Select(c => c.eFactor));
            again.CloseFileStream();
        }

        [Fact]
        public void SaveAsXmlOpensAgainAndSavesAsXml()
        {
            SRSQuestionsClass deck = SRSQuestionsClass.OpenExisting(WriteSrs("deck.srs", 4, "Hund;0;1;1,5", "Katze;0;2;2,5"));
            deck.buildRevisionQueue();
            deck.CloseFileStream();
            string xml = Path.Combine(dir, "deck.xml");
            // This follows Form1's Save As: the old stream is closed first, and the deck then
            // writes to, and keeps, the new one.
            deck.Save(FileType.XML, new FileStream(xml, FileMode.Create));

            SRSQuestionsClass again = Reopen(deck);
            Assert.Equal(4, again.currentRepetitionID);
            Assert.Equal(new[] { "Hund", "Katze" }, again.deck.Select(c => c.Question));
            Assert.Equal(new[] { 1.5f, 2.5f }, again.deck.Select(c => c.eFactor));

            // The queue is built anew from the cards, which the review grades and Save() writes.
            again.buildRevisionQueue();
            DataField first = again.getNextQuestion();
            Assert.Equal("Hund", first.Question);
            // Grade 2 gives interval 5, as in the theory below. A graded card is not served again
            // within the same round.
            again.setQuestionResult(first, 2);
            Assert.Equal("Katze", again.getNextQuestion().Question);
            Assert.Null(again.getNextQuestion());
            again.Save();

            // Reading from byte 2 skips the two-byte byte order mark and decodes five UTF-16
            // characters, so Save() kept the XML format that was chosen.
            Assert.Equal("<?xml", Encoding.Unicode.GetString(File.ReadAllBytes(xml), 2, 10));
            SRSQuestionsClass third = Reopen(again);
            Assert.Equal(new[] { 5, 0 }, third.deck.Select(c => c.interval));
            third.CloseFileStream();
        }

        [Fact]
        public void FileOfNeitherFormatIsRefused()
        {
            string path = Path.Combine(dir, "notes.txt");
            // The text has LF line endings and no card separators, so it is neither an SRS deck
            // nor XML. OpenExisting returns null instead of throwing.
            File.WriteAllText(path, "SRS\n1\nnot a deck");

            // Twice: a refused file must not stay held open.
            Assert.Null(SRSQuestionsClass.OpenExisting(path));
            Assert.Null(SRSQuestionsClass.OpenExisting(path));
        }

        [Fact]
        public void ReviewServesDueCardsMostOverdueFirstThenTheNextRound()
        {
            // The due points, lastChecked + interval, are 9, 7, 14 and 0. At repetition 10 only
            // "later" is not yet due.
            SRSQuestionsClass deck = SRSQuestionsClass.OpenExisting(
                WriteSrs("deck.srs", 10, "due9;1;8;2,5", "due7;5;2;2,5", "later;5;9;2,5", "due0;0;0;2,5"));

            deck.buildRevisionQueue();
            Assert.Equal(10, deck.currentRepetitionID);
            foreach (string question in new[] { "due0", "due7", "due9" })
            {
                DataField card = deck.getNextQuestion();
                Assert.Equal(question, card.Question);
                deck.setQuestionResult(card, 5);
            }
            Assert.Null(deck.getNextQuestion());

            // Nothing is due at 11 to 13; "later" falls due at 14.
            deck.buildRevisionQueue();
            Assert.Equal(14, deck.currentRepetitionID);
            Assert.Equal("later", deck.getNextQuestion().Question);
            Assert.Null(deck.getNextQuestion());
            deck.CloseFileStream();
        }

        [Fact]
        public void EmptyDeckGivesNoQuestion()
        {
            SRSQuestionsClass deck = SRSQuestionsClass.OpenExisting(WriteSrs("empty.srs", 2));

            deck.buildRevisionQueue();
            Assert.Null(deck.getNextQuestion());
            // Building a second round on an empty deck still yields null.
            deck.buildRevisionQueue();
            Assert.Null(deck.getNextQuestion());
            deck.CloseFileStream();
        }

        [Theory]
        [InlineData(2.5f, 0, 0, 1.7)]
        [InlineData(2.5f, 1, 1, 1.96)]
        [InlineData(2.5f, 2, 5, 2.18)]
        [InlineData(2.5f, 3, 25, 2.36)]
        [InlineData(0f, 4, 16, 1.3)]
        [InlineData(3f, 5, 156, 2.6)]
        public void GradeSetsIntervalAndEase(float eFactor, int grade, int interval, double ease)
        {
            SRSQuestionsClass deck = new SRSQuestionsClass();
            deck.currentRepetitionID = 6;
            DataField card = new DataField();
            card.eFactor = eFactor;
            card.interval = 40;

            deck.setQuestionResult(card, grade);

            Assert.Equal(interval, card.interval);
            Assert.Equal(6, card.lastChecked);
            Assert.Equal(ease, card.eFactor, 4);
        }
    }
}
