/*
 * Page that shows the strings held by the shared TestSingleton and lets the user add the text box
 * value. Page_Load fetches the instance and renders it; the button handler, which runs after load,
 * appends non-empty text and renders again so the new value shows.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SmartPageTester.testing
{
    public class SingletonTester : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtField;
        protected Button btnAdd;
        protected Literal htmlOutput;

        private TestSingleton tester;

        protected void Page_Load(object sender, EventArgs e)
        {
            tester = TestSingleton.GetInstance();

            htmlOutput.Text = tester.ToString();

        }

        protected void addButtonClick(object sender, EventArgs e)
        {
            // Empty input is ignored, so the list gains no blank entries.
            if(txtField.Text != string.Empty)
            {
                tester.AddValue(txtField.Text);
                htmlOutput.Text = tester.ToString();
            }
        }

    }
}
