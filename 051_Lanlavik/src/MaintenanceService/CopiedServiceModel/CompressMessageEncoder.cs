/*
 * Wraps another WCF message encoder, compressing what it produces with GZip or Deflate and
 * decompressing incoming bytes before handing them to it. Content type, media type and message
 * version come unchanged from the wrapped encoder. In the buffered path, whole messages pass
 * through memory, and pooled buffers are returned to and taken from the BufferManager at each
 * step. In the streamed path, the transport stream is wrapped in a compression stream.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.ServiceModel.Channels;

namespace Lanlavik.MaintenanceService.CopiedServiceModel
{
    /// <summary>
    /// Encodeur qui compresse les octets produits par l'encodeur enveloppé et décompresse ceux
    /// qu'il reçoit avant de les lui passer.
    /// </summary>
    internal sealed class CompressMessageEncoder : MessageEncoder
    {
        private readonly MessageEncoder _innerEncoder;
        private readonly CompressionType _compressionType;

        public CompressMessageEncoder(MessageEncoder innerEncoder, CompressionType compressionType)
        {
            _innerEncoder = innerEncoder;
            // Read at each CreateStream call to choose between GZip and Deflate.
            _compressionType = compressionType;
        }

        public override string ContentType
        {
            get { return _innerEncoder.ContentType; }
        }

        public override string MediaType
        {
            get { return _innerEncoder.MediaType; }
        }

        public override MessageVersion MessageVersion
        {
            get { return _innerEncoder.MessageVersion; }
        }

        public override bool IsContentTypeSupported(string contentType)
        {
            return _innerEncoder.IsContentTypeSupported(contentType);
        }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            byte[] decompressed;
            using (MemoryStream input = new MemoryStream(buffer.Array, buffer.Offset, buffer.Count))
            using (Stream decompressor = CreateStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                decompressor.CopyTo(output);
                decompressed = output.ToArray();
            }
            // The incoming pooled buffer is returned once its bytes have been decompressed into a
            // separate array.
            bufferManager.ReturnBuffer(buffer.Array);

            // TakeBuffer can return a larger array, so the segment passed on carries the exact
            // decompressed length.
            byte[] managed = bufferManager.TakeBuffer(decompressed.Length);
            Buffer.BlockCopy(decompressed, 0, managed, 0, decompressed.Length);
            return _innerEncoder.ReadMessage(new ArraySegment<byte>(managed, 0, decompressed.Length), bufferManager, contentType);
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
        {
            // The decompression stream is created without leaveOpen, so closing it also closes the
            // transport stream.
            return _innerEncoder.ReadMessage(CreateStream(stream, CompressionMode.Decompress), maxSizeOfHeaders, contentType);
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            // The inner encoder writes at offset 0; the offset the caller asked for is applied to
            // the compressed result instead.
            ArraySegment<byte> encoded = _innerEncoder.WriteMessage(message, maxMessageSize, bufferManager, 0);

            byte[] compressed;
            using (MemoryStream output = new MemoryStream())
            {
                using (Stream compressor = CreateStream(output, CompressionMode.Compress))
                {
                    compressor.Write(encoded.Array, encoded.Offset, encoded.Count);
                }
                // ToArray runs after the compressor is disposed, so the final compressed block is
                // included.
                compressed = output.ToArray();
            }
            bufferManager.ReturnBuffer(encoded.Array);

            // The compressed bytes are placed after messageOffset free bytes: an offset of 4 and
            // 100 compressed bytes give a segment starting at index 4 with count 100, in a buffer
            // of at least 104 bytes.
            byte[] managed = bufferManager.TakeBuffer(compressed.Length + messageOffset);
            Buffer.BlockCopy(compressed, 0, managed, messageOffset, compressed.Length);
            return new ArraySegment<byte>(managed, messageOffset, compressed.Length);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            // leaveOpen keeps the transport stream open when the compressor is disposed, which
            // writes its last block.
            using (Stream compressor = CreateStream(stream, CompressionMode.Compress, true))
            {
                _innerEncoder.WriteMessage(message, compressor);
            }
            stream.Flush();
        }

        private Stream CreateStream(Stream stream, CompressionMode mode, bool leaveOpen = false)
        {
            if (_compressionType == CompressionType.GZip)
            {
                return new GZipStream(stream, mode, leaveOpen);
            }
            // Any compression type other than GZip uses Deflate.
            return new DeflateStream(stream, mode, leaveOpen);
        }
    }
}
