/*
 * Tests GuardianProxy against a GuardService published in this process on TCP port 18090, whose
 * printed calls are captured from the console. One test expects Register, Activate and Unregister
 * with this process's ID, timeout 30 and executable path. Another expects Initialize to throw on
 * an unserved port, and the third expects logged failures after the service is disconnected.
 */
namespace AlviLix
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using GuardServer;
    using Xunit;

    public class GuardianProxyTests
    {
        /// <summary>
        /// Shared by all tests, so it accumulates every test's output, and assertions use Contains
        /// rather than equality.
        /// </summary>
        private static StringWriter output = new StringWriter();
        private GuardService service = new GuardService();

        static GuardianProxyTests()
        {
            // Before any remoting call, which would take the name "tcp".
            ChannelServices.RegisterChannel(new TcpChannel(18090), false);
            Console.SetOut(output);
        }

        [Fact]
        public void InitializeActivateAndDisposeReachTheServer()
        {
            RemotingServices.Marshal(this.service, "GuardService");
            GuardianProxy.Initialize(18090, 30);
            GuardianProxy.Activate();
            GuardianProxy.Dispose();
            // Stops the published service from receiving calls, so a later test can marshal it
            // again under the same URI.
            RemotingServices.Disconnect(this.service);
            Process process = Process.GetCurrentProcess();
            Assert.Contains(string.Format("Register {0} 30 {1}\nActivate {0}\nUnregister {0}\n", process.Id, process.MainModule.FileName), output.ToString());
        }

        [Fact]
        public void InitializeThrowsWhenNothingListens()
        {
            Assert.ThrowsAny<Exception>(() => GuardianProxy.Initialize(18091, 30));
        }

        [Fact]
        public void ActivateAndDisposeLogFailuresAfterTheServerHasGone()
        {
            string logPath = AppDomain.CurrentDomain.BaseDirectory + "GuardLog.txt";
            File.Delete(logPath);
            RemotingServices.Marshal(this.service, "GuardService");
            GuardianProxy.Initialize(18090, 30);
            // With the service gone, the following Activate and Dispose fail, and the test expects
            // those failures in the log rather than thrown.
            RemotingServices.Disconnect(this.service);
            GuardianProxy.Activate();
            GuardianProxy.Dispose();
            string log = File.ReadAllText(logPath);
            Assert.Contains("GuardChannel.Activate", log);
            Assert.Contains("GuardChannel.Dispose", log);
        }
    }
}
