using System.Collections.Generic;

namespace WinMob1
{
      /// <summary>
      /// Sorts the revision queue so that the most overdue card comes first: a card falls due at
      /// lastChecked + interval, and the earlier it fell due, the more urgent it is.
      /// </summary>
      public class UrgencyComparer : IComparer<DataField>
      {
            public int Compare(DataField x, DataField y)
            {
                  return (x.lastChecked + x.interval).CompareTo(y.lastChecked + y.interval);
            }
      }
}
