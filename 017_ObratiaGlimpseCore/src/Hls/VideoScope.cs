namespace Obratia.Glimpse.Core.Hls;

public enum VideoScope { 
	/// <summary>
	/// None is -1, so LumaScope is zero and default(VideoScope) is LumaScope, not None.
	/// </summary>
	None = -1,
	LumaScope,
	VectorScope,
	ComponentParade
};
