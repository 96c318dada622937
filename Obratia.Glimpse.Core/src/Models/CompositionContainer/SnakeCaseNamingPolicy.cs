/*
 * Supplies System.Text.Json with snake_case property names through one shared instance, so
 * OutputFormat becomes output_format.
 */
using System.Text.Json;

namespace Obratia.Glimpse.Core.Models.CompositionContainer;

public class SnakeCaseNamingPolicy : JsonNamingPolicy
{
    public static SnakeCaseNamingPolicy Instance { get; } = new SnakeCaseNamingPolicy();

    public override string ConvertName(string name)
    {
        return NewtonsoftStringUtils.ToSnakeCase(name);
    }
}
