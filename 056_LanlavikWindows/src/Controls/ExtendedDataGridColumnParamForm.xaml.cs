/*
 * Content shown inside the column parameter popup: the presenter raises ParamChanged with an
 * ExtendedDataGridColumnParam, which becomes both Param and the DataContext. On load the element
 * named PART_FocusOnOpen takes keyboard focus. Clicking the button border closes the popup by
 * clearing the param's IsOpen, which the popup binds two-way.
 */
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls
{
   /// <summary>
   /// Interaction logic for ExtendedDataGridColumnParamForm.xaml
   /// </summary>
   public partial class ExtendedDataGridColumnParamForm : UIFormBase
   {
      private ExtendedDataGridColumnParam _param = null;

      private UIElement _placementTarget = null;

      public ExtendedDataGridColumnParamForm()
      {
         InitializeComponent();

         Presenter = ExtendedDataGridColumnParamPresenter.Instance;
         ParamChanged += ExtendedDataGridColumnParamForm_ParamChanged;

         Loaded += ExtendedDataGridColumnParamForm_Loaded;
      }

      /// <summary>
      /// The target must be given before the form is wrapped in an
      /// ExtendedDataGridColumnParamPopup, whose constructor throws when it is null.
      /// </summary>
      public ExtendedDataGridColumnParamForm(UIElement placementTarget)
         : this()
      {
         _placementTarget = placementTarget;
      }

      void ExtendedDataGridColumnParamForm_ParamChanged(object sender, ParamChangeEventArgs e)
      {
         // A param of any other type leaves Param and the DataContext null.
         _param = e.Param as ExtendedDataGridColumnParam;
         DataContext = _param;
      }

      internal ExtendedDataGridColumnParam Param
      {
         get
         {
            return _param;
         }
      }

      internal UIElement PlacementTarget
      {
         get { return _placementTarget; }
         set
         {
            if (_placementTarget != value)
            {
               _placementTarget = value;
               // Once the form is hosted, the popup is moved too, so changing the target after
               // construction still repositions it.
               ExtendedDataGridColumnParamPopup popup = ExtendedDataGridColumnParamPresenter.GetPopup(this);
               if (popup != null)
                  popup.PlacementTarget = _placementTarget;
            }
         }
      }

      void ExtendedDataGridColumnParamForm_Loaded(object sender, RoutedEventArgs e)
      {
         FocusFirstInputElement();
      }

      internal void FocusFirstInputElement()
      {
         IInputElement element = ExtendedVisualTreeHelper.GetChildByName<FrameworkElement>(this, "PART_FocusOnOpen");
         if (element != null)
         {
            Keyboard.Focus(element);
         }
      }

      private void ButtonBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
      {
         if (Param != null)
         {
            Param.IsOpen = false;
         }
      }
   }
}
