namespace TormeNix.Server.Services.QueryServices
{
    #region

    using Core.Domain.Repositories.Proxies;
    using Core.Transport.Dto.Proxies;
    using ServiceContracts.QueryServices;

    #endregion

    /// <summary>
    /// Service-class for handling business state for <see cref="ProxyDto"/>. 
    /// </summary>
    public class ProxiesService : IProxiesService
    {
        #region IProxyRepository ProxyRepository

        /// <summary>
        /// Gets or sets the ProxyRepository value
        /// </summary>
        /// <value>
        /// The ProxyRepository
        /// </value>
        public IProxyRepository ProxyRepository { get; set; }

        #endregion

        /// <summary>
        /// Both queries pass straight through to the repository. The service adds no filtering or
        /// checks of its own.
        /// </summary>
        public ProxyViewDataDto GetProxyViewData(int proxyId)
        {
            return ProxyRepository.GetProxyViewData(proxyId);
        }

        public ProxyDto[] GetAllProxies()
        {
            return ProxyRepository.GetAllProxies();
        }
    }
}
