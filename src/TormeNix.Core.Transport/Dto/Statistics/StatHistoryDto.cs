using System;

namespace TormeNix.Core.Transport.Dto.Statistics
{
    /// <summary>
    /// Represent the rank, date of check and comment for a specific keyword
    /// </summary>
    [Serializable]
    public class StatHistoryDto
    {
        #region Membres privés
        /// <summary>
        /// Both positions are nullable, so a missing position stays null rather than reading as 0.
        /// Each engine's value is independent of the other.
        /// </summary>
        private int? googlePosition;
        private int? bingPosition;
        /// <summary>
        /// CheckDate is not nullable. Left unset, it is DateTime.MinValue.
        /// </summary>
        private DateTime checkDate;
        /// <summary>
        /// This is the only field StatHistoryDto has beyond the three in StatHistoryPositionDto.
        /// </summary>
        private string comment;
        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Position Google
        /// </summary>
        public int? GooglePosition
        {
            get { return googlePosition; }
            set { googlePosition = value; }
        }

        /// <summary>
        /// Position Bing
        /// </summary>
        public int? BingPosition
        {
            get { return bingPosition; }
            set { bingPosition = value; }
        }

        /// <summary>
        /// Date and time of check
        /// </summary>
        public DateTime CheckDate
        {
            get { return checkDate; }
            set { checkDate = value; }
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
