using System;

namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Parties affichées par le contrôle d'adresse postale ; elles se combinent.
    /// </summary>
    [Flags]
    public enum PostalAddressControlDisplayModes
    {
        Country = 1,
        Address = 2,
        AddressComplement = 4,
        PostalCode = 8,
        ViewMapLink = 16
    }
}
