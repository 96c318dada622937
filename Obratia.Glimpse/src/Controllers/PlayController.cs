using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Models;
using Obratia.Glimpse.Core.Settings;

namespace Obratia.Glimpse.Controllers
{
	/// <summary>
	/// The HLS player routes under /play of a worker process.
	/// </summary>
	[Route("play")]
	public class PlayController : BasePlayController
	{
		public PlayController(IManagerModelProvider managerModelProvider,
		                      IPhysicalPathResolver physicalPathResolver,
		                      IOptionsSnapshot<ContainerSettings> containerSettings,
		                      ILogger<ManagerModel> logger,
		                      IDataAccessFacade dataAccessFacade)
			: base(managerModelProvider, physicalPathResolver, containerSettings, logger, dataAccessFacade)
		{
		}

		/// <summary>
		/// The user is the one the main node forwarded the request for (its userName query value),
		/// else the signed-in user; overlays name them.
		/// </summary>
		public override void OnActionExecuting(ActionExecutingContext context)
		{
			UserName = Request.Query["userName"].FirstOrDefault() ?? User?.Identity?.Name;
			base.OnActionExecuting(context);
		}
	}
}
