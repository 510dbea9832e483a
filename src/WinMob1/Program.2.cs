using System.Windows.Forms;

namespace WinMob1
{
      /// <summary>
      /// Selects the reader and writer, and the kind of header used.
      /// </summary>
      public enum FileType { SRS, XML };
}
