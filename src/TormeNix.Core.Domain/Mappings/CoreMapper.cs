/*
 * Registers all entity-to-DTO maps in AutoMapper's static Mapper in one Initialize call, so
 * Configure has to run before anything calls Mapper.Map. Most maps copy same-named members and use
 * AutoMapper flattening, which turns Country.Id into CountryId. Explicit ForMember calls cover
 * renamed members and the fields that are reached through Country and LastStat.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AutoMapper;
using AutoMapper.Configuration;
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Domain.Entities.Countries;
using TormeNix.Core.Domain.Entities.Keywords;
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Domain.Entities.Sites;
using TormeNix.Core.Domain.Entities.Statistics;
using TormeNix.Core.Transport.Dto.Campaigns;
using TormeNix.Core.Transport.Dto.Countries;
using TormeNix.Core.Transport.Dto.Keywords;
using TormeNix.Core.Transport.Dto.Proxies;
using TormeNix.Core.Transport.Dto.Sites;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Core.Domain.Mappings
{
    /// <summary>
    /// Configures the entity-to-DTO maps that the repositories and services use.
    /// </summary>
    public static class CoreMapper
    {
        public static void Configure()
        {
            // Initialize builds the whole configuration at once; mapping a type pair not listed
            // here throws when Map is called.
            Mapper.Initialize(cfg =>
                {
                    // members only: AutoMapper 8 tries every LINQ extension method on each source type,
                    // and the generic constraints of .NET 7+'s LINQ refuse some of them
                    ((List<MethodInfo>)((IProfileConfiguration)cfg).SourceExtensionMethods).Clear();
                    cfg.CreateMap<Campaign, CampaignDto>();
                    cfg.CreateMap<Keyword, KeywordDto>();
                    cfg.CreateMap<Site, SiteDto>();
                    cfg.CreateMap<Country, CountryDto>();
                    cfg.CreateMap<Proxy, ProxyDto>();
                    // Flattening fills CountryId from Country.Id and ProxyId from Proxy.Id.
                    cfg.CreateMap<CountryProxy, CountryProxyDto>();
                    // KeywordId, SiteId, CountryId, CampaignId and ProxyId come from flattening; a
                    // null Campaign or Proxy leaves its nullable ID null.
                    cfg.CreateMap<CheckItem, CheckItemDto>();
                    // Statistic has three maps, and the destination type requested at Map time
                    // decides which one applies.
                    cfg.CreateMap<Statistic, StatHistoryPositionDto>();
                    cfg.CreateMap<Statistic, StatHistoryDto>();
                    // The names differ here: Id becomes StatisticId and CheckDate becomes
                    // DateTime.
                    cfg.CreateMap<Statistic, StatHistoryCommentDto>()
                        .ForMember(dto => dto.StatisticId, opt => opt.MapFrom(stat => stat.Id))
                        .ForMember(dto => dto.DateTime, opt => opt.MapFrom(stat => stat.CheckDate));
                    // Builds one flat row per check item. GoogleTopLevelDomain comes from Country,
                    // and the ranks and changes come from LastStat. AutoMapper's MapFrom
                    // expressions are null-safe, so an item with no statistic gets null ranks.
                    // CheckDate is a non-nullable DateTime, and that is why LastRankCheck needs
                    // its explicit null test: without the test it would get DateTime.MinValue
                    // instead of null.
                    cfg.CreateMap<CheckItem, StatisticFlatDto>()
                        .ForMember(dto => dto.CheckItemId, opt => opt.MapFrom(item => item.Id))
                        .ForMember(dto => dto.GoogleTopLevelDomain, opt => opt.MapFrom(item => item.Country.GoogleTopLevelDomain))
                        .ForMember(dto => dto.GoogleRank, opt => opt.MapFrom(item => item.LastStat.GooglePosition))
                        .ForMember(dto => dto.BingRank, opt => opt.MapFrom(item => item.LastStat.BingPosition))
                        .ForMember(dto => dto.GoogleRankChange, opt => opt.MapFrom(item => item.LastStat.GoogleChange))
                        .ForMember(dto => dto.BingRankChange, opt => opt.MapFrom(item => item.LastStat.BingChange))
                        .ForMember(dto => dto.LastRankCheck, opt => opt.MapFrom(item => item.LastStat == null ? (DateTime?)null : item.LastStat.CheckDate));
                });
        }
    }
}
