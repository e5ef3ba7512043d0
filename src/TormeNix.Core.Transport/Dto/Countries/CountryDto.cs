/*
 * Serializable copy of Country that CoreMapper fills member for member, Google top-level domain
 * included.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Countries
{
    [Serializable]
    public class CountryDto
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string GoogleTopLevelDomain { get; set; }
    }
}
