namespace Obratia.Glimpse.Caching
{
    /// <summary>
    /// Defaults are 16 MiB chunks, 12 concurrent downloads, a 1 GiB memory cache and a 5 GiB disk
    /// cache.
    /// </summary>
    public record CacheSettings
    {
        public const int Kilo = 1024;
        public const int Mega = Kilo * Kilo;
        /// <summary>
        /// Giga is 1,073,741,824, which still fits in int. Any larger multiple needs long
        /// arithmetic.
        /// </summary>
        public const int Giga = Mega * Kilo;
        public const int DefaultMaxConcurrentDownloads = 12;
        public static CacheSettings Default() => new CacheSettings();
        public int ChunkSize { get; set; } = 16 * Mega;
        public int MaxConcurrentDownloads { get; set; } = DefaultMaxConcurrentDownloads;
        public MemoryCacheSettings Memory { get; set; } = new MemoryCacheSettings();
        public DiskCacheSettings Disk { get; set; } = new DiskCacheSettings();

        public record MemoryCacheSettings
        {
            /// <summary>
            /// Gets or sets the minimum length of time between successive scans for expired items.
            /// Default is <see cref="TimeSpan.MaxValue" />)
            /// </summary>
            public TimeSpan ExpirationScanFrequency { get; set; } = TimeSpan.MaxValue;

            /// <summary>
            /// Gets or sets the size limit for the cache memory in bytes.
            /// </summary>
            /// <value>
            /// Defaults to 1 GB.
            /// </value>
            public long SizeLimit { get; set; } = 1 * Giga;

            /// <summary>
            /// Gets the amount to compact the cache by when the maximum size is exceeded.
            /// </summary>
            /// <value>
            /// A percentage represented as a value between 0 and 100. Defaults to 0.05 (5%).
            /// </value>
            public double CompactionPercentage { get; set; } = 0.05;
        }

        public record DiskCacheSettings
        {
            public bool Enabled { get; set; } = true;

            /// <summary>
            /// Gets or sets the size limit for the cache memory in bytes.
            /// </summary>
            /// <value>
            /// Defaults to 5 GB.
            /// </value>
            public long SizeLimit { get; set; } = 5 * 1024L * Mega;

            /// <summary>
            /// Gets the amount to compact the cache by when the maximum size is exceeded.
            /// </summary>
            /// <value>
            /// A percentage represented as a value between 0 and 100. Defaults to 0.25 (25%).
            /// </value>
            public double CompactionPercentage { get; set; } = .25;

            /// <summary>
            /// Path for local cache directory on disk, empty string for in memory
            /// </summary>
            public string Path { get; set; } = "";
        }
    }
}
