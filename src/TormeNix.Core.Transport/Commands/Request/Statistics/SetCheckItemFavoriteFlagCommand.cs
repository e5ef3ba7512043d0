/*
 * Serializable request carrying only a check item id and one MarkedForCheck flag; these read 0 and
 * false when unset.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
    [Serializable]
    public class SetCheckItemFavoriteFlagCommand : BaseCommand
    {
      // CheckItem ID
      private int checkItemId;

      // MarkedForCheck
      private bool markedForCheck;

      // CheckItemId
      public int CheckItemId
      {
        get { return checkItemId; }
        set { checkItemId = value; }
      }

      // MarkedForCheck
      public bool MarkedForCheck
      {
        set { markedForCheck = value; }
        get { return markedForCheck; }
      }
    }
}
