// Stands in for the guard server, which is not rebuilt here: it serves IGuardService
// and prints each call it receives, but watches and restarts nothing.
namespace GuardServer
{
    using System;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using System.Threading;
    using AlviLix;

    public class GuardService : MarshalByRefObject, IGuardService
    {
        public static void Main(string[] args)
        {
            ChannelServices.RegisterChannel(new TcpChannel(int.Parse(args[0])), false);
            RemotingServices.Marshal(new GuardService(), "GuardService");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Register(int processID, int timeoutInSecs, string exePath)
        {
            Console.WriteLine("Register {0} {1} {2}", processID, timeoutInSecs, exePath);
        }

        public void Activate(int processID)
        {
            Console.WriteLine("Activate {0}", processID);
        }

        public void Unregister(int processID)
        {
            Console.WriteLine("Unregister {0}", processID);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
