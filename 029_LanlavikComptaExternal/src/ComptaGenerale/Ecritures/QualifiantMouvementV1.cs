/*
 * Qualifies a movement either by a quantity unit or by the nature of its operation;
 * MouvementModeleV1 holds it as an optional value.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Qualifiant d'un mouvement : unité de quantité ou nature de l'opération
    /// </summary>
    public enum QualifiantMouvementV1
    {
        /// <summary>
        /// Unite through Journee are quantity units; values are implicit, counting from 0 in
        /// declaration order.
        /// </summary>
        Unite,
        Colis,
        Palette,
        Bobine,
        Kilogramme,
        Litre,
        Milliers,
        KWh,
        Heure,
        Journee,
        QualifiantInconnu,
        Aucun,
        /// <summary>
        /// From Achat onward, members name the nature of the operation.
        /// </summary>
        Achat,
        Banque,
        Cession,
        Correction,
        Divers,
        EcartDeChange,
        EcartValidationEchecance,
        Emprunt,
        Fiscal,
        Immobilisation,
        RegularisationPort,
        RegularisationMarchandise,
        RegularisationQuantite,
        RegulProrataDeduction,
        RegulTVASurEncaissements,
        RemiseEscompte,
        ResultatArrondi,
        Salaire,
        Social,
        Stock,
        TransfertRetrocession,
        Vente
    }
}
