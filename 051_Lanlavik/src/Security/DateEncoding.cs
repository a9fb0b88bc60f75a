using System;

namespace Lanlavik.Security
{
    /// <summary>
    /// Provides methods to encode and decode Date into a Guid.
    /// </summary>
    public static class DateEncoding
    {
        private static readonly int[,] _pos = 
            new int[,] {{8, 14, 12, 06, 02}, 
                        {5, 10, 07, 02, 12}, 
                        {3, 15, 0, 12, 05}, 
                        {10, 7, 02, 13, 03}, 
                        {9, 3, 06, 0, 08}, 
                        {06, 15, 3, 10, 11}, 
                        {0, 11, 5, 8, 6}, 
                        {2, 0, 10, 7, 3}, 
                        {7, 2, 9, 11, 0}};

        private const int _posNullDate = 9;

        /// <summary>
        /// Eecodes an optional DateTime into a Guid.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static Guid EncodeDateToGuid(DateTime? date)
        {
            // Start with a new guid, which is randomized:
            byte[] bytes = System.Guid.NewGuid().ToByteArray();

            if (!date.HasValue)
            {
                bytes[1] = _posNullDate;
            }
            else
            {
                int distPos = new Random(Environment.TickCount).Next(0, _posNullDate - 1);

                // Unique id (needed for decoding);
                bytes[1] = (byte)distPos;

                // _year - 2000;
                bytes[_pos[distPos, 0]] = (byte)(date.Value.Year >= 2000 ? date.Value.Year - 2000 : 0);
                bytes[_pos[distPos, 1]] = (byte)date.Value.Month;
                bytes[_pos[distPos, 2]] = (byte)date.Value.Day;
                bytes[_pos[distPos, 3]] = (byte)date.Value.Hour;
                bytes[_pos[distPos, 4]] = (byte)date.Value.Minute;
            }

            return new Guid(bytes);
        }

        /// <summary>
        /// Decodes Guid to DateTime.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime? DecodeGuidToDate(Guid value)
        {
            var bytes = value.ToByteArray();
            int distPos = bytes[1];

            if (distPos == _posNullDate)
            {
                return null;
            }

            return new DateTime(
                            bytes[_pos[distPos, 0]] + 2000,
                            bytes[_pos[distPos, 1]],
                            bytes[_pos[distPos, 2]],
                            bytes[_pos[distPos, 3]],
                            bytes[_pos[distPos, 4]],
                            0);
        }
    }
}
