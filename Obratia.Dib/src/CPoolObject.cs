/*
 * Extends CObject without adding members, re-declaring only its hidden native handle accessor.
 */
namespace Obratia.Dib {
using System.Runtime.InteropServices;
using System.ComponentModel;

public interface CPoolObject : CObject {
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef GetInterfaceCPtr();
}

}
