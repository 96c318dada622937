/*
 * Lists the import formats: captions, PAC, plain text, SCC and MCC.
 */
namespace Obratia.Stanza;

public enum ImportType
{   
    CAPTIONS,

    PAC,

    PLAINTEXT,

    SCC,

    MCC
}
