// Stand-in for Volo.Abp.Ddd.Application.Contracts, which the registry does not serve: only the two
// types this program uses.
using System.Collections.Generic;

namespace Volo.Abp.Application.Services
{
    /// <summary>
    /// Marks an application service; ABP serves such a service over HTTP.
    /// </summary>
    public interface IApplicationService : IRemoteService
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// One page of a list, with the count of all matches.
    /// </summary>
    public class PagedResultDto<T>
    {
        public long TotalCount { get; set; }

        public List<T> Items { get; set; }
    }
}
