using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Globalization;


namespace WinMob1
{
      /// <summary>
      /// Contains both Type of file, and the File itself
      /// </summary>
      
     [XmlRootAttribute(Namespace = "srssystem", ElementName = "srsquestions", IsNullable = false)]
     [XmlTypeAttribute(Namespace = "srssystem")]
      public class SRSQuestionsClass
      {
            private FileType fType;
            private FileStream fStream;
            
            #region deckFile
            [XmlElement(ElementName = "item")]
            public List<DataField> deck;
            [XmlAttribute(AttributeName = "repetitionID")]
            public int currentRepetitionID;
            /// <summary>
            /// revision queue built from the deck
            /// </summary>
            [XmlIgnore]
            public List<DataField> queue;
            #endregion deckFile

            
            #region file handling
            /// <summary>
            /// Returns the backing stream of the file
            /// </summary>
            /// <returns></returns>
            public FileStream GetFileStream()
            {
                  return fStream;
            }
            /// <summary>
            /// closes the backing file stream of the questions object
            /// </summary>
            public void CloseFileStream()
            {
                  if (fStream != null)
                        fStream.Close();
                  // The field is cleared even when it was already null, so calling this twice does
                  // nothing.
                  fStream = null;
            }
            public SRSQuestionsClass()
            {
                  fStream = null;
                  deck = new List<DataField>();
                  currentRepetitionID = 0;
                  fType = FileType.SRS;
            }
            #endregion file handling
            
            #region SRS Control Algorithm
            /// <summary>
            /// returns a DataField question, and removes it from the queues
            /// </summary>
            /// <returns></returns>
            public DataField getNextQuestion()
            {
                  if (queue == null || queue.Count == 0)
                        return null;
                  DataField question;
                  // The queue is sorted by urgency, so the front item is the most urgent one.
                  question = queue.First();
                  queue.RemoveAt(0);
                  return question;
            }
            /// <summary>
            /// Builds the revision queue by comparing the current CRI with the LCI and the question interval
            /// If no question is due yet, the repetition ID is advanced until the queue is not empty
            /// </summary>
            public void buildRevisionQueue()
            {
                  // The first call only creates the queue; each later call also moves to the next
                  // repetition ID before collecting due cards.
                  if (queue == null)
                        queue = new List<DataField>();
                  else
                        currentRepetitionID++;
                  foreach (DataField f in deck)
                  {
                        // A card is due when at least "interval" repetition IDs have passed since
                        // it was last checked. For example, lastChecked 3 with interval 5 gives a
                        // due ID of 8 or later.
                        if (f.lastChecked <= (currentRepetitionID - f.interval))
                              queue.Add(f);
                  }
                  // When nothing is due, the method calls itself, which raises the ID again until
                  // some card falls due. An empty deck stops the recursion.
                  if (queue.Count == 0 && deck.Count != 0)
                  {
                        this.buildRevisionQueue();
                  }
                  else
                  {
                        UrgencyComparer c = new UrgencyComparer();
                        queue.Sort(c);
                  }
            }
            /// <summary>
            /// Sets the question results, recomputing the value for interval and ensuring that the eFactor is in a valid range. 
            /// </summary>
            /// <param name="question"></param>
            /// <param name="result"></param>
            internal void setQuestionResult(DataField question, int result)
            {
                  if (question != null)
                  {
                        // The ease is clamped to 1.3 through 2.5 before it is used, so stored
                        // values outside that range never reach the interval formula.
                        if (question.eFactor == 0.0 || question.eFactor < 1.3)
                              question.eFactor = 1.3f;
                        else if (question.eFactor > 2.5)
                              question.eFactor = 2.5f;
                        if (result == 0)
                              question.interval = 0;
                        else if (result == 1)
                              question.interval = 1;
                        else if (result == 2)
                              question.interval = 5;
                        else
                              //the following formula is a modified version of the interval recomputation formula to take into account the lower limit of 0.
                              question.interval = (int)(10 * Math.Pow(question.eFactor, result - 2));
                        // The card is stamped with the current repetition ID, which is the base
                        // for the due check in buildRevisionQueue.
                        question.lastChecked = currentRepetitionID;
                        // The ease update runs after the interval, so it affects only the next
                        // review. Grade 5 adds 0.1, grade 4 adds 0, and grade 3 subtracts 0.14.
                        question.eFactor = question.eFactor + (0.1f - ((5 - result) * (0.08f + ((5 - result) * 0.02f))));
                  }
            }
            #endregion SRS Control Algorithm
            #region Load and save

