namespace ExportReader
{
    /// <summary>
    /// Berechnet die Prüfsumme CRC32 (Polynom 0xEDB88320) für den Endekennsatz der ITR-Datei
    /// </summary>
    public static class CRC32
    {
        #region Konstanten
        /// <summary>
        /// Reversed form of the CRC-32 polynomial, matching the right-shifting loop below.
        /// </summary>
        private const uint Polynom = 0xEDB88320;
        #endregion

        #region Methoden
        /// <summary>
        /// Berechnet die CRC32-Prüfsumme über die übergebenen Bytes
        /// </summary>
        /// <param name="bytes">Die Bytes, über die die Prüfsumme gebildet wird</param>
        /// <returns>Die Prüfsumme</returns>
        public static uint CalculateCRC32(byte[] bytes)
        {
            // The register starts at all ones and is inverted at the end. Empty input therefore
            // yields 0, and the ASCII bytes of "123456789" yield 0xCBF43926.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    // Bits are taken least significant first, which is why the register shifts
                    // right.
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ Polynom : crc >> 1;
                }
            }
            return crc ^ 0xFFFFFFFF;
        }
        #endregion
    }
}
