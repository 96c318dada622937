/*
 * Rewrites the multipart form schema of actions that take an uploaded file, so Swagger shows one
 * binary "File" field instead of the file object's separate properties. It returns early unless
 * the request body is multipart/form-data and the action has an IFormFile parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Obratia.Stanza;

public class SwaggerFileOperationFilter : IOperationFilter
{
    /// <summary>
    /// IFormFile's own property names plus "formFile"; any form property with one of these keys is
    /// dropped.
    /// </summary>
    readonly string[] _oldFileParams = { "ContentType", "ContentDisposition", "Headers", "Length", "Name", "FileName", "formFile" };

    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        var requestBodyType = "multipart/form-data";
        // The media type key is matched ignoring case.
        if (operation.RequestBody == null || operation.RequestBody.Content.Any(request =>
            request.Key.Equals(requestBodyType, StringComparison.InvariantCultureIgnoreCase)) == false)
            return;
        var fileParams =
        from parameter in context.MethodInfo.GetParameters()
        where parameter.ParameterType == typeof(Microsoft.AspNetCore.Http.IFormFile)
        select parameter;
        if (!fileParams.Any())
            return;
        var multiPartRequest = operation.RequestBody.Content[requestBodyType];
        // restructurizacia na poradie 1. obsah suboru a filename
        var newProperties = (from x in multiPartRequest.Schema.Properties
                             where _oldFileParams.Contains(x.Key) == false
                             select x).ToList();
        newProperties.Insert(0, new KeyValuePair<string, OpenApiSchema>("File", new OpenApiSchema { Type = "string", Format = "binary" }));
        // Rebuilding the dictionary from the list puts "File" first in the form.
        multiPartRequest.Schema.Properties = newProperties.ToDictionary(k => k.Key, v => v.Value);
    }
}
