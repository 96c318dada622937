/*
 * Replaces the allowed values in the OpenAPI schema of an enum or nullable enum with the enum's
 * member names as strings.
 */
using System;
using Microsoft.OpenApi.Any;
using Swashbuckle.AspNetCore.SwaggerGen;

internal class EnumAllNamesSchemaFilter: ISchemaFilter
{
    public void Apply(Microsoft.OpenApi.Models.OpenApiSchema schema, SchemaFilterContext context)
    {
        // Unwrapping Nullable<T> lets a nullable enum property get its names too; other types
        // leave the schema untouched.
        Type t = Nullable.GetUnderlyingType(context.Type) ?? context.Type;
        if (!t.IsEnum) return;
        string[] names = Enum.GetNames(t);
        schema.Enum.Clear();
        foreach (var n in names)
            schema.Enum.Add(new OpenApiString(n));
    }
}
