/*
 * Inflates GZip data held in a byte array back into the original bytes, entirely in memory.
 */
using System.IO;
using System.IO.Compression;

namespace WebUpdateClient
{
    public enum CompressionLevel { BestCompression }

    /// <summary>
    /// Unpacks what the update service compressed: a file's bytes in GZip format.
    /// </summary>
    public class CompressionHelper
    {
        private CompressionLevel level;

        public CompressionHelper(CompressionLevel level)
        {
            this.level = level;
        }

        public byte[] DecompressToBytes(byte[] compressed)
        {
            // Disposing the GZipStream also disposes the MemoryStream wrapped around the input;
            // data that is not valid GZip throws from CopyTo.
            using (GZipStream zip = new GZipStream(new MemoryStream(compressed), CompressionMode.Decompress))
            using (MemoryStream result = new MemoryStream())
            {
                zip.CopyTo(result);
                return result.ToArray();
            }
        }
    }
}
