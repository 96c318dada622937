/*
 * Reports whether the admin password must change, and lets callers signal that it was updated.
 */
namespace Obratia.Stanza.Settings;

public interface IAdminPasswordState
{
    bool AdminPasswordChangeNeeded { get; }

    void AdminPasswordUpdated();
}
