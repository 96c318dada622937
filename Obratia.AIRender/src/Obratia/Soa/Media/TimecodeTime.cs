/*
 * Sequential-layout timecode whose fields stay in declared order, with Frames as Int16.
 */
using System.Runtime.InteropServices;

namespace Obratia.Soa.Media;

[StructLayout(LayoutKind.Sequential)]
public struct TimeCodeTime
{
	public Byte Hours;
	public Byte Minutes;
	public Byte Seconds;
	public Int16 Frames;
}
