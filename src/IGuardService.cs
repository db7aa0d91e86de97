/*
 * Remote contract that identifies each monitored process by its process ID.
 */
namespace AlviLix
{
    public interface IGuardService
    {
        void Register(int processID, int timeoutInSecs, string exePath);

        void Activate(int processID);

        void Unregister(int processID);
    }
}