            private void _ReadSRS()
            {
                  try
                  {
                        TextReader tr = new StreamReader(fStream, Encoding.Unicode);
                        string header = tr.ReadLine();
                        header = tr.ReadLine();
                        // The second line holds the repetition ID, because the first line only
                        // carries the "SRS" marker that OpenExisting already matched.
                        currentRepetitionID = Convert.ToInt32(header);
                        string text = tr.ReadToEnd();
                        // Records end with character 29 and fields are split by character 30,
                        // matching _SaveSRS; any text holding either character will break the
                        // layout on reload.
                        char[] separator = new char[] { (char)29 };
                        string[] dataRows = text.Split(separator);
                        string[] fields = null;
                        foreach (string dataRow in dataRows)
                        {
                              // The saver ends every record with character 29, so splitting leaves
                              // one trailing empty string that has to be skipped.
                              if (dataRow != "")
                              {
                                    fields = dataRow.Split((char)30);
                                    DataField df = new DataField();
                                    df.Question = fields[0];
                                    df.Answer = fields[1];
                                    df.Notes = fields[2];
                                    df.interval = Convert.ToInt32(fields[3]);
                                    df.lastChecked = Convert.ToInt32(fields[4]);
                                    // The German number format is used on both read and save, so
                                    // files round-trip the same whatever the machine culture is.
                                    df.eFactor = Convert.ToSingle(fields[5],System.Globalization.CultureInfo.GetCultureInfo("de-DE").NumberFormat);
                                    deck.Add(df);
                              }
                        }
                  }
                  catch (FileNotFoundException ex)
                  {
                        throw ex;
                  }
            }

            private void _SaveSRS()
            {
                  try
                  {                                                                                 
                        TextWriter tw = new StreamWriter(fStream, Encoding.Unicode);
                        // SRS lines end in CR LF on every platform, as OpenExisting's signature expects.
                        tw.NewLine = "\r\n";
                        tw.WriteLine("SRS");
                        tw.WriteLine(currentRepetitionID.ToString());
                        foreach (DataField dataRow in deck)
                        {
                              tw.Write(dataRow.Question + (char)30 + dataRow.Answer + (char)30 + dataRow.Notes + (char)30 + dataRow.interval.ToString() + (char)30 + dataRow.lastChecked.ToString() + (char)30 + dataRow.eFactor.ToString(System.Globalization.CultureInfo.GetCultureInfo("de-DE").NumberFormat) + (char)29);
                        }
                        // The writer is flushed but not closed, so the stream stays owned by this
                        // object until CloseFileStream is called.
                        tw.Flush();
                  }
                  catch (Exception ex)
                  {
                        throw ex;
                  }
            }

            private static SRSQuestionsClass _ReadXML(FileStream fStream)
            {
                  try
                  {
                        TextReader tr = new StreamReader(fStream);
                        XmlSerializer serializer = new XmlSerializer(typeof(SRSQuestionsClass));
                        SRSQuestionsClass loaded = (SRSQuestionsClass)serializer.Deserialize(tr);
                        // The loaded object remembers its XML origin, so a plain Save() writes XML
                        // back.
                        loaded.fType = FileType.XML;
                        return loaded;
                  }
                  catch (Exception ex)
                  {
                        throw ex;
                  }
            }
            private void _SaveXML(FileStream fStream)
            {
                  try
                  {
                        TextWriter tw = new StreamWriter(fStream, Encoding.Unicode);
                        XmlSerializer serializer = new XmlSerializer(typeof(SRSQuestionsClass));
                        serializer.Serialize(tw, this);
                  }
                  catch (Exception ex)
                  {
                        throw ex;
                  }
            }
            
