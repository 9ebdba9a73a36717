using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Implements;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The main window's background work: the checks, the service host, pushed orders and the
    /// close choice.
    /// </summary>
    public class MainWindowTests
    {
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static ConfigInfo ServiceConfig(int port)
        {
            var config = new ConfigInfo();
            config.SystemConfig.ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = port.ToString() };
            return config;
        }

        private static IMallService Client(int port)
        {
            var binding = new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(5) };
            return new ChannelFactory<IMallService>(binding, "http://127.0.0.1:" + port + "/MallService").CreateChannel();
        }

        [Fact]
        public void ServiceRegisterHostsTheServiceUntilStopped()
        {
            int port = FreePort();
            var config = ServiceConfig(port);
            var register = new ServiceRegister();
            register.Register(typeof(MallService), config, null);
            Assert.False(register.CheckPort(config));

            register.ServiceStart(null);
            try
            {
                Assert.True(register.CheckPort(config));
                Assert.True(Client(port).Check());
                string wsdl = new WebClient().DownloadString("http://127.0.0.1:" + port + "/MallService?wsdl");
                Assert.Contains("AddOrder", wsdl);
            }
            finally
            {
                register.ServiceStop(null);
            }
            Assert.ThrowsAny<CommunicationException>(() => Client(port).Check());
            Assert.False(register.CheckPort(config));
        }
    }
}
