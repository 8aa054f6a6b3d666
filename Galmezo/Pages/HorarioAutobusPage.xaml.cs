/*
 * Shows a bus timetable page whose outbound and return lists start hidden with their labels. Each
 * click handler shows one direction's list and label and hides the other's, so after any click
 * exactly one direction is on screen. Selecting a row in either list clears the selection straight
 * away, so rows are only displayed.
 */
using JALLAZO.Entities;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;


namespace Galmezo.Pages
{
    public partial class HorarioAutobusPage : ContentPage

    {
        public HorarioAutobusPage()
        {
            InitializeComponent();
            listAutobusIda.ItemSelected += listAutobusIda_ItemSelected;
            listAutobusVuelta.ItemSelected += ListAutobusVuelta_ItemSelected;

            // Nothing is shown until clickIda or clickVuelta picks a direction.
            listAutobusIda.IsVisible = false;
            listAutobusVuelta.IsVisible = false;
            lblIda.IsVisible = false;
            lblVuelta.IsVisible = false;
           
        }



        void listAutobusIda_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

            // Clearing the selection stops the row from staying highlighted.
            listAutobusIda.SelectedItem = null;
        }
        void ListAutobusVuelta_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        
            listAutobusVuelta.SelectedItem = null;
        }
        void clickIda(Object sender, EventArgs args)
        {

            listAutobusIda.IsVisible = true;
            lblIda.IsVisible = true;

            // Hiding the return pair keeps the two directions from showing together.
            listAutobusVuelta.IsVisible = false;
            lblVuelta.IsVisible = false;
         
        }
        void clickVuelta(Object sender, EventArgs args)
        {

            listAutobusVuelta.IsVisible = true;
            lblVuelta.IsVisible = true;


            listAutobusIda.IsVisible = false;
            lblIda.IsVisible = false;
        }

       
     
    }
}
