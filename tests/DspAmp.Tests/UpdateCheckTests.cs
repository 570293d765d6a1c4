/*
 * Runs WebClient.AutoCheckUpdate against a local HTTP server used as the proxy. The server answers
 * from a temporary versions file. Each test gets a new server and file, and Dispose restores the
 * previous proxy.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace DspAmp.Tests
{
    // The update check against the stand-in server (stubs/UpdateServer), reached as the HTTP proxy.
    public class UpdateCheckTests : IDisposable
    {
        private readonly string versions = Path.GetTempFileName();
        /// <summary>
        /// The proxy is static state, so it is saved here and put back in Dispose.
        /// </summary>
        private readonly IWebProxy saved = WebRequest.DefaultWebProxy;
        private readonly UpdateServer.Server server;

        public UpdateCheckTests()
        {
            File.WriteAllText(versions, "66755000 1.2.0.0 2.5\n");
            // Port 0 lets the server take a free port, which is read back from Port.
            server = new UpdateServer.Server(versions, 0);
            server.Start();
            // All WebRequest traffic now goes to the local server.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
        }

        public void Dispose()
        {
            server.Stop();
            WebRequest.DefaultWebProxy = saved;
            File.Delete(versions);
        }

        [Fact]
        public void OlderFirmwareHasUpdate()
        {
            // Firmware 2.4 is below the listed 2.5, so the result is 1.
            Assert.Equal(1, WebClient.AutoCheckUpdate("66755000", "1.2.0.0", "2.4"));
        }

        [Fact]
        public void CurrentVersionsHaveNone()
        {
            Assert.Equal(0, WebClient.AutoCheckUpdate("66755000", "1.2.0.0", "2.5"));
        }

        [Fact]
        public void UnknownModelIsAnError()
        {
            // A model missing from the versions file gives -3.
            Assert.Equal(-3, WebClient.AutoCheckUpdate("66755099", "1.2.0.0", "2.5"));
        }

        [Fact]
        public void NoServerIsAnError()
        {
            // With the server stopped, the request fails and the result is -2.
            server.Stop();
            Assert.Equal(-2, WebClient.AutoCheckUpdate("66755000", "1.2.0.0", "2.5"));
        }
    }
}
