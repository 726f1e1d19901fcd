/*
 * Turns a tap on a list row into a call of the bindable ItemClickCommand with the tapped item, so
 * a view model handles row taps without an event handler. The selection is then cleared, so the
 * row does not stay highlighted.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Garteren.Controls
{
    // A ListView that runs ItemClickCommand with the tapped item and clears the selection.
    public class CustomListView : ListView
    {
        public static readonly BindableProperty ItemClickCommandProperty =
            BindableProperty.Create(nameof(ItemClickCommand), typeof(ICommand), typeof(CustomListView));

        public ICommand ItemClickCommand
        {
            get { return (ICommand)GetValue(ItemClickCommandProperty); }
            set { SetValue(ItemClickCommandProperty, value); }
        }

        public CustomListView()
        {
            ItemTapped += OnItemTapped;
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The command runs only when there is an item, a bound command, and CanExecute accepts
            // that item; in every case the tap still clears the selection.
            if (e.Item != null && ItemClickCommand != null && ItemClickCommand.CanExecute(e.Item))
                ItemClickCommand.Execute(e.Item);
            SelectedItem = null;
        }
    }
}
