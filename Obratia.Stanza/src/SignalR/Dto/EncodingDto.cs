namespace Obratia.Stanza.SignalR
{
    public partial class ProjectHub
    {
        /// <summary>
        /// Text encodings offered for importing plain text, by code page: the number a client sends
        /// back as the import's Encoding. Default (0) reads with the platform's default encoding.
        /// </summary>
        public enum Encoding
        {
            Default = 0,
            UTF8 = 65001,
            Latin1 = 28591,
            GB2312 = 936,
            BIG5 = 950,
            EUCCN = 51936,
        }
    }
}

namespace Obratia.Stanza.SignalR.Dto
{
    public class EncodingDto
    {
        public ProjectHub.Encoding Encoding { get; set; }

        public string Name { get; set; }
    }
}
