/*
 * Serializable record of one check result: nullable Google and Bing positions with the check date,
 * the same shape as StatHistoryDto without its comment.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Statistics
{
    [Serializable]
    public class StatHistoryPositionDto
    {
        #region Membres privés
        /// <summary>
        /// Positions are nullable, so a position can be absent (null) rather than 0.
        /// </summary>
        private int? googlePosition;
        private int? bingPosition;
        /// <summary>
        /// This DateTime reads DateTime.MinValue when never set.
        /// </summary>
        private DateTime checkDate;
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
        #endregion
    }
}
