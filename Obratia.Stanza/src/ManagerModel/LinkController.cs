using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.Controllers;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// The player routes of a worker process under the link a main node proxies /play to
/// (/link{token}/master.m3u8?path=...): the token must be one this process issued for the path,
/// and not expired.
/// </summary>
[Route("link{token}")]
public class LinkController : PlayController
{
    private readonly ManagerModelProvider _managerModelProvider;

    public LinkController(ManagerModelProvider managerModelProvider,
                          IPhysicalPathResolver physicalPathResolver,
                          IOptionsSnapshot<ContainerSettings> containerSettings,
                          ILogger<Glimpse.Core.Models.ManagerModel> logger,
                          IDataAccessFacade dataAccessFacade)
        : base(managerModelProvider, physicalPathResolver, containerSettings, logger, dataAccessFacade)
    {
        _managerModelProvider = managerModelProvider;
    }

    public override void OnActionExecuting(ActionExecutingContext context)
    {
        var token = RouteData.Values["token"] as string;
        var path = Request.Query["path"].FirstOrDefault();
        if (string.IsNullOrEmpty(token) || !_managerModelProvider.IsValidLocalToken(path ?? string.Empty, token))
        {
            context.Result = NotFound();
            return;
        }

        base.OnActionExecuting(context);
    }
}
