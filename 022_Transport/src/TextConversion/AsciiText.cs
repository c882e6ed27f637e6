using System.Text;

namespace TextConversion
{
    internal class AsciiText
    {
        /// <summary>
        /// Returns the number of bytes, which callers send as the command's length. A null
        /// terminator is treated as an empty string by the concatenation.
        /// </summary>
        public static int EncodeAscii(string text, string terminator, out byte[] bytes)
        {
            bytes = System.Text.Encoding.ASCII.GetBytes(text + terminator);
            return bytes.Length;
        }

        public static int DecodeAscii(byte[] bytes, string terminator, out string text)
        {
            // Removes every occurrence of the terminator, not only a trailing one.
            var decoded = Encoding.ASCII.GetString(bytes);
            text = decoded.Replace(terminator, "");
            return 1;
        }
    }
}
