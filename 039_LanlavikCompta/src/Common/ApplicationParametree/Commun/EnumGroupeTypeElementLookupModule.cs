namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Lookup pour l'énumération GroupeTypeElement. Utilise EnumWrappedLookupModule.
    /// </summary>
    public class EnumGroupeTypeElementLookupModule : EnumWrappedLookupModule<EnumGroupeTypeElement> { }
}
