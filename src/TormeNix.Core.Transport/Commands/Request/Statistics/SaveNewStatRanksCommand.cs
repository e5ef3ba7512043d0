/*
 * Serializable request command that records one check item's Bing and Google positions for a given
 * check date.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
    [Serializable]
    public class SaveNewStatRanksCommand : BaseCommand
    {
        public int CheckItemId { get; set; }
        /// <summary>
        /// Both positions are nullable, so either one can be left without a value.
        /// </summary>
        public int? BingPosition { get; set; }
        public int? GooglePosition { get; set; }
        public DateTime CheckDate { get; set; }
    }
}
