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
        Genere = 1,

        /// <summary>
        /// Envoi à préparer
        /// </summary>
        [EnumValueDescription("APreparer", 2)]
        APreparer = 2,

        /// <summary>
        /// Envoi en brouillon
        /// </summary>
        [EnumValueDescription("Draft", 3)]
        Draft = 3,

        /// <summary>
        /// Envoi en cours
        /// </summary>
        [EnumValueDescription("EnCours", 4)]
        EnCours = 4,

        /// <summary>
        /// Déclaration envoyée
        /// </summary>
        [EnumValueDescription("Envoyee", 5)]
        Envoyee = 5,

        /// <summary>
        /// Déclaration non envoyée
        /// </summary>
        [EnumValueDescription("NonEnvoyee", 6)]
        NonEnvoyee = 6,

        /// <summary>
        /// Envoi pris en compte
        /// </summary>
        [EnumValueDescription("PriseEnCompte", 7)]
        PriseEnCompte = 7,

        /// <summary>
        /// Envoi choisi (sélectionné par défaut)
        /// </summary>
        [EnumValueDescription("Choix", 8)]
        Choix = 8,

        /// <summary>
        /// Déclaration à envoyer
        /// </summary>
        [EnumValueDescription("AEnvoyer", 9)]
        AEnvoyer = 9,

        /// <summary>
        /// Envoi limité au dépôt à la DGFiP
        /// </summary>
        [EnumValueDescription("EnvoiLimiteeDepotDGFIP", 10)]
        EnvoiLimiteeDepotDGFIP = 10
    }
}
