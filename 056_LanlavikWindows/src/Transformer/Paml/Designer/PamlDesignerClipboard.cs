/*
 * Keeps two static values shared across the whole application domain, an ElementBase sequence and
 * an EditingAction; the setters store whatever they receive, including null, without locking or
 * validation.
 */
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public static class PamlDesignerClipboard
    {
        static EditingAction _editingAction;
        /// <summary>
        /// Stores the caller's sequence reference itself, so later changes to that collection show
        /// through CopiedElement.
        /// </summary>
        static IEnumerable<ElementBase> _copiedElement;

        public static IEnumerable<ElementBase> CopiedElement
        {
            get { return _copiedElement; }
            set { _copiedElement = value; }
        }

        public static EditingAction EditingAction
        {
            get { return _editingAction; }
            set { _editingAction = value; }
        }
        
    }
}
