using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations
{
    /// <summary>
    /// Type d'actions sur le visa cpt sur une pièce contenant plusieurs comptes.
    /// </summary>
    [EnumDescription("ReferencesResources.GestionVisaCptMulti")]
    public enum TypeActionVisaCptMulti
    {
        /// <summary>
        /// Ne pas gérer automatiquement les actions sur le visa.
        /// </summary>
        [EnumValueDescription("NePasUtiliser", 0)]
        NePasUtiliser,
        /// <summary>
        /// Ajouter le comptable sur les lignes de pièces sélectionnées ayant un compte de l'ensemble.
        /// </summary>
        [EnumValueDescription("AjouterVisaCpt", 1)]
        AjouterVisaCpt,
        /// <summary>
        /// Retirer le comptable sur les lignes de pièces sélectionnées ayant un compte de l'ensemble.
        /// </summary>
        [EnumValueDescription("RetirerVisaCpt", 2)]
        RetirerVisaCpt,
        /// <summary>
        /// Inverser le visa comptable sur les lignes de pièces sélectionnées ayant un compte de l'ensemble.
        /// </summary>
        [EnumValueDescription("InverserVisaCpt", 3)]
        InverserVisaCpt,   
        /// <summary>
        /// Action nulle sur le visa comptable
        /// </summary>
        [EnumValueDescription("AucuneAction", 4)]
        AucuneAction,

        /// <summary>
        /// Sélectionner le visa du compte.
        /// </summary>
        Selectionner = 5,

        /// <summary>
        /// Marquer les visas utilisateurs visés ou dévisés.
        /// </summary>
        MarquerCreeModifie = 6,

        /// <summary>
        /// Marquer les visas techniques non applicables.
        /// </summary>
        MarquerCreeValide = 7,

        /// <summary>
        /// Action active sur le visa du compte.
        /// </summary>
        Actif = 8
    }

    /// <summary>
    /// Type de fenêtre de balance.
    /// </summary>
    [EnumDescription("ReferenceResources.TypeFenetreBal")]
    public enum TypeFenetreBal
    {
        /// <summary>
        /// Unlike TypeActionVisaCptMulti above, whose implicit values 0 to 4 match its attribute
        /// indexes, these members carry explicit values 0 to 3 and no EnumValueDescription.
        /// </summary>
        BalancePrincipale = 0,
        BalanceClient = 1,
        BalanceFournisseur = 2,
        BalanceRevision = 3,
        Analytique = 4,
        SD = 5,
        BalanceComptes = 6
    }
}
