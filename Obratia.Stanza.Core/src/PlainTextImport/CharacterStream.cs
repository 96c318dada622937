using System;
using System.IO;
using System.Text;

namespace Obratia.Stanza.PlainTextImport
{
    /// <summary>
    /// A wrapper around the input plain-text stream that exposes a character stream for clients to consume.  
    /// This facilitates the processing of the plain-text to be consumed, including the ability to Peek at the
    /// next character which is useful in determining a Lexeme's breaking point. 
    /// </summary>
    public class CharacterStream : IDisposable
    {
        /// <summary>
        /// Valid only after MoveNext has returned true. Before that the index is -1 and reading
        /// throws.
        /// </summary>
        public char Current => _buffer[_currentIndex];
        public bool EndOfStream { get; private set; }
        /// <summary>
        /// A position in the internal buffer, not an offset in the stream. It restarts at 0
        /// whenever the buffer is refilled.
        /// </summary>
        public int Index => _currentIndex;

        private readonly Stream _plainTextStream;
        private readonly StreamReader _reader;
        private readonly char[] _buffer;
        private int _currentIndex = -1;
        private int _charactersRead;

        public CharacterStream(Stream plainTextStream, Encoding encoding, int bufferLength = 256)
        {
            _plainTextStream = plainTextStream;
            _reader = new StreamReader(plainTextStream, encoding);
            _buffer = new char[bufferLength];
        }

        public bool MoveNext()
        {
            if (_currentIndex + 1 < _charactersRead)
            {
                _currentIndex++;
                return true;
            }

            if (_reader.EndOfStream)
            {
                EndOfStream = true;
                return false;
            }

            // A refill overwrites the whole buffer, so earlier characters are no longer reachable.
            _charactersRead = _reader.Read(_buffer);
            _currentIndex = 0;

            return _currentIndex < _charactersRead;
        }

        public char? Peek()
        {
            if (_currentIndex + 1 < _charactersRead)
                return _buffer[_currentIndex + 1];

            if (_reader.EndOfStream)
            {
                EndOfStream = true;
                return null;
            }

            // Keeps Current in slot 0 while reading ahead, so Current stays the same character
            // after a Peek that refills.
            _buffer[0] = _buffer[_currentIndex];
            _charactersRead = _reader.Read(_buffer, 1, _buffer.Length - 1) + 1;
            _currentIndex = 0;

            // null when the refill read nothing past the current character.
            return _charactersRead > 1 ? _buffer[1] : null;
        }

        public void Dispose()
        {
            // Disposing this also disposes the underlying stream passed in.
            _plainTextStream?.Dispose();
            _reader?.Dispose();
        }
    }
}
