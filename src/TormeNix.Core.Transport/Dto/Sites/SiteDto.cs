/*
 * Serializable site copy that CoreMapper fills from Site by matching names.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Sites
{
    [Serializable]
    public class SiteDto
    {
        public int Id { get; set; }
        public string Url { get; set; }
    }
}
