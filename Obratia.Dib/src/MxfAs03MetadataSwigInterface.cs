/*
 * Exposes only a native handle accessor, hidden from code completion by EditorBrowsable.
 */
namespace Obratia.Dib {
using System.Runtime.InteropServices;
using System.ComponentModel;

public interface MxfAs03MetadataSwigInterface {
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef GetInterfaceCPtr();
}

}
