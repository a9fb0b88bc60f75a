/*
 * Attribute recording a category and a justification text; it may be applied several times to one
 * class and is inherited by subclasses.
 */
using System;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Specifies the official categories to which an IFormProxyOpener can be added.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public sealed class UIFormProxyOpenerCategoryAttribute : Attribute
    {
        private readonly UIFormProxyOpenerCategory _category;
        public string Justification
        {
            get { return _justification; }
        }

        public UIFormProxyOpenerCategory Category
        {
            get { return _category; }
        }

        /// <summary>
        /// The empty default is always overwritten by the constructor, so a null justification
        /// stays null.
        /// </summary>
        private readonly string _justification = string.Empty;

        public UIFormProxyOpenerCategoryAttribute(UIFormProxyOpenerCategory category, string justification)
        {
            _category = category;
            _justification = justification;
        }
    }
}
