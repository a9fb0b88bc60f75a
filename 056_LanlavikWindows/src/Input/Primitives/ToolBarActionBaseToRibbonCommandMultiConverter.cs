/*
 * Turns a tool-bar action, bound as the first value, into a ribbon command for the ribbon command
 * source passed as the converter parameter. The action's header, help header and icon are copied
 * onto that command each time the binding re-evaluates, and a ribbon menu item also gets its own
 * icon image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

using Microsoft.Windows.Controls.Ribbon;

using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Input.Primitives
{
  internal class ToolBarActionBaseToRibbonCommandMultiConverter : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      ToolBarActionBase toolBarActionBase = values[0] as ToolBarActionBase;

      if (toolBarActionBase != null)
      {
        IExtendedRibbonCommandSource source = parameter as IExtendedRibbonCommandSource;

        if (source != null)
        {
          // The source's existing command is reused, so repeated conversions update one object; a
          // new command is built from the action only when none of this type is set.
          ExtendedRibbonCommand command = source.Command as ExtendedRibbonCommand;
          if (command == null)
            command = new ExtendedRibbonCommand(toolBarActionBase);

          // Null headers become empty strings, not null labels.
          command.LabelTitle = toolBarActionBase.Header != null ? toolBarActionBase.Header.ToString() : "";
          command.ToolTipTitle = toolBarActionBase.HelpHeader != null ? toolBarActionBase.HelpHeader.ToString() : "";

          // An icon that is not an ImageSource leaves both image sources null.
          ImageSource imageSource = toolBarActionBase.Icon as ImageSource;

          command.SmallImageSource = imageSource;
          command.LargeImageSource = imageSource;

          RibbonMenuItem menuItem = source as RibbonMenuItem;

          if (menuItem != null)
          {
            if (command.SmallImageSource != null)
            {
              Image image = new Image { Source = command.SmallImageSource };
              // Nearest-neighbour scaling at a fixed 16 by 16 keeps small bitmap icons from
              // blurring.
              RenderOptions.SetBitmapScalingMode(image, BitmapScalingMode.NearestNeighbor);
              image.Width = 16;
              image.Height = 16;
              menuItem.Icon = image;
            }
          }

          ToolBarDropDownButtonAction toolBarDropDownButtonAction = toolBarActionBase as ToolBarDropDownButtonAction;

          if (toolBarDropDownButtonAction != null)
            toolBarDropDownButtonAction.UpdateToggleButtonCommand();

          return command;
        }
      }

      // Reached when the first value is not an action or the parameter is not a command source.
      return null;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
