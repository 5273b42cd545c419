/*
 * A one-shot watchdog: each Reset, including the one from setting Timeout, arms a timer, and if no
 * later Reset comes within the period the TimeOver handlers run once with the stored user data.
 */
using System.Threading;

namespace BelriLin
{
    /// <summary>
    /// 计时器：Timeout 秒内没有 Reset 就触发 TimeOver(userdata)
    /// </summary>
    public class Calculagraph
    {
        public event TimeoutCaller TimeOver;

        private readonly object userdata;
        private readonly Timer timer;
        private int timeout;

        /// <summary>
        /// 秒；设置后重新计时
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                Reset();
            }
        }

        public Calculagraph(object userdata)
        {
            this.userdata = userdata;
            // Built with no due time, so nothing fires until Timeout is set or Reset is called.
            timer = new Timer(delegate(object state)
            {
                // Runs on a thread-pool thread, not on the thread that armed the timer.
                if (TimeOver != null) TimeOver(this.userdata);
            });
        }

        public void Reset()
        {
            // The period is infinite, so the timer fires once per arming; Timeout 5 gives 5000 ms,
            // and 0 fires at once.
            timer.Change(timeout * 1000, System.Threading.Timeout.Infinite);
        }

        public void Stop()
        {
            timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
        }
    }
}
