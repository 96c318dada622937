/*
 * A CObject that parses from and writes to an XML element, returning a Result for each, and
 * exposes its native extension list.
 */
namespace Obratia.Dib {
using System.Runtime.InteropServices;
using System.ComponentModel;

public interface CScte35ExtensibleElement : CObject {
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef GetInterfaceCPtr();
  SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t GetExtension();
  Result Write(CXmlElement element);
  Result Parse(CXmlElement element);
}

}
