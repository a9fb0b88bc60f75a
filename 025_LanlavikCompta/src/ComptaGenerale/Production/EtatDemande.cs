// Description     : Enumeration des types d'etat des demandes d'edition.

using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// Enumeration des types d'etat des demandes d'edition.
    /// </summary>
    [DataContract]
    [EnumDescription("EtatDemande")]
    public enum EtatDemande
    {
        /// <summary>
        /// Demande non traité.
        /// </summary>
        [EnumValueDescription("NonTraite", 0)]
        [EnumMember]
        NonTraite = 0,

        /// <summary>
        /// Demande traité avec succès.
        /// </summary>
        [EnumValueDescription("TaiteAvecSucces", 1)]
        [EnumMember]
        TraiteAvecSucces = 1,

        /// <summary>
        /// Demande en erreur.
        /// </summary>
        [EnumValueDescription("EnErreur", 2)]
        [EnumMember]
        EnErreur = 2,
        /// <summary>
        /// Demande en attente de traitement par le central.
        /// </summary>
        [EnumValueDescription("EnAttenteTraitementCentral", 3)]
        [EnumMember]
        EnAttenteTraitementCentral = 3,
        /// <summary>
        /// Demande satisfaite.
        /// </summary>
        [EnumValueDescription("Satisfait", 4)]
        [EnumMember]
        Satisfait = 4,
        /// <summary>
        /// Demande commandée (non traitée).
        /// </summary>
        Commande = NonTraite,
        /// <summary>
        /// Demande en erreur.
        /// </summary>
        Erreur = EnErreur,
        /// <summary>
        /// Demande terminée (traitée avec succès).
        /// </summary>
        Termine = TraiteAvecSucces,
    }
}
