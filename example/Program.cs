/*
 * Passes two integer command-line arguments to GuardianProxy.Initialize, calls Activate three
 * times one second apart, then calls Dispose.
 */
namespace AlviLix.Example
{
    using System.Threading;

    public static class Program
    {
        public static void Main(string[] args)
        {
            GuardianProxy.Initialize(int.Parse(args[0]), int.Parse(args[1]));
            for (int i = 0; i < 3; i++)
            {
                Thread.Sleep(1000);
                GuardianProxy.Activate();
            }

            GuardianProxy.Dispose();
        }
    }
}
