using System;
using Lanlavik.Resources;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// XAML converter to get the string corresponding to the requested Id.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ResourceStringConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convert the string key into the corresponding resource string.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as string;
            // A parameter that is not a ResourcesSource, including a missing one, falls back to
            // the application resources.
            ResourcesSource? source = parameter as ResourcesSource?;
            if (source == null)
            {
                source = ResourcesSource.Application;
            }
            // Every other ResourcesSource value reads from the framework resources.
            if (source == ResourcesSource.Application)
                return GetLib(str);
            else
                return GetLibFramework(str);
        }


        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Get the application resource string corresponding to the id, in the current language when one is available.
        /// </summary>
        ///<param name="resourceId">resource id</param> 
        /// <returns></returns>
        private static string GetLib(string resourceId)
        {
            // When no current-language delegate is set, the resources' own default lookup is used;
            // otherwise the string is looked up for the language that delegate returns.
            if (Lanlavik.Data.Internal.ServiceModel.OperationContextFunc.GetCurrentLanguage == null)
            {
                return Lanlavik.ApplicationResources.Instance.GetString(resourceId);
            }
            else
            {
                return Lanlavik.ApplicationResources.Instance.GetStringByLanguage(resourceId, Lanlavik.Data.Internal.ServiceModel.OperationContextFunc.GetCurrentLanguage());
            }
        }

        /// <summary>
        /// Get the framework resource string corresponding to the id, in the current language when one is available.
        /// </summary>
        ///<param name="resourceId">resource id</param> 
        /// <returns></returns>
        private static string GetLibFramework(string resourceId)
        {
            // Same language choice as GetLib, applied to the framework resources.
            if (Lanlavik.Data.Internal.ServiceModel.OperationContextFunc.GetCurrentLanguage == null)
            {
                return Lanlavik.FrameworkResources.Instance.GetString(resourceId);
            }
            else
            {
                return Lanlavik.FrameworkResources.Instance.GetStringByLanguage(resourceId, Lanlavik.Data.Internal.ServiceModel.OperationContextFunc.GetCurrentLanguage());
            }
        }
    }
}
