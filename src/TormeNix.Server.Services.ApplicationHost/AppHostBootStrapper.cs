/*
 * Exposes one static entry point that runs the core mapping configuration.
 */
using TormeNix.Core.Domain.Mappings;

namespace TormeNix.Server.Services.ApplicationHost
{
    public class AppHostBootStrapper
    {
        public static void Configure()
        {
            CoreMapper.Configure();
        }
    }
}
