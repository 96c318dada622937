/*
 * Four focus transition modes: hold, snap, smooth and track.
 */
namespace Obratia.AutoFrame.Pipeline;

public enum FocusTransition
{
    Hold,
    Snap,
    Smooth,
    Track
}
