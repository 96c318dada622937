/*
 * Contract for native-backed objects: handle access, type code and type test, string and hash
 * forms, and acquire/release reference counting.
 */
namespace Obratia.Dib {
using System.Runtime.InteropServices;
using System.ComponentModel;

public interface CObject {
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef GetInterfaceCPtr();
  uint GetCObjectType();
  bool IsType(uint type);
  int GetHashCode();
  CString ToString();
  void Acquire();
  void Release();
  int GetReferences();
}

}
