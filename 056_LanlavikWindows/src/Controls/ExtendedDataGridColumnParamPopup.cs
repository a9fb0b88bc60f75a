/*
 * Popup that hosts an ExtendedDataGridColumnParamForm over its placement target. Bindings place it
 * so its top-right corner meets the target's top-right corner, size the form's button border to
 * the target, and tie IsOpen two-way to the current param's IsOpen. When it opens, its scale is
 * refreshed from ScalingHelper before the ordinary Popup coercion runs.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Windows.Scaling;

namespace Lanlavik.Windows.Controls
{
   public class ExtendedDataGridColumnParamPopup : Popup
   {
      private static MethodInfo _isOpenPropertyCoerceMethodInfo = null;

      static ExtendedDataGridColumnParamPopup()
      {
         Popup.IsOpenProperty.OverrideMetadata(typeof(ExtendedDataGridColumnParamPopup), new FrameworkPropertyMetadata(false, null, OnIsOpenPropertyCoerce));
      }

      /// <summary>
      /// Because this override supplies its own coerce callback, Popup's built-in one no longer
      /// runs by itself. It is found by name through reflection, cached in a static field and
      /// invoked here, and if it cannot be found the requested value passes through. Only a
      /// closed-to-open change rescales, and only when the constructor created a ScaleTransform.
      /// </summary>
      private static object OnIsOpenPropertyCoerce(DependencyObject d, object baseValue)
      {
         ExtendedDataGridColumnParamPopup p = (ExtendedDataGridColumnParamPopup)d;
         bool newValue = (bool)baseValue;
         if(!p.IsOpen && newValue)
         {
            ScaleTransform sclTrf = p.LayoutTransform as ScaleTransform;
            if (sclTrf != null)
            {
               sclTrf.ScaleX = ScalingHelper.TotalScaleFactor;
               sclTrf.ScaleY = ScalingHelper.TotalScaleFactor;
            }
         }

         if (_isOpenPropertyCoerceMethodInfo == null)
         {
            _isOpenPropertyCoerceMethodInfo = typeof(Popup).GetMethod("CoerceIsOpen", BindingFlags.NonPublic | BindingFlags.Static);
         }
         if (_isOpenPropertyCoerceMethodInfo != null)
         {
            return _isOpenPropertyCoerceMethodInfo.Invoke(null, new object[] { d, baseValue });
         }
         else
         {
            return baseValue;
         }
      }

      private UIFormBase _uiForm = null;

      public ExtendedDataGridColumnParamPopup(UIFormBase form)
      {
         if (form == null)
         {
            throw new ArgumentNullException("form");
         }

         ExtendedDataGridColumnParamForm p = form as ExtendedDataGridColumnParamForm;
         if (p != null)
         {
            // For any other UIFormBase type the constructor configures nothing and the popup gets
            // no child.
            if (p.PlacementTarget == null)
               throw new InvalidOperationException("The child UIForm should have a PlacementTarget !");

            Placement = PlacementMode.Bottom;
            PlacementTarget = p.PlacementTarget;
            // With StaysOpen false a click outside closes the popup, and through the two-way
            // IsOpen binding that writes false back to the param.
            StaysOpen = false;
            AllowsTransparency = true;

            _uiForm = form;
            _uiForm.ParamChanged += _uiForm_ParamChanged;
            Child = form;
            FocusManager.SetIsFocusScope(this, true);

            if (ScalingHelper.IsInitialized)
            {
               LayoutTransform = new ScaleTransform()
               {
                  ScaleX = ScalingHelper.TotalScaleFactor,
                  ScaleY = ScalingHelper.TotalScaleFactor
               };
            }

            // Bottom placement puts the popup under the target; an offset of minus the target's
            // height lifts it so its top edge lines up with the target's top, e.g. a 24-pixel
            // target gives -24.
            Binding b = new Binding("ActualHeight");
            b.Source = p.PlacementTarget;
            b.Converter = new InversionConverter();
            BindingOperations.SetBinding(this, VerticalOffsetProperty, b);

            MultiBinding horizontalBinding = new MultiBinding();
            Binding hb1 = new Binding("ActualWidth");
            hb1.Source = p.PlacementTarget;

            Binding hb2 = new Binding("ActualWidth");
            hb2.Source = _uiForm;

            horizontalBinding.Bindings.Add(hb1);
            horizontalBinding.Bindings.Add(hb2);
            // The horizontal offset is target width minus form width, so the right edges align.
            horizontalBinding.Converter = new HorizontalPopupPlacementConverter();
            BindingOperations.SetBinding(this, HorizontalOffsetProperty, horizontalBinding);

            // Bindings for the column param controls
            b = new Binding("ActualHeight");
            b.Source = p.PlacementTarget;
            BindingOperations.SetBinding(p.xButtonBorder, FrameworkElement.HeightProperty, b);

            b = new Binding("ActualWidth");
            b.Source = p.PlacementTarget;
            BindingOperations.SetBinding(p.xButtonBorder, FrameworkElement.WidthProperty, b);
         }
      }

      /// <summary>
      /// Rebinds IsOpen each time the form receives a new param, so the popup follows whichever
      /// param is current.
      /// </summary>
      void _uiForm_ParamChanged(object sender, ParamChangeEventArgs e)
      {
         ExtendedDataGridColumnParam p = e.Param as ExtendedDataGridColumnParam;
         if (p != null)
         {
            Binding b = new Binding("IsOpen");
            b.Source = p;
            b.Mode = BindingMode.TwoWay;
            BindingOperations.SetBinding(this, Popup.IsOpenProperty, b);
         }
      }
   }
}
