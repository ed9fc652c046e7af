/*
 * Tests clsWEB's form post and file download against a one-shot local HttpListener set up by
 * Serve, and also cover the failures when no server answers or a server stalls.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FolderProtect.Tests
{
    public class WebTests
    {
        /// <summary>Serves one request on a free local port with the given handler.</summary>
        internal static string Serve(Action<HttpListenerContext> handler)
        {
            // Binding to port 0 lets the OS pick a free port; the probe is stopped so that
            // HttpListener can take the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = $"http://127.0.0.1:{port}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // The background thread handles exactly one request and then stops the listener, so a
            // blocked handler cannot keep the test process alive.
            new Thread(() => { handler(listener.GetContext()); listener.Stop(); }) { IsBackground = true }.Start();
            return prefix;
        }

        [Fact]
        public void PostSendsTheFormAndReadsTheReply()
        {
            string received = null;
            string url = Serve(ctx =>
            {
                received = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"ErrorCode\":0}");
                ctx.Response.ContentLength64 = reply.Length;
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            string data = "", error = "";
            Assert.True(new clsWEB.clsWEB().GetDataFromWEB(url + "prg/sp_Test.asp", "PC=1&SN=AB CD", 5000, ref data, ref error));
            // The test expects the space in the posted form to arrive encoded as %20.
            Assert.Equal("PC=1&SN=AB%20CD", received);
            Assert.Equal("{\"ErrorCode\":0}", data);
        }

        [Fact]
        public void PostToNoServerFailsWithTheError()
        {
            string data = "", error = "";
            // Nothing is expected to listen on loopback port 1, so the connection fails and error
            // must be filled.
            Assert.False(new clsWEB.clsWEB().GetDataFromWEB("http://127.0.0.1:1/none.asp", "PC=1", 2000, ref data, ref error));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void DownloadWritesTheFileAndMovesTheProgressBar()
        {
            byte[] body = new byte[200000];
            // The fixed seed 1 makes the 200000 bytes the same on every run.
            new Random(1).NextBytes(body);
            string url = Serve(ctx => { ctx.Response.ContentLength64 = body.Length; ctx.Response.OutputStream.Write(body, 0, body.Length); ctx.Response.Close(); });
            string local = Path.GetTempFileName();
            var bar = new ProgressBar();
            Assert.True(new clsWEB.clsWEB().downloadFile(url + "file.zip", local, 10, bar));
            Assert.Equal(body, File.ReadAllBytes(local));
            Assert.Equal(100, bar.Value);
        }

        [Fact]
        public void DownloadWithoutProgressTimesOut()
        {
            var release = new ManualResetEvent(false);
            // The handler holds the request without replying until it is released or 5000 ms pass,
            // then aborts it, so downloadFile with 1 is expected to give up first.
            string url = Serve(ctx => { release.WaitOne(5000); ctx.Response.Abort(); });
            Assert.False(new clsWEB.clsWEB().downloadFile(url + "slow.zip", Path.GetTempFileName(), 1, null));
            // Setting release lets the server thread finish at once instead of waiting out its
            // 5000 ms.
            release.Set();
        }
    }
}
