/*
 * A serializable column description that also carries a list of attributes, filled from the
 * constructor's params array.
 */
using System;
using System.Collections.ObjectModel;

namespace Lanlavik.Data
{
    [Serializable]
    public class PropertyWithAttributesDescription
        : ColumnDescription
    {
        private Collection<Attribute> _attributes;

        public PropertyWithAttributesDescription(string columnName, ColumnType columnType, params Attribute[] attributes) : base(columnName, columnType)
        {
            // A null array adds nothing; null entries inside the array are added as they are.
            if (attributes != null)
            {
                foreach (Attribute currentAttribute in attributes)
                {
                    Attributes.Add(currentAttribute);
                }
            }
        }

        public Collection<Attribute> Attributes
        {
            get
            {
                // The collection is created on first access, so callers never see a null list.
                if (_attributes == null)
                {
                    _attributes = new Collection<Attribute>();
                }
                return _attributes;
            }
        }
    }
}
