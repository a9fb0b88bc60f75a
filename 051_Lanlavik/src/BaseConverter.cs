using System;
using System.IO;

namespace Lanlavik
{
    /// <summary>
    /// Propose un ensemble de fonctions permettant de convertir un tableau, 
    /// une chaine de caractère ou un stream dans un format défini.
    /// Les formats supportés pour la conversion sont :
    /// <list type="bullet">
    ///     <item><see cref="T:System.String"/> Formatage String</item>
    ///     <item><see cref="T:System.Byte"/>[] Formatage Byte[]</item>
    ///     <item><see cref="T:System.Stream"/> Formatage Stream</item>
    ///     <item><see cref="BaseConverter"/> : Base32 &amp; Base HEXA</item>
    /// </list>    
    /// </summary>    
    public static class BaseConverter
    {
        #region Base HEXA        

        /// <summary>
        /// Convertit un <see cref="T:System.Stream"/> en un tableau de byte <see cref="T:System.Bytes"/>
        /// </summary>
        /// <param name="stream">Flux de décodage <see cref="T:System.Stream"/></param>
        /// <returns>Un tableau de byte</returns>        
        public static byte[] StreamToBytes(Stream stream)
        {
            // The whole stream is read from position 0 whatever its current position, so it must
            // be seekable and its length must fit in an int.
            byte[] valueToConvert = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(valueToConvert, 0, (int)stream.Length);
            return valueToConvert;
        }

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en format 
        /// <see cref="T:System.String"/> Base-16/Hexa pour permettre l'affichage 
        /// en string d'un tableau de byte
        /// </summary>
        /// <param name="valueHexa">Valeur Base-16/Hexa à convertir en Ascii</param>
        /// <returns>Un <see cref="T:System.String"/> en Ascii</returns>
        /// <remarks>
        /// Equivaut à la fonction PL/SQL => lr2mis_common.bin2hex.
        /// </remarks>
        public static string HexaToAscii(byte[] valueHexa)
        {
            // Null and empty both give an empty string, whereas AsciiToHexa returns null for them.
            if (valueHexa == null || valueHexa.Length == 0)
                return String.Empty;

            System.Text.StringBuilder res = new System.Text.StringBuilder(valueHexa.Length * 2);
            if (valueHexa.Length < 1)
                return res.ToString();

            // Each byte gives two uppercase hex digits, high nibble first, so the output is twice
            // the input length: {0x01, 0xFF} gives "01FF".
            for (int n = 0; n < valueHexa.Length; n++)
            {
                int i = valueHexa[n];
                res.Append("0123456789ABCDEF"[i >> 4]);
                res.Append("0123456789ABCDEF"[i & 0xF]);
            }
            return res.ToString();
        }

        /// <summary>
        /// Formate une <see cref="T:System.String"/> en <see cref="T:System.Bytes"/>
        /// </summary>
        /// <param name="valueAscii">Valeur Ascii au format <see cref="T:System.String"/> 
        /// à convertir en HEXA</param> 
        /// <returns>Un tableau de byte</returns>
        /// <remarks>
        /// Equivaut à la fonction PL/SQL => lr2mis_common.hex2bin.
        /// </remarks>
        public static byte[] AsciiToHexa(string valueAscii)
        {
            // Null or empty input gives null, not an empty array.
            if (valueAscii == null || valueAscii.Length == 0)
                return null;

            // An odd length drops the last character: "ABC" gives the single byte 0xAB.
            var _return = new byte[valueAscii.Length / 2];
            // Upper-casing lets lowercase digits through: "1f" decodes to 0x1F (31).
            var asUppper = valueAscii.ToUpperInvariant();

            if (asUppper.Length < 1)
                return _return;

            // The first character of each pair (c1, looked up into nC2) is the high nibble.
            for (int n = _return.Length - 1; n >= 0; n--)
            {
                char c2 = asUppper[2 * n + 1];
                char c1 = asUppper[2 * n];
                int nC2 = "0123456789ABCDEF".IndexOf(c1);
                int nC1 = "0123456789ABCDEF".IndexOf(c2);

                // A pair holding any non-hex character leaves its byte at 0, and no error is
                // raised.
                if (nC2 != -1 && nC1 != -1)
                {
                    _return[n] = (byte)((16 * nC2) + nC1);
                }
            }
            return _return;
        }
        #endregion

