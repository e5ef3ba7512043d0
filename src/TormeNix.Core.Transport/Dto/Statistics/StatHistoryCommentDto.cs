using System;

namespace TormeNix.Core.Transport.Dto.Statistics
{
  /// <summary>
  /// Ties a comment to a statistic by StatisticId and a timestamp. Unlike StatHistoryDto, it holds
  /// no positions.
  /// </summary>
  [Serializable]
  public class StatHistoryCommentDto
  {
    #region Membres privés
    private int statisticId;
    private DateTime dateTime;
    private string comment;
    #endregion

    #region Propriétés publiques
    /// <summary>
    /// Statistic ID
    /// </summary>
    public int StatisticId
    {
      get { return statisticId; }
      set { statisticId = value; }
    }

    /// <summary>
    /// Date and time of saved comment
    /// </summary>
    public DateTime DateTime
    {
      // An unset DateTime reads as DateTime.MinValue, not null.
      get { return dateTime; }
      set { dateTime = value; }
    }

    /// <summary>
    /// Comment on those results
    /// </summary>
    public string Comment
    {
      get { return comment; }
      set { comment = value; }
    }
    #endregion
  }
}
