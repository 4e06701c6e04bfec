/*
 * Builds a StreamTextReaderBase over a stream and gives each instance a fresh, empty in-memory
 * read buffer.
 */
namespace App.Codecs {
    public sealed class BufferedStreamReader : StreamTextReaderBase {
        public BufferedStreamReader(System.IO.Stream stream) : base(stream) {
            readBuffer = new System.IO.MemoryStream();
        }
        /// <summary>
        /// Size and leaveOpen pass straight to the base constructor.
        /// </summary>
        public BufferedStreamReader(System.IO.Stream stream, int size, bool leaveOpen) : base(stream, size, leaveOpen) {
            readBuffer = new System.IO.MemoryStream();
        }
    }
}
