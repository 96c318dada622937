namespace Obratia.Glimpse.Core.Hls;

public enum VideoScope { 
	/// <summary>
	/// None is -1, so LumaScope is zero and default(VideoScope) is LumaScope, not None.
	/// </summary>
	None = -1,
	LumaScope,
	VectorScope,
	ComponentParade,
	/// <summary>
	/// The picture fitted or filled to the frame, i.e. no scope: both equal None, so FIT | FILL is None.
	/// </summary>
	FIT = None,
	FILL = None
};
