/*
 * Sets up two empty int-to-string maps and a UTF-16 encoding configured from runtime settings.
 */
namespace App.Codecs {
    public sealed class EncodingTable : MappingBase {
        public EncodingTable() {
            codeToName = new System.Collections.Generic.Dictionary<int, string>();
            nameLookup = new System.Collections.Generic.Dictionary<int, string>();
            // A nonzero first setting selects big-endian order; a nonzero second makes the
            // encoding emit a byte order mark.
            encoding = new System.Text.UnicodeEncoding(RuntimeSettings.GetSetting(253348) != 0, RuntimeSettings.GetSetting(253352) != 0);
        }
    }
}
