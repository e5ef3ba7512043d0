/*
 * Serializable keyword copy that CoreMapper fills from Keyword by matching names.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Keywords
{
    [Serializable]
    public class KeywordDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
