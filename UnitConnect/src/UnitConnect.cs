using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;

namespace Jp.Co.Talvolia.Alpha.CallHistories.UnitConnect
{
    /// <summary>
    /// The program's link to the main unit, over TCP at Constant.UnitConnectPort: the program sends
    /// the password and CR LF, the unit answers one line, "OK" to accept, then sends one
    /// call-history record a line until the connection closes. Logout closes the connection.
    /// </summary>
    public static class UnitConnect
    {
        private static readonly int TimeoutMilliseconds = 5000;
        private static readonly object _locker = new object();
        private static TcpClient _client;

        /// <summary>
        /// Raised on the receiving thread with each record line, without its CR LF.
        /// </summary>
        public static event Action<string> Received;

        /// <summary>
        /// Returns false, within a few seconds, when the unit is unreachable or refuses.
        /// </summary>
        public static bool Login(string remoteName, string password)
        {
            var client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(remoteName, Constant.UnitConnectPort).Wait(TimeoutMilliseconds))
                {
                    throw new TimeoutException("connect timeout");
                }
                var stream = client.GetStream();
                stream.ReadTimeout = TimeoutMilliseconds;
                var passwordBytes = Encoding.ASCII.GetBytes(password + "\r\n");
                stream.Write(passwordBytes, 0, passwordBytes.Length);
                var reader = new StreamReader(stream, Encoding.ASCII);
                if (reader.ReadLine() != "OK")
                {
                    throw new IOException("login refused");
                }
                stream.ReadTimeout = Timeout.Infinite;
                lock (_locker)
                {
                    _client = client;
                }
                new Thread(() => Receive(reader)) { IsBackground = true }.Start();
                return true;
            }
            catch (Exception exception)
            {
                Logger.Warn($"login failure ({remoteName}): {exception.GetBaseException().Message}");
                client.Close();
                return false;
            }
        }

        /// <summary>
        /// Closes the connection; false when not logged in.
        /// </summary>
        public static bool Logout()
        {
            lock (_locker)
            {
                if (_client == null)
                {
                    return false;
                }
                _client.Close();
                _client = null;
                return true;
            }
        }

        private static void Receive(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Received?.Invoke(line);
                }
            }
            catch (Exception exception)
            {
                // Logout closes the connection under a blocked read, which ends here.
                Logger.Debug($"receiving finished: {exception.Message}");
            }
        }
    }
}
