/*
 * Returns every country as a DTO: it loads the entities from the repository and maps each one with
 * AutoMapper's static mapper into an array. A Country to CountryDto map must be configured.
 */
namespace TormeNix.Server.Services.QueryServices {
    using System.Linq;
    using AutoMapper;
    using Core.Domain.Entities.Countries;
    using Core.Domain.Repositories.Countries;
    using Core.Transport.Dto.Countries;
    using ServiceContracts.QueryServices;

    public class CountriesService : ICountriesService {
        public ICountryRepository CountryRepository { get; set; }

        #region ICountriesService Members

        public CountryDto[] GetAllCountries() {
            return CountryRepository.GetAll().Select(Mapper.Map<Country, CountryDto>).ToArray();
        }

        #endregion
    }
}
