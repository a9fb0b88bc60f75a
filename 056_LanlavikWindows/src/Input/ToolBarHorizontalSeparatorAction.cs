/*
 * Describes a horizontal separator entry in the toolbar. It reports RibbonSeparator as its visual
 * type. Before base initialization runs on a generated element, it checks that the element is a
 * RibbonSeparator.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Input.Primitives;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Input
{
    public class ToolBarHorizontalSeparatorAction : ToolBarControlActionBase
    {
        #region Burried Construction

        /// <summary>
        /// Initialize the Ribbon Element
        /// </summary>
        /// <param name="element">Element to initialize</param>
        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            var ribbonSeparator = element as RibbonSeparator;

            // A null element or one of another type fails here, before any base setup touches it.
            if (ribbonSeparator == null)
                throw new ArgumentException("element should be of type RibbonSeparator");

            base.InitializeRibbonElement(element);
        }

        /// <summary>
        /// Return type of Visual
        /// </summary>
        /// <returns>type of Visual</returns>
        internal override Type GetRibbonElementType()
        {
            // Tells the base construction which ribbon element to create for this action.
            return typeof(RibbonSeparator);
        }
        #endregion Burried Construction


        #region Public RefreshMethod

        public override void Refresh()
        {
            base.Refresh();
            // PartialRefresh is empty, so a refresh here does only the base refresh.
            PartialRefresh();
        }
        #endregion Public RefreshMethod

        #region Partial Refresh

        private void PartialRefresh()
        {
        }

        #endregion
    }
}
