/*
 * Page that stores a heading string in an instance field on first load and, on a postback, writes
 * that field to the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using EldeLin;

namespace SmartPageTester.smartpages
{
	public class MyPage : SmartPage 
	{
		
		private string value;

		protected HtmlForm form1;
		protected Button btnHello;

		protected void Page_Load(Object sender, EventArgs e)
		{
            if (IsPostBack != true)
            {
			    value = "<h1>Hallo wereld!</h1>";
            } else {
                Response.Write(value);
            }
		}
	}
}
