/*
 * Query service reached as GET /CountriesService/GetAllCountries, returning country DTOs.
 */
using TormeNix.Core.Transport.Dto.Countries;

namespace TormeNix.Server.ServiceContracts.QueryServices
{
    public interface ICountriesService
    {
        CountryDto[] GetAllCountries();
    }
}
