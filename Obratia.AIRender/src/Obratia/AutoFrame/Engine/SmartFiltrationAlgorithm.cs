/*
 * Three smart filtration algorithm choices, declared without a JSON converter attribute.
 */
namespace Obratia.AutoFrame.Engine;

public enum SmartFiltrationAlgorithm
{
    Hybrid,
    Gmm,
    Cliff
}
