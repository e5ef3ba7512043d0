/*
 * Serializable request command that carries several StatCommentDto entries together in one array.
 */
using System;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
    [Serializable]
    public class UpdateStatsHistoryCommentsCommand : BaseCommand
    {
        public StatCommentDto[] StatComments { get; set; }
    }
}
