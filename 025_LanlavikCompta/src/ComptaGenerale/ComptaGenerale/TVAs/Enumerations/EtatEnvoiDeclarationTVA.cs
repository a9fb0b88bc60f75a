using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur Etat d'une Déclaration de TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatEnvoiDeclTVA")]
    public enum EtatEnvoiDeclarationTVA
    {
        /// <summary>
        ///  Non Generee
        /// </summary>
        [EnumValueDescription("NonGenere", 0)]
        NonGenere = 0,
        /// <summary>
        /// Generer
        /// </summary>
        [EnumValueDescription("Genere", 1)]
        Genere = 1
    }
}
