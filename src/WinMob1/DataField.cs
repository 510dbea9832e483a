namespace WinMob1
{
      /// <summary>
      /// One card of the deck: its text, and the state the review algorithm keeps for it
      /// </summary>
      public class DataField
      {
            public string Question;
            public string Answer;
            public string Notes;
            /// <summary>
            /// repetition IDs to wait after lastChecked before the card is due again
            /// </summary>
            public int interval;
            /// <summary>
            /// repetition ID of the last review
            /// </summary>
            public int lastChecked;
            /// <summary>
            /// ease factor, which scales the interval for grades 3 to 5
            /// </summary>
            public float eFactor;
      }
}
