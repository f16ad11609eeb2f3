/*
 * A small SMTP server on loopback port 2525 for tests that send mail. The constructor starts
 * listening and starts a background thread. That thread serves one connection at a time, answers
 * every command with a success code, and stores the raw lines between DATA and a lone "." in
 * _mails. WaitFor polls that list under the same lock the serving thread uses. Dispose stops the
 * listener, which makes the blocked accept throw and ends the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SOLRAZO.EasyBox.Tests.Business
{
    /// <summary>A local SMTP server that keeps every mail it is given, for the seeded SMTP configuration (127.0.0.1:2525).</summary>
    public sealed class SmtpSink : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 2525);
        /// <summary>
        /// Shared by the serving thread and WaitFor; every access takes lock(_mails).
        /// </summary>
        private readonly List<string> _mails = new List<string>();

        public SmtpSink()
        {
            _listener.Start();
            // As a background thread, the endless accept loop does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Waits for a mail that contains the text, and returns it.</summary>
        public string WaitFor(string text)
        {
            // 100 polls with 100 ms between them wait about 10 seconds before giving up with null.
            for (int i = 0; i < 100; i++)
            {
                lock (_mails)
                {
                    // The first stored mail whose raw text contains the given text, compared
                    // case-sensitively, is returned.
                    string found = _mails.Find(m => m.Contains(text));
                    if (found != null)
                        return found;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // Each connection is served to its end before the next accept, so a second
                    // client waits until the first one quits or disconnects.
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        // The greeting goes out before any read, since an SMTP client waits for
                        // the 220 line before sending commands.
                        writer.WriteLine("220 sink");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                            {
                                writer.WriteLine("354 go on");
                                var mail = new StringBuilder();
                                // Headers and body are stored together as raw lines until a line
                                // of only "." or the end of the stream.
                                while ((line = reader.ReadLine()) != null && line != ".")
                                    mail.AppendLine(line);
                                lock (_mails)
                                    _mails.Add(mail.ToString());
                                writer.WriteLine("250 kept");
                            }
                            else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                            {
                                writer.WriteLine("221 bye");
                                // The break leaves the command loop; the using blocks then close
                                // the connection and the outer loop accepts the next one.
                                break;
                            }
                            else
                            {
                                // Any other command, such as EHLO, MAIL FROM or RCPT TO, gets 250
                                // so the client goes on.
                                writer.WriteLine("250 ok");
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes AcceptTcpClient throw in Serve, where the catch ends the
            // thread.
            _listener.Stop();
        }
    }
}
