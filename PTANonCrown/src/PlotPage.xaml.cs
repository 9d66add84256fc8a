using Microsoft.Maui.Controls;
using PTANonCrown.ViewModel;

namespace PTANonCrown;

public partial class PlotPage : ContentPage
{
    public PlotPage(MainViewModel mainViewModel)
    {
        InitializeComponent();
        BindingContext = mainViewModel;
    }
}
