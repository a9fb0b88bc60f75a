/*
 * Builds the property list a DynamicRow shows to component-model binding. The list holds the
 * header property, then every descriptor registered for the row's type in the editable adapter
 * metadata, then two properties per cell: the value and the override right type.
 */
using System.ComponentModel;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription;

public class DynamicRowPropertyDescriptor : CustomTypeDescriptor
{
    private DynamicRow _ownerRow;
    private PropertyDescriptorCollection _properties;
    public DynamicRow OwnerRow
    {
        get { return _ownerRow; }
    }
    internal DynamicRowPropertyDescriptor(DynamicRow ownerRow)
    {
        _ownerRow = ownerRow;
    }

    public override PropertyDescriptorCollection GetProperties()
    {
        // The collection is built on the first call and cached, so cells added to the row
        // afterwards do not appear through this descriptor.
        if (_properties == null)
        {
            _properties = new PropertyDescriptorCollection(null, false);
            // The header property is added first, followed by the metadata descriptors and then
            // the cell properties in the row's cell order.
            _properties.Add(new DynamicHeaderPropertyDescriptor(_ownerRow.Header));
            EditableAdapterMetaData adapterMetaData = EditableAdapterMetaDataRepository.GetFor(_ownerRow.GetType());
            foreach (PropertyDescriptor propertyDescription in adapterMetaData.AllPropertyDescriptors)
            {
                _properties.Add(propertyDescription);
            }

            foreach (IDynamicCellBase cell in _ownerRow.Cells)
            {
                _properties.Add(cell.Property);
                _properties.Add(cell.CellOverrideRightTypeProperty);
            }
        }
        return _properties;
    }
}
