/*
 * Builds a seeded character cipher over char text; every constructor ends in CharCodecBase, keyed
 * either by raw key bytes plus a seed or by a KeyParameters object.
 */
namespace App.Codecs {
    public sealed class SeededCharCipher : CharCodecBase {
        /// <summary>
        /// The string overloads convert the text with CharArrayConverter, then forward to the
        /// matching char[] constructor.
        /// </summary>
        [System.Obsolete("Use version taking 'char[]' instead")]
        public SeededCharCipher(string text, byte[] key, int seed) : this(CharArrayConverter.ToCharArray(text), key, seed) {
        }
        [System.Obsolete("Use version taking 'char[]' instead")]
        public SeededCharCipher(string text, KeyParameters parameters) : this(CharArrayConverter.ToCharArray(text), parameters) {
        }
        public SeededCharCipher(char[] text, byte[] key, int seed) : base(text, key, seed) {
        }
        public SeededCharCipher(char[] text, KeyParameters parameters) : base(text, parameters) {
        }
    }
}
