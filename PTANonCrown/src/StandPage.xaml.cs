/*
 * Loads the XAML layout, then binds the page to the view model passed in.
 */
using Microsoft.Maui.Controls;
using PTANonCrown.ViewModel;

namespace PTANonCrown;

public partial class StandPage : ContentPage
{
    public StandPage(MainViewModel mainViewModel)
    {
        InitializeComponent();
        BindingContext = mainViewModel;
    }
}
