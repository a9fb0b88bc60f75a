namespace Lanlavik.EInvoicing.Entities.DirectoryEntry
{
    /// <summary>DTO d'une entrée d'annuaire (les informations d'un client envoyées à la création ou à la mise à jour)</summary>
    public class DirectoryEntryDto
    {
    }
}
