/*
 * Builds a seeded character decipher over char text; every constructor ends in CharCodecBase,
 * keyed either by raw key bytes plus a seed or by a KeyParameters object.
 */
namespace App.Codecs {
    public sealed class SeededCharDecipher : CharCodecBase {
        /// <summary>
        /// The string overloads convert the text with CharArrayConverter, then forward to the
        /// matching char[] constructor.
        /// </summary>
        [System.Obsolete("Use version taking 'char[]' instead")]
        public SeededCharDecipher(string text, byte[] key, int seed) : this(CharArrayConverter.ToCharArray(text), key, seed) {
        }
        [System.Obsolete("Use version taking 'char[]' instead")]
        public SeededCharDecipher(string text, KeyParameters parameters) : this(CharArrayConverter.ToCharArray(text), parameters) {
        }
        public SeededCharDecipher(char[] text, byte[] key, int seed) : base(text, key, seed) {
        }
        public SeededCharDecipher(char[] text, KeyParameters parameters) : base(text, parameters) {
        }
    }
}
