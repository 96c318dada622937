using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Obratia.Stanza;

public class SwaggerBearerSecurityFilter : IOperationFilter
{
   public const string SchemeId = "Bearer";

   // Stanza issues two credentials, and BOTH travel as Authorization: Bearer <value>.
   // They tell themselves apart by shape — a personal access token starts "stz_", a
   // session token is a JWT that begins "eyJ" — which is what lets one Authorize dialog
   // serve both kinds of caller.
   public const string Description =
      "Paste **either** Stanza credential — both are sent as `Authorization: Bearer <value>`, and Stanza tells them apart by the value's shape.\n\n" +
      "* **Personal access token** (`stz_…`) — the long-lived credential. Mint one with `POST /api/api-tokens` while signed in, and copy the `secret` from the response; it is shown once and cannot be recovered afterwards. Works the same way in BuiltIn and OpenID Connect mode.\n" +
      "* **Session token** (`eyJ…`) — a short-lived Stanza JWT from `POST /api/users/jwt-login`. BuiltIn mode only, and it expires after 120 minutes.\n\n" +
      "Enter the value on its own. Do not type the word \"Bearer\" — it is added for you.";

   /// <summary>
   /// Http type with scheme "bearer" makes the UI prepend "Bearer " itself, which is why the
   /// description says not to type it.
   /// </summary>
   public static OpenApiSecurityScheme Definition() => new()
   {
      Name = "Authorization",
      Type = SecuritySchemeType.Http,
      Scheme = "bearer",
      In = ParameterLocation.Header,
      Description = Description
   };

   // Advertises the Authorize control and names it in Authorize the way the PAT is actually
   // sent, so a developer invoking the API from Swagger knows what to present.
   public void Apply(OpenApiOperation operation, OperationFilterContext context)
   {
      // Anonymous endpoints get neither the requirement nor a 401 entry.
      if (AllowsAnonymous(context))
         return;

      // References the scheme by SchemeId, so the definition must be registered under that same id
      // or the reference dangles.
      operation.Security.Add(new OpenApiSecurityRequirement
      {
         [new OpenApiSecurityScheme { Reference = new OpenApiReference { Type = ReferenceType.SecurityScheme, Id = SchemeId } }] = System.Array.Empty<string>()
      });
      // TryAdd keeps any 401 the operation already declares.
      operation.Responses.TryAdd("401", new OpenApiResponse { Description = "No credential, or one that is unknown, expired or revoked." });
   }

   /// <summary>
   /// AllowAnonymous counts on the action or on its declaring controller; inherited attributes
   /// count too.
   /// </summary>
   static bool AllowsAnonymous(OperationFilterContext context) =>
      context.MethodInfo is not null &&
      (context!.MethodInfo.GetCustomAttributes(true).OfType<IAllowAnonymous>().Any() ||
       (context.MethodInfo.DeclaringType?.GetCustomAttributes(true).OfType<IAllowAnonymous>().Any() ?? false));
}
