using System;
namespace Obratia.Dib {
public partial class CodeBookProperty : global::System.IDisposable {
}

}
