/*
 * Wraps another stream for reading only and adds up the bytes each Read call returns, so a caller
 * can poll BytesRead to see how far reading has got. CanSeek and CanWrite report false, and
 * Length, Position, Seek, SetLength and Write throw NotImplementedException.
 */
using System;
using System.IO;

namespace RUIANLibrary
{
    public class ProgressStream : Stream
    {
        // Fields
        private Stream _baseStream;

        // Properties
        public long BytesRead { get; set; }

        // Constructors
        public ProgressStream(Stream s)
        {
            this._baseStream = s;
        }

        // Methods
        public override bool CanRead
        {
            get { return this._baseStream.CanRead; }
        }

        public override bool CanSeek
        {
            // Reported as false to match Seek and Position, which throw.
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override void Flush()
        {
            this._baseStream.Flush();
        }

        public override long Length
        {
            get { throw new NotImplementedException(); }
        }

        public override long Position
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int len = _baseStream.Read(buffer, offset, count);
            // Adds the count actually returned, which can be less than count and is 0 at end of
            // stream; for example, reads returning 4096 and then 1000 bytes leave BytesRead at
            // 5096.
            BytesRead += len;
            return len;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotImplementedException();
        }

        public override void SetLength(long value)
        {
            throw new NotImplementedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotImplementedException();
        }
    }
}
