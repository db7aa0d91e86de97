/*
 * Connects the current process to a guard service over .NET Remoting on localhost: the constructor
 * registers the process ID, timeout and executable path, Activate forwards activations, and
 * Dispose unregisters.
 */
namespace AlviLix
{
    using System;
    using System.Diagnostics;
    using ESBasic.Loggers;

    internal class GuardChannel : IDisposable
    {
        private IGuardService guardService;
        private FileAgileLogger logger = new FileAgileLogger(AppDomain.CurrentDomain.BaseDirectory + "GuardLog.txt");
        private int processID = 0;

        public GuardChannel(int guardServerPort, int timeoutInSecs)
        {
            // Unlike Activate and Dispose, the constructor does not catch errors, so a failed
            // Register call escapes to the caller.
            this.guardService = (IGuardService)Activator.GetObject(typeof(IGuardService), string.Format("tcp://127.0.0.1:{0}/GuardService", guardServerPort));
            this.processID = Process.GetCurrentProcess().Id;
            this.guardService.Register(this.processID, timeoutInSecs, Process.GetCurrentProcess().MainModule.FileName);
        }

        public void Activate()
        {
            try
            {
                this.guardService.Activate(this.processID);
            }
            catch (Exception exp)
            {
                // Errors are logged to GuardLog.txt beside the executable rather than thrown.
                this.logger.Log(exp, "GuardChannel.Activate", ErrorLevel.High);
            }
        }

        public void Dispose()
        {
            try
            {
                this.guardService.Unregister(this.processID);
            }
            catch (Exception exp)
            {
                this.logger.Log(exp, "GuardChannel.Dispose", ErrorLevel.High);
            }
        }
    }
}
