namespace Obratia.Glimpse.Core.DataAccess
{
    /// <summary>
    /// Contains the range of samples to read from the container using <see cref="CContainerReader"/>.
    /// The <see cref="Start"/> position is inclusive, the <see cref="End"/> is exclusive (meaning the actual number of read samples will be equal to <see cref="End"/> - <see cref="Start"/>).
    /// </summary>
    public readonly struct SampleRange
    {
        /// <summary>
        /// The start position of a segment that needs to be read. The value is inclusive (meaning a segment with a sample number defined by <see cref="Start"/> will be read). 
        /// </summary>
        /// <remarks>
        /// If the actual underlying video or audio container's sample rate doesn't match the specified sample rate in the <see cref="CContainerReader.Seek64(long, CContainerStatus.SeekFlags)"/> method,
        /// resulting samples that are read back may have different sample numbers than the ones defined by <see cref="Start"/> and <see cref="End"/>.
        /// </remarks>
        public long Start { get; }

        /// <summary>
        /// The exclusive end position of a segment that needs to be read. The contains the end boundary of the segment to be read (meaning a segment with a sample number defined by <see cref="End"/> will not be read). 
        /// </summary>
        /// <remarks>
        /// If the actual underlying video or audio container's sample rate doesn't match the specified sample rate in the <see cref="CContainerReader.Seek64(long, CContainerStatus.SeekFlags)"/> method,
        /// resulting samples that are read back may have different sample numbers than the ones defined by <see cref="Start"/> and <see cref="End"/>.
        /// </remarks>
        public long End { get; }

        /// <summary>
        /// Length of the segment to be decoded. Calculated as <see cref="End"/> - <see cref="Start"/>
        /// </summary>
        public long Length => End - Start;

        /// <summary>
        /// Not validated, so an end before the start yields a negative Length. For example, Start
        /// 100 and End 150 cover 50 samples, 100 through 149.
        /// </summary>
        public SampleRange(long start, long end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// Enables var (start, end) = range.
        /// </summary>
        public void Deconstruct(out long start, out long end) => (start, end) = (Start, End);
    }
}
