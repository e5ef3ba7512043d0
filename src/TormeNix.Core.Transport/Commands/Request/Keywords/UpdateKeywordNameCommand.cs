/*
 * Serializable request command that pairs a keyword's integer id with a new name string.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Keywords
{
    [Serializable]
    public class UpdateKeywordNameCommand : BaseCommand
    {
        public int KeywordId { get; set; }
        public string KeywordName { get; set; }
    }
}
