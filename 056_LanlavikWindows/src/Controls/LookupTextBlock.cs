/*
 * Text block that refreshes its Text binding whenever the collection assigned to TextBindingSource
 * raises CollectionChanged. Setting the property moves the subscription from the previous
 * collection to the new one, and the previous one is reached only through a weak reference.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
   /// <summary>
   /// An internal class to provide a textblock class to simplify text lookup
   /// </summary>
   internal class LookupTextBlock : ExtendedTextBlock
   {
      #region TextBindingSource

      internal object TextBindingSource
      {
         get
         {
            return GetValue(TextBindingSourceProperty);
         }

         set
         {
            SetValue(TextBindingSourceProperty, value);
         }
      }

      internal static readonly DependencyProperty TextBindingSourceProperty =
          DependencyProperty.Register("TextBindingSource",
          typeof(object),
          typeof(LookupTextBlock),
          new PropertyMetadata(null, OnTextBindingSourcePropertyChanged));

      /// <summary>
      /// Runs on every change of TextBindingSource, including the first change away from its null
      /// default.
      /// </summary>
      private static void OnTextBindingSourcePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
      {
         LookupTextBlock tb = sender as LookupTextBlock;
         if (tb == null)
            return;

         tb.AttachCollectionChangedOnTextBindingSourceCollection(e.NewValue);
      }

      #endregion TextBindingSource

      /// <summary>
      /// Constructor
      /// </summary>
      public LookupTextBlock()
      {
      }

      #region Collection changed

      /// <summary>
      /// Holds the currently subscribed collection weakly, so this field does not keep it alive,
      /// though the collection's event still references this control.
      /// </summary>
      private WeakReference _collectionRef = null;

      /// <summary>
      /// AttachCollectionChangedOnTextBindingSourceCollection
      /// </summary>
      /// <param name="value"></param>
      private void AttachCollectionChangedOnTextBindingSourceCollection(object value)
      {
         INotifyCollectionChanged col = value as INotifyCollectionChanged;

         // A value that is not a change-notifying collection, including null, returns here and
         // leaves any existing subscription in place.
         if (col == null)
            return;

         if (col != null
               && (_collectionRef == null
                  || _collectionRef.Target != col))
         {
            // If the old collection has already been collected, there is nothing to unsubscribe
            // from.
            INotifyCollectionChanged oldCol = _collectionRef != null ? _collectionRef.Target as INotifyCollectionChanged : null;
            if (oldCol != null)
            {
               oldCol.CollectionChanged -= TextCollectionChanged;
            }
            col.CollectionChanged += TextCollectionChanged;
            _collectionRef = new WeakReference(col);
         }
      }

      /// <summary>
      /// TextCollectionChanged
      /// </summary>
      private void TextCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // Forcing the Text binding to re-read its source lets text that depends on the
         // collection's contents update even though the bound property itself did not change.
         BindingExpression expression = BindingOperations.GetBindingExpression(this, TextProperty);
         if (expression != null)
         {
            expression.UpdateTarget();
         }
      }

      #endregion Collection changed
   }
}
