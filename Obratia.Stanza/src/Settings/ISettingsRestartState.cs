/*
 * Exposes a single read-only flag telling whether a restart is required.
 */
namespace Obratia.Stanza.Settings;

public interface ISettingsRestartState
{
    bool RestartRequired { get; }
}
