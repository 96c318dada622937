/*
 * Resolves a string path to a GlimPath through a single method.
 */
namespace Obratia.Glimpse.Core;

public interface IPhysicalPathResolver
{
	public GlimPath ResolvePath(string path);
}
