/*
 * Pairs a requested frame number with a stream holding media data.
 */
using System.IO;

namespace Obratia.Glimpse.Core.Models
{
    public class SegmentInfo
    {
        public int RequestFrame;
        public Stream MediaStream;
    }
}
