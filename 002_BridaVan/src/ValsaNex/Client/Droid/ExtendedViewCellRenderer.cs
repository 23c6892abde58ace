using System.ComponentModel;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using BridaVan.ValsaNex.Client.Droid;
using BridaVan.ValsaNex.Client.Views;

[assembly: ExportRenderer(typeof(ExtendedViewCell), typeof(ExtendedViewCellRenderer))]
namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// Paints the selected row in the cell's SelectedBackgroundColor instead of the list's highlight.
    /// The list raises "IsSelected" on each change of the cell's selection, then sets its highlight on
    /// the row, so the colour is posted to run after it; a deselected row is cleared by the list.
    /// </summary>
    public class ExtendedViewCellRenderer : ViewCellRenderer
    {
        Android.Views.View _cellCore;
        bool _selected;

        protected override Android.Views.View GetCellCore(Cell item, Android.Views.View convertView, ViewGroup parent, Context context)
        {
            _cellCore = base.GetCellCore(item, convertView, parent, context);
            _selected = false;
            return _cellCore;
        }

        protected override void OnCellPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnCellPropertyChanged(sender, args);
            if (args.PropertyName != "IsSelected")
                return;

            _selected = !_selected;
            var cell = (ExtendedViewCell)sender;
            if (_selected && !cell.SelectedBackgroundColor.IsDefault)
            {
                var color = cell.SelectedBackgroundColor.ToAndroid();
                _cellCore.Post(() => (_cellCore.Parent as Android.Views.View)?.SetBackgroundColor(color));
            }
        }
    }
}
