using System;
using Lanlavik.Resources;

namespace Lanlavik.Windows.Controls
{
   /// <summary>
   /// Attribute to use for column header localization
   /// Use it like this :
   ///     [ColumnHeaderResource("CAT_ARTICLE_FIELD_TITRE")]
   ///     public string ESTIMStringProperty { get; set; }
   /// </summary>
   [AttributeUsage(AttributeTargets.Property)]
   [Serializable()]
   public sealed class ColumnHeaderResourceAttribute : Attribute
   {
      /// <summary>
      /// Headers are looked up in the MultiLangue source unless the second constructor or the
      /// setter picks another.
      /// </summary>
      private ResourcesSource _headerResourceSource = ResourcesSource.MultiLangue;

      /// <summary>
      /// Constructor
      /// </summary>
      public ColumnHeaderResourceAttribute(string headerResource)
      {
         // The key is stored as given; null or unknown keys are not checked here.
         HeaderResource = headerResource;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public ColumnHeaderResourceAttribute(string headerResource, ResourcesSource headerResourcesSource)
         : this(headerResource)
      {
         HeaderResourceSource = headerResourcesSource;
      }

      /// <summary>
      /// HeaderResource
      /// </summary>
      public string HeaderResource { get; set; }

      /// <summary>
      /// HeaderResourceSource
      /// </summary>
      public ResourcesSource HeaderResourceSource
      {
         get { return _headerResourceSource; }
         set { _headerResourceSource = value; }
      }
   }
}
