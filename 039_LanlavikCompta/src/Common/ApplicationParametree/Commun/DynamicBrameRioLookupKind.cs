namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Représente un lookup BELLATRO-PROFI dynamique.
    /// </summary>
    public class DynamicBrameRioLookupKind : DynamicLookupKind
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicBrameRioLookupKind" /> class.
        /// </summary>
        public DynamicBrameRioLookupKind()
        {
            // The Id is the type's full name, so every instance of this kind shares the same
            // identifier.
            this.Id = typeof(DynamicBrameRioLookupKind).FullName;
        }
    }
}
