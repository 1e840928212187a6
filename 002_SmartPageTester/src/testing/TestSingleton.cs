using System.Collections.Generic;
using System.Text;
using System.Web;

namespace SmartPageTester.testing
{
    public class TestSingleton
    {

        private static TestSingleton singleton;

        private List<string> values;

        private TestSingleton()
        {
            values = new List<string>();
        }

        public static TestSingleton GetIn()
        {
            if(singleton == null)
            {
                singleton = new TestSingleton();
            }
            return singleton;
        }

        public void AddValue(string value)
        {
            values.Add(value);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach(string value in values)
            {
                builder.AppendLine(HttpUtility.HtmlEncode(value) + "<br/>");
            }
            return builder.ToString();
        }
    }
}
