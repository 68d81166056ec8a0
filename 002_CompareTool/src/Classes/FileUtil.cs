/*
 * Reads or writes a whole file asynchronously as a byte array.
 */
using System.IO;
using System.Threading.Tasks;

namespace CompareTool.Classes;

public class FileUtil
{
    public static async Task<byte[]> ReadAllBytesAsync(string filePath)
    {
        using (var fs = File.OpenRead(filePath))
        {
            // The buffer is sized from the stream length and filled by a single read call.
            var result = new byte[fs.Length];
            await fs.ReadAsync(result, 0, (int)fs.Length);
            return result;
        }
    }

    public static async Task WriteAllBytesAsync(string filePath, byte[] bytes)
    {
        // File.Create truncates an existing file before the bytes are written.
        using (var fs = File.Create(filePath))
        {
            await fs.WriteAsync(bytes,0,bytes.Length).ConfigureAwait(false);
        }
    }

}
