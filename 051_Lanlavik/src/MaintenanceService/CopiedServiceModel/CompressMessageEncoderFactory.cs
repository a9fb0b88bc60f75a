/*
 * Wraps the encoder of an inner encoder factory in a CompressMessageEncoder with the chosen
 * compression type. The wrapper is built once in the constructor, returned by every Encoder call,
 * and also supplies the message version.
 */
using System.ServiceModel.Channels;

namespace Lanlavik.MaintenanceService.CopiedServiceModel
{
    /// <summary>
    /// Fabrique de l'encodeur compressant de <see cref="CompressMessageEncodingBindingElement"/>.
    /// </summary>
    internal sealed class CompressMessageEncoderFactory : MessageEncoderFactory
    {
        private readonly MessageEncoder _encoder;

        public CompressMessageEncoderFactory(MessageEncoderFactory innerFactory, CompressionType compressionType)
        {
            _encoder = new CompressMessageEncoder(innerFactory.Encoder, compressionType);
        }

        public override MessageEncoder Encoder
        {
            get { return _encoder; }
        }

        public override MessageVersion MessageVersion
        {
            get { return _encoder.MessageVersion; }
        }
    }
}
