/*
 * Page that takes a car's five values from text boxes and shows entered cars in a grid. The cars
 * list is a field created in the constructor of each page instance, so on a save postback the
 * entered car is added to an empty list, the grid is bound to it and the inputs are cleared.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EldeLin;

namespace SmartPageTester.smartpages
{
	public class CarManager : SmartPage 
	{
		protected TextBox txtType;
        protected TextBox txtMark;
        protected TextBox txtEngine;
        protected TextBox txtPk;
        protected TextBox txtPrice;
        protected Button bntSave;
        protected GridView carGrid;

        private List<Car> cars;

        public CarManager()
        {
            cars = new List<Car>();
        }

        protected void Page_Load(Object sender, EventArgs e)
		{
            // Only the first request binds here; on a postback the save handler does the binding
            // after adding the car.
            if (!IsPostBack)
            {
                ReloadCars();
            }
		}

        private void AddCar()
        {
            cars.Add(new Car(txtType.Text, txtMark.Text, txtEngine.Text, txtPk.Text, txtPrice.Text));
            // Binding before ClearTextBoxes means the grid shows the values just read from the
            // boxes.
            ReloadCars();
            ClearTextBoxes();
        }

        private void ReloadCars()
        {
            carGrid.DataSource = cars;
            carGrid.DataBind();
        }
 
        protected void ButtonSave(object sender, EventArgs e)
		{
            AddCar();
		}

        private void ClearTextBoxes()
        {
            txtEngine.Text = string.Empty;
            txtMark.Text = string.Empty;
            txtPk.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtType.Text = string.Empty;
        }
	}
}
