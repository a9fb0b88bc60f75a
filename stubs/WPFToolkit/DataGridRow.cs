// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a row of the grid, on the WPF 4 row; its template holds the toolkit's cells presenter, so
// that the cells are the toolkit's cells.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    public class DataGridRow : System.Windows.Controls.DataGridRow
    {
        private const string TemplateXaml =
            "<ControlTemplate TargetType='tk:DataGridRow' xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:tkp='clr-namespace:Microsoft.Windows.Controls.Primitives;assembly={0}' xmlns:tk='clr-namespace:Microsoft.Windows.Controls;assembly={0}' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>" +
            "<Border x:Name='DGR_Border' Background='{{TemplateBinding Background}}' BorderBrush='{{TemplateBinding BorderBrush}}' BorderThickness='{{TemplateBinding BorderThickness}}' SnapsToDevicePixels='True'>" +
            "<SelectiveScrollingGrid><SelectiveScrollingGrid.ColumnDefinitions><ColumnDefinition Width='Auto'/><ColumnDefinition Width='*'/></SelectiveScrollingGrid.ColumnDefinitions>" +
            "<SelectiveScrollingGrid.RowDefinitions><RowDefinition Height='*'/><RowDefinition Height='Auto'/></SelectiveScrollingGrid.RowDefinitions>" +
            "<tkp:DataGridCellsPresenter Grid.Column='1' ItemsPanel='{{TemplateBinding ItemsPanel}}' SnapsToDevicePixels='{{TemplateBinding SnapsToDevicePixels}}'/>" +
            "<tkp:DataGridDetailsPresenter Grid.Column='1' Grid.Row='1' SelectiveScrollingGrid.SelectiveScrollingOrientation='Horizontal' Visibility='{{TemplateBinding DetailsVisibility}}'/>" +
            "<tkp:DataGridRowHeader Grid.RowSpan='2' SelectiveScrollingGrid.SelectiveScrollingOrientation='Vertical' Visibility='{{Binding HeadersVisibility, ConverterParameter={{x:Static DataGridHeadersVisibility.Row}}, Converter={{x:Static DataGrid.HeadersVisibilityConverter}}, RelativeSource={{RelativeSource AncestorType={{x:Type DataGrid}}}}}}'/>" +
            "</SelectiveScrollingGrid></Border></ControlTemplate>";

        static DataGridRow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridRow), new FrameworkPropertyMetadata(typeof(DataGridRow)));
            TemplateProperty.OverrideMetadata(typeof(DataGridRow), new FrameworkPropertyMetadata(XamlReader.Parse(string.Format(TemplateXaml, typeof(DataGridRow).Assembly.GetName().Name))));
            SnapsToDevicePixelsProperty.OverrideMetadata(typeof(DataGridRow), new FrameworkPropertyMetadata(true));
        }

        /// <summary>Grid that holds the row.</summary>
        public DataGrid DataGridOwner
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.DataGrid>(this, "DataGridOwner") as DataGrid; }
        }

        /// <summary>Presenter of the row details.</summary>
        public DataGridDetailsPresenter DetailsPresenter
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.Primitives.DataGridDetailsPresenter>(this, "DetailsPresenter") as DataGridDetailsPresenter; }
        }

        /// <summary>Header of the row.</summary>
        public DataGridRowHeader RowHeader
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.Primitives.DataGridRowHeader>(this, "RowHeader") as DataGridRowHeader; }
        }

        /// <summary>Cell of the row at the given display place, or null while it is not generated.</summary>
        public DataGridCell TryGetCell(int index)
        {
            return ToolkitInternals.Call(this, "TryGetCell", index) as DataGridCell;
        }
    }
}
