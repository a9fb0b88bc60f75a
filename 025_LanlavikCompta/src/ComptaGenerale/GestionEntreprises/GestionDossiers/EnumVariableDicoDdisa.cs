using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Liste des variables du dico DDISA à récupérer en retour du service FERTILAB.
    /// </summary>
    public enum EnumVariableDicoDdisa
    {
        /// <summary>
        /// Ecrêtement de stock F.C.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "TOFRAZ20")]
        EcretementStock,
    }
}
