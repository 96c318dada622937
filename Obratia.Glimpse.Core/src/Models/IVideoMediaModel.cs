/*
 * Disposable consumer that takes video samples one at a time and can drain them.
 */
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

public interface IVideoMediaModel : System.IDisposable
{
	void Write(CVideoSample sample);
	void Drain();
}
