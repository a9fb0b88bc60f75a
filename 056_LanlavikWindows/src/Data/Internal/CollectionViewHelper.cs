using System.Reflection;
using System.Windows.Data;
using System.Windows.Controls;
using System;
using System.Windows;
using System.ComponentModel;
using Microsoft.Windows.Controls;
using Lanlavik.Reflection;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Contient les methodes d'aides a l'utilisation des gestionnaires de collection de type CollectionView
    /// </summary>
    internal static class CollectionViewHelper
    {
        private static IFastMethodAccessor _miOKToChangeCurrent;
        private static IFastPropertyAccessor _piCollectionViewOnItemsCollection;
        private static IFastPropertyAccessor _piIsRefreshDeferred;

        /// <summary>
        /// Reflects on non-public WPF members once per type; if a member is not found, the matching
        /// accessor may be null or fail later when used.
        /// </summary>
        static CollectionViewHelper()
        {
            _miOKToChangeCurrent = null;

            _piCollectionViewOnItemsCollection = PropertyAccessorHelper.GetFastAccessor(typeof(ItemCollection), "CollectionView", BindingFlags.NonPublic | BindingFlags.Instance);

            Type t = typeof(CollectionView);
            MethodInfo mi = t.GetMethod("OKToChangeCurrent", BindingFlags.Instance | BindingFlags.NonPublic);
            _miOKToChangeCurrent = MethodAccessorHelper.GetFastAccessor(mi);

            _piIsRefreshDeferred = PropertyAccessorHelper.GetFastAccessor(t, "IsRefreshDeferred", BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// Gets the original collectionView of the CollectionView
        /// </summary>
        /// <param name="cv"></param>
        /// <returns></returns>
        public static CollectionView GetOriginalCollectionView(CollectionView cv)
        {
            // Pour Cache d'un itemSource (clone de collection) il faut retourner la source
            if (cv is ItemCollection)
            {
                return _piCollectionViewOnItemsCollection.GetValue(cv) as CollectionView;
            }

            return cv;
        }

        /// <summary>
        /// Indique si le curent comptent peut être changé
        /// </summary>
        /// <param name="cv"></param>
        /// <returns></returns>
        public static bool OKToChangeCurrent(CollectionView cv)
        {
            cv = GetOriginalCollectionView(cv);

            // With no view, changing current is allowed, so the method returns true.
            if (cv != null)
            {
                ExtendedListCollectionView listCollectionView = cv as ExtendedListCollectionView;
                if (listCollectionView != null)
                {
                    // The extended view exposes the check directly; other views call the
                    // framework's non-public OKToChangeCurrent through reflection.
                    return listCollectionView.OKToChangeCurrentInternal();
                }
                else
                {
                    try
                    {
                        return (bool)_miOKToChangeCurrent.Execute(cv, null);
                    }
                    finally
                    {
                        if (listCollectionView != null)
                        {
                            listCollectionView.InOKToChangeCurrent = false;
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Indicates whether to ignore requests to update the view 
        /// </summary>
        public static bool GetIsRefreshDeferred(ICollectionView collectionView)
        {
            return (bool)_piIsRefreshDeferred.GetValue(collectionView);
        }
    }
}
