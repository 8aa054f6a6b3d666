/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{	
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class DetalleIncidenciaPage : ContentPage
	{	
		public DetalleIncidenciaPage ()
		{
			// Builds the XAML-declared controls, so named elements exist only after this call.
			InitializeComponent ();
		}
	}
}
