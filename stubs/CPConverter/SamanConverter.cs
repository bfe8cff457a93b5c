// Stand-in for SPPC.CPConverter's converter between Unicode and the host program's single-byte
// Persian code page, taken here to be Windows-1256 (which has the Arabic yeh, not the Persian one).
using System.Text;

namespace SPPC.CPConverter
{
    public class SamanConverter
    {
        static readonly Encoding Saman = Encoding.GetEncoding(1256);

        public byte[] UnicodeToSaman(string text)
        {
            return Saman.GetBytes(text);
        }

        public string SamanToUnicode(byte[] bytes)
        {
            return Saman.GetString(bytes);
        }
    }
}
