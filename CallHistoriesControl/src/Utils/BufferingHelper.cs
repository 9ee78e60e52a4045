/*
 * Collects text chunks in one process-wide buffer, so callers can append from any thread and a
 * consumer can later drain everything at once. The single instance is created lazily on first
 * access, and every read and write of the builder happens under _bufferLocker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Utils
{
    internal sealed class BufferingHelper
    {
        private static readonly Lazy<BufferingHelper> _lazy = new Lazy<BufferingHelper>(() => new BufferingHelper());
        internal static BufferingHelper Instance
        {
            get
            {
                return _lazy.Value;
            }
        }
        private StringBuilder _buffer = new StringBuilder();
        internal object _bufferLocker = new object();

        private BufferingHelper()
        {
        }

        internal void Append(string data)
        {
            lock (this._bufferLocker)
            {
                this._buffer.Append(data);
            }
        }

        /// <summary>
        /// Copying and clearing happen under the same lock, so no append can land between them.
        /// Returns null rather than an empty string when nothing is buffered.
        /// </summary>
        internal string TakeAway()
        {
            string ret = null;
            lock (this._bufferLocker)
            {
                if (this._buffer.Length > 0)
                {
                    ret = this._buffer.ToString();
                    this._buffer.Clear();
                }
            }
            return ret;
        }

        /// <summary>
        /// A null converter returns an empty sequence and leaves the buffer untouched. Otherwise
        /// the converter receives the drained text, which is null when the buffer was empty.
        /// </summary>
        internal IEnumerable<T> TakeAway<T>(Func<string, IEnumerable<T>> converter)
        {
            if (converter == null)
            {
                return Enumerable.Empty<T>();
            }
            return converter(this.TakeAway());
        }
    }
}
