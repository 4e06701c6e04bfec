/*
 * Sets up the starting state for several partial classes. The string table gets two empty lookup
 * maps and a UTF-16 encoding. The chunk reader and writer each pass the stream to their base and
 * add a fresh in-memory buffer. The char decoder and encoder turn string input into a char array
 * and then reach the shared base constructors. The two parser token states only keep the values
 * they are given.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Archive
{
    public sealed partial class StringTable : ReaderBase
    {
        public StringTable()
        {
            // Both maps start empty, and each table gets its own pair.
            stringsByIndex = new System.Collections.Generic.Dictionary<int, string>();
            stringsByKey = new System.Collections.Generic.Dictionary<int, string>();
            // A nonzero first flag selects big-endian byte order, and a nonzero second flag asks
            // the encoding to emit a byte order mark.
            utf16Encoding = new System.Text.UnicodeEncoding(Platform.ReadFlag(66908) != 0, Platform.ReadFlag(66912) != 0);
        }
    }
    public sealed partial class ChunkReader : BufferedStreamBase
    {
        public ChunkReader(System.IO.Stream stream)
            : base(stream)
        {
            // Both overloads build a new empty buffer, so two readers never share buffered bytes.
            readBuffer = new System.IO.MemoryStream();
        }

        public ChunkReader(System.IO.Stream stream, int bufferSize, bool leaveOpen)
            : base(stream, bufferSize, leaveOpen)
        {
            readBuffer = new System.IO.MemoryStream();
        }
    }
    public sealed partial class ChunkWriter : BufferedStreamBase
    {
        public ChunkWriter(System.IO.Stream stream)
            : base(stream)
        {
            // Each writer builds its own empty buffer in both overloads, the same way the reader
            // does.
            writeBuffer = new System.IO.MemoryStream();
        }
        public ChunkWriter(System.IO.Stream stream, int bufferSize, bool leaveOpen)
            : base(stream, bufferSize, leaveOpen)
        {
            writeBuffer = new System.IO.MemoryStream();
        }
    }
    public sealed class CharDecoder : DecoderBase
    {
        /// <summary>
        /// Converts the string with TextConverter and chains to the char[] overload, so string and
        /// char input end in the same base constructor.
        /// </summary>
        [System.Obsolete("Use version taking 'char[]' instead")]
        public CharDecoder(string text, byte[] data, int count) : this(TextConverter.ToCharArray(text), data, count)
        {
        }
        [System.Obsolete("Use version taking 'char[]' instead")]
        public CharDecoder(string text, DecodeOptions options) : this(TextConverter.ToCharArray(text), options)
        {
        }
        public CharDecoder(char[] chars, byte[] data, int count) : base(chars, data, count)
        {
        }
        public CharDecoder(char[] chars, DecodeOptions options) : base(chars, options)
        {
        }
    }
    public sealed class CharEncoder : DecoderBase
    {
        /// <summary>
        /// Follows the same string-to-char-array chaining as the decoder overloads.
        /// </summary>
        [System.Obsolete("Use version taking 'char[]' instead")]
        public CharEncoder(string text, byte[] data, int count) : this(TextConverter.ToCharArray(text), data, count)
        {
        }
        [System.Obsolete("Use version taking 'char[]' instead")]
        public CharEncoder(string text, DecodeOptions options) : this(TextConverter.ToCharArray(text), options)
        {
        }
        public CharEncoder(char[] chars, byte[] data, int count) : base(chars, data, count)
        {
        }
        public CharEncoder(char[] chars, DecodeOptions options) : base(chars, options)
        {
        }
    }
    public sealed partial class ParserState : ParserBase
    {
        private sealed partial class SourceTokenState : ParserState.ParseStateBase
        {
            /// <summary>
            /// Stores the three arguments as given, with no checks.
            /// </summary>
            internal SourceTokenState(TokenSource tokenSource, SourceLocation sourceLocation, ErrorReporter reporter)
            {
                source = tokenSource;
                location = sourceLocation;
                options = reporter;
            }
        }
        private sealed partial class ErrorTokenState : ParserState.ParseStateBase
        {
            /// <summary>
            /// Keeps the error value for later use by the state.
            /// </summary>
            internal ErrorTokenState(ErrorInfo error)
            {
                errorInfo = error;
            }
        }
    }
}
