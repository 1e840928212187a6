/*
 * Holds one shared registry of SmartPage instances keyed by session id. The instance is created
 * lazily and starts a PageCollector that periodically calls CleanPages to evict pages past their
 * ExpireDate. One lock guards the dictionary because the collector thread and request threads use
 * it concurrently.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldeLin
{
    internal class PageManager
    {
        static private PageManager manager;
        static private readonly object instanceLock = new object();
        private readonly Dictionary<Guid, SmartPage> pages;
        private readonly PageCollector collector;
        private readonly object syncRoot = new object();

        private PageManager()
        {
            pages = new Dictionary<Guid, SmartPage>();
            collector = new PageCollector(this);
            collector.Start();
        }

        public static PageManager GetInstance()
        {
            lock (instanceLock)
            {
                return manager ?? (manager = new PageManager());
            }
        }

        public void SignInPage(SmartPage page)
        {
            lock (syncRoot)
            {
                // Indexer assignment replaces any earlier page stored under the same id.
                pages[page.SessionId] = page;
            }
        }

        public SmartPage LoadPage(Guid id)
        {
            lock (syncRoot)
            {
                return !pages.ContainsKey(id) ? null : pages[id];
            }
        }

        public void CleanPages()
        {
            lock (syncRoot)
            {
                // Keys are copied to an array first, since removing from a dictionary while
                // enumerating it throws.
                var expiredKeys = pages.Where(smartPage => smartPage.Value.ExpireDate < DateTime.Now)
                                            .Select(smartPage => smartPage.Key).ToArray();
                foreach (var key in expiredKeys)
                {
                    pages.Remove(key);
                }
            }
        }

        ~PageManager()
        {
            collector.Stop();
        }
    }
}
