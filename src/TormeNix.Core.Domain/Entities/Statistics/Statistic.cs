/*
 * One rank check of a CheckItem at CheckDate: nullable Google and Bing positions, their changes
 * and a free-text comment.
 */
using System;

namespace TormeNix.Core.Domain.Entities.Statistics
{
    public class Statistic : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual CheckItem CheckItem { get; set; }
        public virtual int? GooglePosition { get; set; }
        public virtual int? BingPosition { get; set; }
        public virtual int? GoogleChange { get; set; }
        public virtual int? BingChange { get; set; }
        public virtual DateTime CheckDate { get; set; }
        /// <summary>
        /// Edited through IStatisticRepository.UpdateComment and read back as
        /// StatHistoryCommentDto.
        /// </summary>
        public virtual string Comment { get; set; }
    }
}
