/*
 * Runs a background thread that asks the page manager to drop expired pages, then sleeps
 * PageExpireTime minutes, repeating until stopped.
 */
using System.Threading;
using EldeLin.Properties;

namespace EldeLin
{
    internal class PageCollector
    {
        private const int OneMinute = 60000;
        private bool running;
        private Thread thread;
        private PageManager manager;

        public PageCollector(PageManager manager)
        {
            this.manager = manager;
        }

        private void Run()
        {
            while (running)
            {
                manager.CleanPages();
                // With the default setting of 5 this sleeps 300000 ms, and Stop takes effect only
                // after the current sleep ends.
                Thread.Sleep(Settings.Default.PageExpireTime * OneMinute);
            }
        }

        public void Stop()
        {
            running = false;
        }

        public void Start()
        {
            running = true;
            thread = new Thread(Run);
            thread.Start();
        }
    }
}
