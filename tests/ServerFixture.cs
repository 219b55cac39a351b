using CooperationServerStub;
using System;

namespace CDCS_API.Tests
{
    /// <summary>
    /// The stand-in of stubs/ on a free loopback port, for one test class.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly string ServerUrl = "http://127.0.0.1:" + ServerTest.FreePort();
        private readonly CooperationServer server;

        public ServerFixture()
        {
            server = new CooperationServer(ServerUrl);
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}
