using System.Threading.Tasks;

namespace Obratia.Glimpse.ExternalStorage
{
    public interface IExternalResourceLoader
    {
        /// <summary>
        /// Largest number of bytes a single load may return, which is 16 MiB.
        /// </summary>
        const int LoadLimit = 1 << 24; // 16777216
    }

    /// <summary>
    /// Simple-to-implement interface that only provides functionality to load a resource from an external storage provider.
    /// </summary>
    public interface IExternalResourceLoader<in TPreloadablePath> : IExternalResourceLoader where TPreloadablePath : Core.PreloadablePath
    {
        /// <summary>
        /// Loads the resource from the external storage provider. It should be up to IExternalResourceLoader.LoadLimit hard-limit
        /// </summary>
        Task<byte[]> Load(TPreloadablePath path);
        
        /// <summary>
        /// Loads the resource from the external storage provider and saves it in the rented chunk buffer
        /// </summary>
        /// <returns>A Task of void</returns>
        Task LoadToCache(Glimpse.Caching.CachedChunk.RentedChunkBuffer rentedChunkBuffer, TPreloadablePath path, long position, long length,
            int maxDegreeOfParallelism);

        /// <summary>
        /// Gets the length of the external resource located in path. 
        /// </summary>
        public long GetLength(TPreloadablePath path);
        
        /// <summary>
        /// Checks if the external resource located in path exists. 
        /// </summary>
        public bool Exists(TPreloadablePath path);
    }
}
