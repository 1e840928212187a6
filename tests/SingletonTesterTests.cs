/*
 * Runs the singleton tester page through two visitors with separate cookie jars and checks that
 * both see one shared list, in posting order, that HTML-encodes each value.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class SingletonTesterTests
    {
        [Fact]
        public void ValuesFromTwoVisitorsShowEncodedAndEmptyAddsNothing()
        {
            var first = new Browser();
            var second = new Browser();
            var value = Guid.NewGuid().ToString("N");
            first.Get("testing/SingletonTester.aspx");
            second.Get("testing/SingletonTester.aspx");
            first.Post("txtField", value + "&1", "btnAdd", "Add");
            var list = Output(second.Post("txtField", value + "2", "btnAdd", "Add"));
            Assert.Contains(value + "&amp;1<br/>\n" + value + "2<br/>", list);
            // An empty value posted by the first visitor must leave that list exactly as the
            // second visitor saw it.
            Assert.Equal(list, Output(first.Post("txtField", "", "btnAdd", "Add")));
        }

        private static string Output(string page)
        {
            return Regex.Match(page, "<p>(.*)</p>", RegexOptions.Singleline).Groups[1].Value;
        }
    }
}
