using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet éditable : session d'édition, état, validation et lecture seule.
    /// </summary>
    public interface IEditableObject
    {
        bool IsEditing { get; }

        bool IsModifying { get; }

        bool IsReadOnly { get; set; }

        bool IsRecordable { get; }

        bool IsValidated { get; }

        EditState EditState { get; }

        void BeginEdit();

        void EndEdit();

        void CancelEdit();

        bool Validate(CultureInfo cultureInfo);
    }
}
