/*
 * Builds a StreamTextReaderBase over a stream and gives each instance a fresh, empty in-memory
 * write buffer.
 */
namespace App.Codecs {
    public sealed class BufferedStreamWriter : StreamTextReaderBase {
        public BufferedStreamWriter(System.IO.Stream stream) : base(stream) {
            writeBuffer = new System.IO.MemoryStream();
        }
        /// <summary>
        /// Size and leaveOpen pass straight to the base; the buffer is assigned after the base
        /// constructor has run.
        /// </summary>
        public BufferedStreamWriter(System.IO.Stream stream, int size, bool leaveOpen) : base(stream, size, leaveOpen) {
            writeBuffer = new System.IO.MemoryStream();
        }
    }
}
