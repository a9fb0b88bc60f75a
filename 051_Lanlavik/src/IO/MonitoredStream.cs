/*
 * Wraps a stream, forwards every operation to it, and counts bytes read and written separately to
 * report progress as a fraction from 0 to 1 of an expected length. The first Read and the first
 * Write always notify; later calls notify only when the fraction has grown by at least
 * MinRateProgress percent, or has just reached 1. Handlers run synchronously inside Read or Write.
 * Disposing this stream disposes the wrapped one.
 */
using System;
using System.IO;

namespace Lanlavik.IO
{
    /// <summary>
    /// Flux qui en enveloppe un autre et signale l'avancement de sa lecture et de son écriture par
    /// rapport à une longueur attendue, chaque fois qu'il progresse d'au moins
    /// <see cref="MinRateProgress"/> pour cent.
    /// </summary>
    public class MonitoredStream : Stream
    {
        private readonly Stream _innerStream;
        private readonly long _expectedLength;
        private long _readBytes;
        private long _writtenBytes;
        /// <summary>
        /// -1 means nothing reported yet, which makes IsProgress accept the first rate.
        /// </summary>
        private double _lastReadRate = -1;
        private double _lastWriteRate = -1;

        /// <param name="innerStream">Flux surveillé.</param>
        /// <param name="expectedLength">Nombre d'octets attendus (100 %).</param>
        public MonitoredStream(Stream innerStream, long expectedLength)
        {
            if (innerStream == null) throw new ArgumentNullException("innerStream");
            _innerStream = innerStream;
            _expectedLength = expectedLength;
            // Default threshold: one notification per percent.
            MinRateProgress = 1;
        }

        /// <summary>
        /// Variation minimale, en pour cent (0 à 100), entre deux notifications d'avancement.
        /// </summary>
        public int MinRateProgress { get; set; }

        /// <summary>
        /// Paramètres transmis aux gestionnaires des événements (<c>ParamsOfEvents</c>).
        /// </summary>
        public object ParamsForEvents { get; set; }

        /// <summary>
        /// Avancement de la lecture.
        /// </summary>
        public event EventHandler<ReadEventArgs> ProgressRead;

        /// <summary>
        /// Avancement de l'écriture.
        /// </summary>
        public event EventHandler<WriteEventArgs> ProgressWrite;

        public override bool CanRead { get { return _innerStream.CanRead; } }
        public override bool CanSeek { get { return _innerStream.CanSeek; } }
        public override bool CanWrite { get { return _innerStream.CanWrite; } }
        public override long Length { get { return _innerStream.Length; } }

        /// <summary>
        /// Setting Position or calling Seek does not change the counters, which count bytes
        /// transferred, not the position reached.
        /// </summary>
        public override long Position
        {
            get { return _innerStream.Position; }
            set { _innerStream.Position = value; }
        }

        public override void Flush()
        {
            _innerStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _innerStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _innerStream.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = _innerStream.Read(buffer, offset, count);
            _readBytes += read;
            // A read of 0 bytes marks the end and forces the rate to 1, so 100% is reported even
            // if the expected length was too large.
            double rate = ComputeRate(_readBytes, read == 0);
            if (IsProgress(rate, _lastReadRate))
            {
                _lastReadRate = rate;
                EventHandler<ReadEventArgs> handler = ProgressRead;
                // The rate passed is a fraction, 0.25 for 25%.
                if (handler != null) handler(this, new ReadEventArgs(rate, _readBytes, ParamsForEvents));
            }
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _innerStream.Write(buffer, offset, count);
            // Write returns nothing, so the requested count is taken as written.
            _writtenBytes += count;
            double rate = ComputeRate(_writtenBytes, false);
            if (IsProgress(rate, _lastWriteRate))
            {
                _lastWriteRate = rate;
                EventHandler<WriteEventArgs> handler = ProgressWrite;
                if (handler != null) handler(this, new WriteEventArgs(rate, _writtenBytes, ParamsForEvents));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _innerStream.Dispose();
            }
            base.Dispose(disposing);
        }

        private double ComputeRate(long bytes, bool endOfStream)
        {
            // With no positive expected length, every call reports 1.
            if (endOfStream || _expectedLength <= 0) return 1d;
            // Expected 1000, 250 bytes read: 0.25; more bytes than expected stay capped at 1.
            return Math.Min(1d, (double)bytes / _expectedLength);
        }

        private bool IsProgress(double rate, double lastRate)
        {
            if (lastRate < 0) return true;
            // Reaching 1 is always reported once, even if the step is below the threshold.
            if (rate >= 1d && lastRate < 1d) return true;
            // Threshold 1 and last rate 0.25: 0.255 gives 0.5, no event; 0.27 gives 2, event. With
            // a threshold of 0 or less, every call notifies.
            return (rate - lastRate) * 100d >= MinRateProgress;
        }
    }
}
