namespace Obratia.Glimpse.Core.Settings;

public enum Device
{
	CPU,
	/// <summary>
	/// GPU1 is 128, so GPU2 and GPU3 follow as 129 and 130.
	/// </summary>
	GPU1 = 128,
	GPU2,
	GPU3,
};

public enum Resizer
{
	AllowBypass,
	Always,
}
