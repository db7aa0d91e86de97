/*
 * Holds one process-wide GuardChannel and exposes its register, activate and unregister steps as
 * static calls; Initialize must run first.
 */
namespace AlviLix
{
    /// <summary>
    /// 外部需要监控自己时，调用该类.
    /// </summary>
    public static class GuardianProxy
    {
        private static GuardChannel guardChannel;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="guardServerPort">工具服务的端口</param>
        /// <param name="timeoutInSecs">容许的超时时间</param>
        public static void Initialize(int guardServerPort, int timeoutInSecs)
        {
            guardChannel = new GuardChannel(guardServerPort, timeoutInSecs);
        }

        /// <summary>
        /// 定期调用该方法.
        /// </summary>
        public static void Activate()
        {
            // Throws NullReferenceException if Initialize has not been called, since guardChannel
            // is still null.
            guardChannel.Activate();
        }

        public static void Dispose()
        {
            guardChannel.Dispose();
        }
    }
}
