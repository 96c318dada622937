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
	/// <summary>
	/// The first GPU; the GPU picked for a model is Gpu0 plus its index.
	/// </summary>
	Gpu0 = GPU1,
	/// <summary>
	/// NVIDIA devices start at the first GPU, so the CUDA device id is the offset from here.
	/// </summary>
	GpuNvidiaCuda = Gpu0,
	/// <summary>
	/// Profile of devices showing small pictures; from here on an interlaced source keeps one
	/// field by default.
	/// </summary>
	SmallHeight = 256,
};

public enum Resizer
{
	AllowBypass,
	Always,
}
