/*
 * Hashes a temp file holding the ASCII text "abc" with both SecurityController methods. Both must
 * give the same SHA-1 digest, in lower-case hex for the download-center form and upper case for
 * the other.
 */
using System.IO;
using System.Text;
using Intel.DSA.CommonCore.Controllers.Network;
using Intel.DSA.CommonCore.Enums;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class SecurityControllerTests
    {
        [Fact]
        public void FileHashesAreSha1InDownloadCenterAndDsaCase()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc", Encoding.ASCII);
            try
            {
                Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", SecurityController.CalculateDownloadCenterFileHash(path));
                Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", SecurityController.CalculateDsaHash(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
