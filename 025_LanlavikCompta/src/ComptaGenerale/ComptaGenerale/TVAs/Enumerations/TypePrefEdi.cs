#region Entêtes des using par défaut de l'Assembly Lanlavik.Compta.ComptaGenerale.TVAs

using System.Data;                            // Requis pour la manipulation des DataSets.
using System.Reflection;
using System.Runtime.Serialization;

using System.ServiceModel; // Pour faire des services WCF

using Lanlavik.Data; // Pour DataSourceXML et EnumDescriptionAttribute
using Lanlavik.Reporting;                        // Pour utiliser un document Word.

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    #region TypePrefEdi enumeration
    /// <summary>
    /// Enumération des types de préférences pour les EDI DGfip
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum TypePrefEdi
    {
        /// <summary>
        /// Générer l'EDI directement ou seulement les pavés
        /// </summary>
        [EnumValueDescription("", 0)]
        [EnumMember]
        GenererEdition = 0,

        /// <summary>
        /// Qualité de l'édition des pavés
        /// </summary>
        [EnumValueDescription("", 1)]
        [EnumMember]
        QualiteEdition = 1,
          
        /// <summary>
        /// Répertoire destination du fichier des EDI DFC
        /// </summary>
        [EnumValueDescription("", 2)]
        [EnumMember]
        RepDestEDITDFC = 2,

        /// <summary>
        /// Nom du fichier des EDI DFC si pas de répertoire dédiés
        /// </summary>
        [EnumValueDescription("", 3)]
        [EnumMember]
        NomFichierEDITDFC = 3,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI DFC depuis le PC de bureau
        /// </summary>
        [EnumValueDescription("", 4)]
        [EnumMember]
        TeletransBureauEDITDFC = 4,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI DFC depuis le PC d'atelier
        /// </summary>
        [EnumValueDescription("", 5)]
        [EnumMember]
        TeletransAtelierEDITDFC = 5,

        /// <summary>
        /// Répertoire destination du fichier des EDI TVA
        /// </summary>
        [EnumValueDescription("", 6)]
        [EnumMember]
        RepDestEDITVA = 6,

        /// <summary>
        /// Nom du fichier des EDI TVA si pas de répertoire dédiés
        /// </summary>
        [EnumValueDescription("", 7)]
        [EnumMember]
        NomFichierEDITVA = 7,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI TVA depuis le PC de bureau
        /// </summary>
        [EnumValueDescription("", 8)]
        [EnumMember]
        TeletransBureauEDITVA = 8,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI TVA depuis le PC d'atelier
        /// </summary>
        [EnumValueDescription("", 9)]
        [EnumMember]
        TeletransAtelierEDITVA = 9,

        /// <summary>
        /// Envoyer les fichiers EDI TVA vers le SIG si possible
        /// </summary>
        [EnumValueDescription("", 10)]
        [EnumMember]
        DemandeEnvoiFicEDITVA = 10,

        /// <summary>
        /// Répertoire destination du fichier des EDI DRP
        /// </summary>
        [EnumValueDescription("", 11)]
        [EnumMember]
        RepDestEDIDRP = 11,

        /// <summary>
        /// Nom du fichier des EDI DRP si pas de répertoire dédiés
        /// </summary>
        [EnumValueDescription("", 12)]
        [EnumMember]
        NomFichierEDIDRP = 12,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI DRP depuis le PC de bureau
        /// </summary>
        [EnumValueDescription("", 13)]
        [EnumMember]
        TeletransBureauEDIDRP = 13,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI DRP depuis le PC d'atelier
        /// </summary>
        [EnumValueDescription("", 14)]
        [EnumMember]
        TeletransAtelierEDIDRP = 14,

        /// <summary>
        /// Répertoire destination du fichier des EDI simplifies
        /// </summary>
        [EnumValueDescription("", 15)]
        [EnumMember]
        RepDestEDISimplifie = 15,

        /// <summary>
        /// Nom du fichier des EDI simplifie si pas de répertoire dédiés
        /// </summary>
        [EnumValueDescription("", 16)]
        [EnumMember]
        NomFichierEDISimplifie = 16,

        /// <summary>
        /// Répertoire destination du fichier des EDI TDFC DRBT (paiement direct)
        /// </summary>
        [EnumValueDescription("", 17)]
        [EnumMember]
        RepDestEDIPaiement = 17,

        /// <summary>
        /// Nom du fichier des EDI TDFC DRBT si pas de répertoire dédiés (paiement direct)
        /// </summary>
        [EnumValueDescription("", 18)]
        [EnumMember]
        NomFichierEDIPaiement = 18,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI TDFC DRBT depuis le PC de bureau (paiement direct)
        /// </summary>
        [EnumValueDescription("", 19)]
        [EnumMember]
        TeletransBureauEDIPaiement = 19,

        /// <summary>
        /// Transfert dans le répertoire dédié aux EDI TDFC DRBT depuis le PC d'atelier (paiement direct)
        /// </summary>
        [EnumValueDescription("", 20)]
        [EnumMember]
        TeletransAtelierEDIPaiement = 20
    }
    #endregion
}
