using Lanlavik.Data;
using Lanlavik.Data.Expressions;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Windows.Controls;
using System.ComponentModel;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Represents a generic view on a ElementBase instance.
    /// </summary>
    public abstract class ElementBaseView : ElementBaseView<ElementBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementBaseView"/> class.
        /// </summary>
        protected ElementBaseView()
            : base()
        {
        }
    }
}
