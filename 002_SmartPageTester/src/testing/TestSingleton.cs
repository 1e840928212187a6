/*
 * Lazily created store of strings shared by all callers through one static field. A single static
 * lock guards creation, adds and reads, so a reader never walks the list while another request
 * adds to it. ToString renders each value HTML-encoded on its own line.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace SmartPageTester.testing
{
    public class TestSingleton
    {

        private static TestSingleton singleton;
        private static readonly object syncRoot = new object();

        private List<string> values;

        private TestSingleton()
        {
            values = new List<string>();
        }

        public static TestSingleton GetInstance()
        {
            lock(syncRoot)
            {
                // Checking inside the lock means two first callers cannot each build an instance.
                if(singleton == null)
                {
                    singleton = new TestSingleton();
                }
                return singleton;
            }
        }

        public void AddValue(string value)
        {
            lock(syncRoot)
            {
                values.Add(value);
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            lock(syncRoot)
            {
                foreach(string value in values)
                {
                    // Encoding lets the result be shown as markup while typed text stays text; for
                    // example a<b becomes a&lt;b<br/>.
                    builder.AppendLine(HttpUtility.HtmlEncode(value) + "<br/>");
                }
            }
            return builder.ToString();
        }
    }
}
