/*
 * Data holder for one car, with every value, price and pk included, kept as the string given to
 * the constructor, as typed into CarManager's text boxes.
 */
using System;
using System.Web;

namespace SmartPageTester.smartpages
{
	public class Car
	{
		public Car(string type, string mark, string engine, string pk, string price)
        {
            this.Type = type;
            this.Mark = mark;
            this.Engine = engine;
            this.Pk = pk;
            this.Price = price;
        }

        public string Type { get; set; }
        public string Mark { get; set; }
        public string Engine { get; set; }
        public string Pk { get; set; }
        public string Price { get; set; }
	}
}
