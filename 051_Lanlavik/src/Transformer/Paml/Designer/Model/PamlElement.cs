/*
 * Root of the model: passes ROOTELEMENTID to the base constructor, sets it as its own ParentId,
 * and holds child elements in a list.
 */
using System.Collections.Generic;

namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class PamlElement : ElementBase
    {
        #region Elements

        private readonly List<ElementBase> _elements;
        public List<ElementBase> Elements { get { return _elements; } }

        #endregion

        public PamlElement()
            : base(ROOTELEMENTID)
        {
            ParentId = ROOTELEMENTID;

            _elements = new List<ElementBase>();
        }
    }
}
