using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Adaptateur éditable d'une entité (ou d'une liste d'entités) créé par une fabrique d'adaptateurs.
    /// </summary>
    public interface IEditableAdapterBase : IOwnedBindableObjectBaseInternal
    {
        object Entity { get; }

        Type EntityType { get; }

        void InitializeEntity(object entity);

        void InitializeAdapterFactory(EditableAdapterFactory factory);
    }
}
