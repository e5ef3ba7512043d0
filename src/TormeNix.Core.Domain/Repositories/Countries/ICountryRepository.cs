/*
 * Country persistence plus lookup by country code.
 */
using TormeNix.Core.Domain.Entities.Countries;

namespace TormeNix.Core.Domain.Repositories.Countries
{
    public interface ICountryRepository : IRepository<Country, int>
    {
        Country GetByCode(string code);
    }
}