        #region BASE-32

        /// <summary>
        /// Each input byte holds 8 bits and each output symbol holds 5, so n bytes encode to
        /// ceil(8n/5) symbols with no padding character. One byte gives 2 symbols and five bytes
        /// give 8.
        /// </summary>
        const int BITS_IN_BASE256 = 8;
        const int BITS_IN_BASE32 = 5;
        const string CHARACTERS = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// {0} is the rejected character and {1} is the base name.
        /// </summary>
        const string UnvalidCharToBase = "Le caractère '{0}' ne fait pas parti de ceux définis dans la Base {1}.";
        const string BASE256NAME = "256";
        const string BASE32NAME = "32";

        #region Base 32 - Array of Byte

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en un tableau de 
        /// byte codé en Base-32
        /// </summary>
        /// <param name="buffer">Buffer de données à encoder en Bases-32</param>
        /// <returns>Un tableau de byte en base-32</returns>
        /// <remarks>
        /// Le byte[] de sortie, quand il est convertie en string doit etre égale au 
        /// retour de la fonction.
        /// </remarks>
        /// <example>
        /// String.ToUpper(System.Text.Encoding.Default.GetString(BaseConverter.ToBase32Buffer(Value))
        /// doit retourner la même valeur que BaseConverter.ToBase32String(Value).
        /// </example>
        public static byte[] ToBase32Buffer(byte[] buffer)
        {
            // Null input gives null and empty input gives an empty array. The string and stream
            // overloads have no null check and throw on null.
            if (buffer == null)
                return null;

            if (buffer.Length == 0)
                return new byte[0];

            MemoryStream ms = new MemoryStream(buffer);
            return ToBase32Buffer(ms);
        }

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.String"/> en un tableau de 
        /// byte codé en Base-32
        /// </summary>
        /// <param name="inputValue">Chaine de caractères à Encoder en Base-32</param>
        /// <returns>Un tableau de byte en base-32</returns>
        public static byte[] ToBase32Buffer(string inputValue)
        {
            if (inputValue.Length <= 0)
                return new byte[0];

            byte[] inputInByte = new byte[inputValue.Length];
            // Each char is truncated to its low byte, so characters above U+00FF lose their high
            // byte: 'é' (U+00E9) becomes 0xE9.
            for (int i = 0; i < inputValue.Length; i++)
                inputInByte[i] = (byte)inputValue[i];

            MemoryStream ms = new MemoryStream(inputInByte);
            return ToBase32Buffer(ms);
        }

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.IO.Stream"/> en un tableau de 
        /// byte codé en Base-32
        /// </summary>
        /// <param name="inputValue">Chaine de Byte à Encoder en Base-32</param>
        /// <returns>Un tableau de byte en base-32</returns>
        public static byte[] ToBase32Buffer(Stream inputValue)
        {
            if (inputValue.Length <= 0)
                return new byte[0];

            // This cast relies on ToBase32Stream(Stream) always returning a MemoryStream.
            MemoryStream baseBuffer = (MemoryStream)ToBase32Stream(inputValue);

            return baseBuffer.ToArray();
        }

        #endregion

