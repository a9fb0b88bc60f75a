/*
 * One flat enum of forty-five qualifiers, numbered implicitly 0 to 44 in declaration order with no
 * explicit values, so moving or inserting a member renumbers all that follow.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Qualifiant (unité ou nature) d'un mouvement.
    /// </summary>
    public enum QualifiantMouvement
    {
        /// <summary>
        /// Unite, not Aucun, takes 0 and is therefore the default of an unset field; Aucun is 1.
        /// </summary>
        Unite,
        Aucun,
        Bobine,
        Colis,
        Heure,
        Journee,
        KWhh,
        Kilogramme,
        Litre,
        Millier,
        Palette,
        /// <summary>
        /// QualifiantInconnu is 11, and the members from Achat onward run from 12 up to Vente at
        /// 44.
        /// </summary>
        QualifiantInconnu,
        Achat,
        AvisReglement,
        Banque,
        Cession,
        Comptabilité_Multidevise,
        Compte_Par_Pièce,
        Contrepartie_Client_Compte,
        Contrepartie_Client_Douteux,
        Contrepartie_Salaire,
        Correction,
        Date_Règlement,
        Divers,
        Dossier_Différent,
        EcartDeChange,
        EcartValidationEchecance,
        Emprunt,
        Fiscal,
        Immobilisation,
        Numéro_De_Pi,
        Plan_Comptable,
        RegulProrataDeduction,
        RegulTVASurEncaissements,
        RegularisationMarchandise,
        RegularisationPort,
        RegularisationQuantite,
        RemiseEscompte,
        ResultatArrondi,
        Salaire,
        Social,
        Stock,
        Ticket,
        TransfertRetrocession,
        Vente
    }
}