            /// <summary>
            /// saves the content in either SRS or XML Format
            /// </summary>
            /// <param name="type"></param>
            /// <param name="f"></param>
            public void Save(FileType type, FileStream f)
            {
                  fType = type;
                  // A stream still held from before, such as the old file of a save as, is let go.
                  if (fStream != null && fStream != f)
                        fStream.Close();
                  fStream = f;
                  string s = fStream.Name;
                  // The stream is reopened with FileMode.Create on the same path, which truncates
                  // the file so the old content can't leave trailing bytes behind.
                  fStream.Close();
                  fStream = new FileStream(s, FileMode.Create);
                  if (type == FileType.SRS)
                        this._SaveSRS();
                  else if (type == FileType.XML)
                        this._SaveXML(fStream);
            }
            /// <summary>
            /// This reuses the file type and stream kept from the last load or save, so it needs
            /// one of those to have happened first.
            /// </summary>
            public void Save()
            {
                  Save(fType, fStream);
            }
            #endregion load and save

            #region static utility methods
            /// <summary>
            ///  compares two byte arrays
            /// </summary>
            /// <param name="b1"></param>
            /// <param name="b2"></param>
            /// <returns></returns>
          public static bool CompareArray(byte[] b1, byte[] b2)
            {
                  // Arrays of different lengths are never equal, and the loop that follows relies
                  // on the lengths matching.
                  if (b1.Length != b2.Length)
                        return false;
                  else
                  {
                        for (int i = 0; i < b1.Length; i++)
                        {
                              if (b1[i] != b2[i])
                                    return false;
                        }
                        return true;
                  }
            }
            /// <summary>
            /// opens an existing file, and returns it as a SRSQuestionsClass object.
            /// </summary>
            /// <param name="fName"></param>
            /// <returns></returns>
            public static SRSQuestionsClass OpenExisting(string fName)
            {
                  FileStream fInput = null;
                  try
                  {
                        SRSQuestionsClass tmpFile = null;
                        fInput = new FileStream(fName, FileMode.Open);
                        byte[] header = new byte[12];
                        // Each signature is a UTF-16 little-endian byte order mark followed by the
                        // first characters written by the matching saver.
                        byte[] sCheck = { 0xFF, 0xFE, 0x53, 0x00, 0x52, 0x00, 0x53, 0x00, 0x0D, 0x00, 0x0A, 0x00 };
                        byte[] xCheck = { 0xFF, 0xFE, 0x3C, 0x00, 0x3F, 0x00, 0x78, 0x00, 0x6D, 0x00, 0x6C, 0x00};
                        fInput.Read(header, 0, header.Length);
                        // The stream is rewound so each reader starts at the byte order mark and
                        // the first line.
                        fInput.Position = 0;
                        if (CompareArray(header, sCheck))
                        {
                              tmpFile = new SRSQuestionsClass();
                              tmpFile.fStream = fInput;
                              tmpFile._ReadSRS();
                        }
                        else if (CompareArray(header, xCheck))
                        {
                              tmpFile = _ReadXML(fInput);
                              tmpFile.fStream = fInput;
                        }
                        else
                              // If neither header matches, the file is closed and this returns null.
                              fInput.Close();
                        return tmpFile;
                  }
                  catch (Exception ex)
                  {
                        // A file that fails to read is closed, as a refused one is.
                        if (fInput != null)
                              fInput.Close();
                        throw ex;
                  }
            }
            #endregion static utility methods
      }
}