        #region Base 32 - String

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en un string codé en Base-32
        /// </summary>
        /// <param name="buffer">Buffer de données à encoder en Bases-32</param>
        /// <returns>Un <see cref="T:System.String"/> en base-32</returns>        
        public static string ToBase32String(byte[] buffer)
        {
            if (buffer == null)
                return null;

            if (buffer.Length == 0)
                return "";

            MemoryStream ms = new MemoryStream(buffer);
            return ToBase32String(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.String"/> en un String codé en Base-32
        /// </summary>
        /// <param name="inputValue">Chaine de caractères à Encoder en Base-32</param>
        /// <returns>Un <see cref="T:System.String"/> en base-32</returns>
        public static string ToBase32String(string inputValue)
        {
            if (inputValue.Length <= 0)
                return "";

            byte[] inputInByte = new byte[inputValue.Length];
            for (int i = 0; i < inputValue.Length; i++)
                inputInByte[i] = (byte)inputValue[i];

            MemoryStream ms = new MemoryStream(inputInByte);
            return ToBase32String(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.IO.Stream"/> en un <see cref="T:System.String" /> 
        /// codé en Base-32
        /// </summary>
        /// <param name="inputValue">Chaine de Byte à Encoder en Base-32</param>
        /// <returns>Un <see cref="T:System.String"/> en base-32</returns>
        public static string ToBase32String(Stream inputValue)
        {
            if (inputValue.Length <= 0)
                return "";

            MemoryStream baseBuffer = (MemoryStream)ToBase32Stream(inputValue);

            // Every encoded byte is an ASCII symbol from CHARACTERS, so a byte-to-char copy yields
            // the encoded text.
            byte[] rr = baseBuffer.ToArray();
            char[] rr2 = new char[rr.Length];
            for (int i = 0; i < rr.Length; i++)
                rr2[i] = (char)rr[i];

            return new string(rr2);
        }

        #endregion

        #region Base 32 - Stream

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en un 
        /// <see cref="T:System.IO.Stream"/> codé en Base-32
        /// </summary>
        /// <param name="buffer">Buffer de données à encoder en Bases-32</param>
        /// <returns>Un <see cref="T:System.IO.Stream"/> en base-32</returns>
        public static Stream ToBase32Stream(byte[] buffer)
        {
            if (buffer == null)
                return null;

            if (buffer.Length == 0)
                return new MemoryStream(0);

            MemoryStream ms = new MemoryStream(buffer);
            return ToBase32Stream(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.String"/> en un <see cref="T:System.IO.Stream"/> 
        /// codé en Base-32
        /// </summary>
        /// <param name="inputValue">Chaine de caractères à Encoder en Base-32</param>
        /// <returns>Un <see cref="T:System.IO.Stream"/> en base-32</returns>
        public static Stream ToBase32Stream(string inputValue)
        {
            if (inputValue.Length <= 0)
                return new MemoryStream(0);

            byte[] inputInByte = new byte[inputValue.Length];
            for (int i = 0; i < inputValue.Length; i++)
                inputInByte[i] = (byte)inputValue[i];

            MemoryStream ms = new MemoryStream(inputInByte);
            return ToBase32Stream(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.IO.Stream" /> en un <see cref="T:System.IO.Stream" /> 
        /// codé en Base-32
        /// </summary>
        /// <param name="inputValue">Chaine de Byte à Encoder en Base-32</param>
        /// <returns>Un <see cref="T:System.IO.Stream"/> en base-32</returns>
        public static Stream ToBase32Stream(Stream inputValue)
        {
            // The returned stream is left positioned at its end after writing, so a caller reading
            // it must rewind first.
            MemoryStream baseStream = new MemoryStream(0);

            if (inputValue.Length <= 0)
                return baseStream;

            // currentChaineBitsRestant counts the low bits of the previous byte (precedant) not
            // yet written. Between iterations it is 0 to 4.
            long currentChaineBitsRestant = 0,
                i = 0;
            byte precedant = 0;
            // Encoding always starts at position 0, whatever the caller has already read.
            inputValue.Position = 0;

            byte[] current = new byte[1];

            // i counts iterations up to Length, not bytes read; a failed one-byte read is skipped.
            while (i < inputValue.Length)
            {
                if (1 == inputValue.Read(current, 0, 1))
                {
                    // The r leftover bits of the previous byte move to the top of a byte, and the
                    // shift by 3 makes them the high r bits of a 5-bit index. With r = 0, the
                    // shift by 8 truncates to 0.
                    byte c = (byte)(precedant << (byte)(BITS_IN_BASE256 - currentChaineBitsRestant));
                    c = (byte)(c >> (BITS_IN_BASE32 - 2));
                    // The top 5 - r bits of the current byte fill the rest of the index, so c
                    // stays in 0..31.
                    c = (byte)(c + (byte)(current[0] >> (byte)(BITS_IN_BASE256 - (BITS_IN_BASE32 - currentChaineBitsRestant))));
                    baseStream.WriteByte((byte)CHARACTERS[c]);
                    // 8 - (5 - r) bits of the current byte remain. When that reaches 5 or more, a
                    // second symbol is taken from them.
                    currentChaineBitsRestant = (BITS_IN_BASE256 - (BITS_IN_BASE32 - currentChaineBitsRestant));

                    if (BITS_IN_BASE32 <= currentChaineBitsRestant)
                    {
                        c = (byte)(current[0] << (int)(BITS_IN_BASE256 - currentChaineBitsRestant));
                        c = (byte)(c >> (BITS_IN_BASE32 - 2));
                        baseStream.WriteByte((byte)CHARACTERS[c]);
                        currentChaineBitsRestant -= BITS_IN_BASE32;
                    }
                    precedant = current[0];
                }
                i++;
            }

            // The final leftover bits are padded with zeros on the right: the single byte 0xFF
            // gives index 31 then 28, "ZW".
            if (currentChaineBitsRestant > 0)
            {
                byte c = (byte)(precedant << (byte)(BITS_IN_BASE256 - currentChaineBitsRestant));
                c = (byte)(c >> (BITS_IN_BASE32 - 2));
                baseStream.WriteByte((byte)CHARACTERS[c]);
            }

            return baseStream;
        }

        #endregion

        #region From Base 32 to Value

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en Base-32 en un tableau 
        /// de byte contenat les valeurs décodée
        /// </summary>
        /// <param name="buffer">Buffer de données à décoder en <see cref="T:System.Byte"/> </param>
        /// <returns>Un tableau de byte avec les valeurs décodées</returns>
        /// <remarks>
        /// Retourne un tableau de byte de valeurs décodées : Byte, caractère string, Stream.
        /// </remarks>
        public static byte[] FromBase32Buffer(byte[] buffer)
        {
            if (buffer == null)
                return null;

            if (buffer.Length == 0)
                return new byte[0];

            MemoryStream ms = new MemoryStream(buffer);
            return FromBase32Buffer(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.String"/> en Base-32 en un tableau 
        /// de byte contenat les valeurs décodée
        /// </summary>
        /// <param name="inputValue">Chaine de caractères à Décoder en Base-32</param>
        /// <returns>Un tableau de byte avec les valeurs décodées</returns>
        public static byte[] FromBase32Buffer(string inputValue)
        {
            if (inputValue.Length <= 0)
                return new byte[0];

            byte[] inputInByte = new byte[inputValue.Length];
            for (int i = 0; i < inputValue.Length; i++)
                inputInByte[i] = (byte)inputValue[i];

            MemoryStream ms = new MemoryStream(inputInByte);
            return FromBase32Buffer(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.IO.Stream"/> codé en Base-32 en un tableau 
        /// de byte contenat les valeurs décodée
        /// </summary>
        /// <param name="inputValue">Chaine de Byte à Décoder en Base-32</param>
        /// <returns>Un tableau de byte avec les valeurs décodées</returns>
        public static byte[] FromBase32Buffer(Stream inputValue)
        {
            if (inputValue.Length <= 0)
                return new byte[0];

            // This cast relies on FromBase32Stream(Stream) always returning a MemoryStream.
            MemoryStream decodedMemory = (MemoryStream)FromBase32Stream(inputValue);
            return decodedMemory.ToArray();
        }

        #region From base-32 to String

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en Base-32 en une 
        /// chaine de caractère contenat les valeurs décodée
        /// </summary>
        /// <param name="buffer">Buffer de données à décoder en <see cref="T:System.String"/> </param>
        /// <returns>Une <see cref="T:System.String"/> avec les valeurs décodées</returns>
        public static string FromBase32String(byte[] buffer)
        {
            if (buffer == null)
                return null;

            if (buffer.Length == 0)
                return "";

            MemoryStream ms = new MemoryStream(buffer);
            return FromBase32String(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.String"/> en Base-32 en une 
        /// chaine de caractère contenat les valeurs décodée
        /// </summary>
        /// <param name="inputValue">Chaine de caractères à Décoder en Base-32</param>
        /// <returns>Une <see cref="T:System.String"/> avec les valeurs décodées</returns>
        public static string FromBase32String(string inputValue)
        {
            if (inputValue.Length <= 0)
                return "";

            byte[] inputInByte = new byte[inputValue.Length];
            for (int i = 0; i < inputValue.Length; i++)
                inputInByte[i] = (byte)inputValue[i];

            MemoryStream ms = new MemoryStream(inputInByte);
            return FromBase32String(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.IO.Stream"/> codé en Base-32 en une 
        /// chaine de caractère contenat les valeurs décodée
        /// </summary>
        /// <param name="inputValue">Chaine de Byte à Décoder en Base-32</param>
        /// <returns>Une <see cref="T:System.String"/> avec les valeurs décodées</returns>
        public static string FromBase32String(Stream inputValue)
        {
            if (inputValue.Length <= 0)
                return "";

            MemoryStream decodedMemory = (MemoryStream)FromBase32Stream(inputValue);

            byte[] decodedByte = decodedMemory.ToArray();

            // Each decoded byte becomes a char from U+0000 to U+00FF, the inverse of the
            // truncation used by the string overloads.
            char[] decodedChars = new char[decodedByte.Length];

            for (int i = 0; i < decodedByte.Length; i++)
                decodedChars[i] = (char)decodedByte[i];

            return new string(decodedChars);
        }

        #endregion

        #region From base 32 to Stream

        /// <summary>
        /// Convertit un tableau de byte <see cref="T:System.Bytes"/> en base-32 en un 
        /// <see cref="T:System.IO.Stream"/>  contenat les valeurs décodée
        /// </summary>
        /// <param name="buffer">Buffer de données à décoder en <see cref="T:System.IO.Stream"/> </param>
        /// <returns>Un <see cref="T:System.IO.Stream"/> avec les valeurs décodées</returns>
        public static Stream FromBase32Stream(byte[] buffer)
        {
            if (buffer == null)
                return null;

            if (buffer.Length == 0)
                return new MemoryStream(0);

            MemoryStream ms = new MemoryStream(buffer);
            return FromBase32Stream(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.String"/> codé en Base-32 en un 
        /// <see cref="T:System.IO.Stream"/> contenat les valeurs décodée
        /// </summary>
        /// <param name="inputValue">Chaine de caractères à Décoder en Base-32</param>
        /// <returns>Un <see cref="T:System.IO.Stream"/> avec les valeurs décodées</returns>
        public static Stream FromBase32Stream(string inputValue)
        {
            if (inputValue.Length <= 0)
                return new MemoryStream(0);

            byte[] inputInByte = new byte[inputValue.Length];
            for (int i = 0; i < inputValue.Length; i++)
                inputInByte[i] = (byte)inputValue[i];

            MemoryStream ms = new MemoryStream(inputInByte);
            return FromBase32Stream(ms);
        }

        /// <summary>
        /// Convertit un <see cref="T:System.IO.Stream" /> codé en Base-32 en un 
        /// <see cref="T:System.IO.Stream"/> contenat les valeurs décodée
        /// </summary>
        /// <param name="inputValue">Chaine de Byte à Décoder en Base-32</param>
        /// <returns>Un <see cref="T:System.IO.Stream"/> avec les valeurs décodées</returns>
        public static Stream FromBase32Stream(Stream inputValue)
        {
            // As with the encoder, the returned stream is left positioned at its end.
            MemoryStream baseStream = new MemoryStream(0);

            if (inputValue.Length <= 0)
                return baseStream;

            // lccc builds the next output byte from its top bit down. cptBitsRestant counts how
            // many of its bits are already filled, 0 to 7.
            byte lcc;
            byte lccc = 0;
            long cptBitsRestant = 0, compteur = 0, i;
            inputValue.Position = 0;

            byte[] precedant = new byte[1];

            int c = 0x0;

            while (compteur < inputValue.Length)
            {
                if (1 == inputValue.Read(precedant, 0, 1))
                {
                    // Lowercase letters decode like uppercase. '0', '1', 'I', 'O' and any other
                    // byte throw.
                    if (50 <= precedant[0] && 57 >= precedant[0])
                        c = precedant[0] - 48 - 2; // caractères '2' a '9'
                    else if (65 <= precedant[0] && 90 >= precedant[0] && 73 != precedant[0] && 79 != precedant[0])
                    {
                        // Each skipped letter before this one lowers the index by one: 'J' gives
                        // 74 - 65 + 8 - 1 = 16, its position in CHARACTERS.
                        c = precedant[0] - 65 + 8; // caractères 'A' a 'Z' (sauf 'I' et 'O')
                        if (73 < precedant[0])
                            c--;
                        if (79 < precedant[0])
                            c--;
                    }
                    else if (97 <= precedant[0] && 122 >= precedant[0] && 105 != precedant[0] && 111 != precedant[0])
                    {
                        c = precedant[0] - 97 + 8; // caractères 'a' a 'z'  (sauf 'i' et 'o')
                        if (105 < precedant[0])
                            c--;
                        if (111 < precedant[0])
                            c--;
                    }
                    else
                        throw new Exception(string.Format(UnvalidCharToBase, (char)precedant[0], BASE32NAME));


                    // With 3 or more bits already filled, this symbol completes the byte. Its top
                    // 8 - cpt bits are written, and the rest start the next byte.
                    if (8 - BITS_IN_BASE32 <= cptBitsRestant)
                    {
                        i = cptBitsRestant;
                        lcc = (byte)(c & 0x1F);
                        lcc = (byte)(lcc >> (byte)(i - (8 - BITS_IN_BASE32)));
                        lcc = (byte)(lccc | lcc);
                        baseStream.WriteByte(lcc);
                        cptBitsRestant = (i - (8 - BITS_IN_BASE32));
                        // The cast keeps only the leftover low bits of the symbol, moved to the
                        // top.
                        lccc = (byte)((c & 0x1F) << (byte)(BITS_IN_BASE256 - cptBitsRestant));
                    }
                    else
                    {
                        // With fewer than 3 bits filled, the whole symbol fits just below the bits
                        // already held.
                        lccc = (byte)((byte)((c & 0x1F) << (int)(8 - cptBitsRestant - BITS_IN_BASE32)) | lccc);
                        cptBitsRestant += BITS_IN_BASE32;
                    }
                }
                compteur++;
            }

            // Leftover bits are the encoder's zero padding, so a zero remainder is dropped and a
            // non-zero one is written as an extra byte. "ZW" decodes to 0xFF, with two zero bits
            // dropped.
            if (0 < cptBitsRestant && 0 != lccc)
                baseStream.WriteByte(lccc);

            return baseStream;
        }
        #endregion
        #endregion
        #endregion
    }
}
