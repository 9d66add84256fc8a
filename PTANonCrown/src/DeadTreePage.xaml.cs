/*
 * Loads the XAML layout, then binds the page to the view model passed in.
 */
using Microsoft.Maui.Controls;
using PTANonCrown.ViewModel;

namespace PTANonCrown;

public partial class DeadTreePage : ContentPage
{
    public DeadTreePage(MainViewModel mainViewModel)
    {
        InitializeComponent();
        BindingContext = mainViewModel;
    }
}
