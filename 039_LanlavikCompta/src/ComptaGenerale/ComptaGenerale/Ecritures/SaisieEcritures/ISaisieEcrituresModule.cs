namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    using Lanlavik.Rights;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

    /// <summary>
    /// Interface obligatoire pour l'implémentation du module de la Saisie des Ecritures
    /// </summary>
    public interface ISaisieEcrituresModule
    {
        /// <summary>
        /// Indique le droit sur la colonne Code TVA.
        /// </summary>
        RightType DonneRightTypeCodeTVA(EcritureUIView ecritureUIView);

        /// <summary>
        /// Indique le droit sur la colonne Mouvement TVA.
        /// </summary>
        RightType DonneRightTypeMvtTVA(EtatEcriture etat, bool supprimerColMtTVA);

        /// <summary>
        /// Indique le droit sur la colonne Numéro Pièce.
        /// </summary>
        RightType DonneDroitNoPiece();

        /// <summary>
        /// Indique le droit sur la colonne Date Facture.
        /// </summary>
        RightType DonneDroitDateFacture();

        /// <summary>
        /// Indique le droit sur la colonne Libellé Pièce.
        /// </summary>
        RightType DonneDroitLibellePiece();

        /// <summary>
        /// Indique le droit sur le libellé d'un mouvement.
        /// </summary>
        /// <param name="ecritureUI">L'écriture du mouvement</param>
        /// <param name="estEcritureEnModification">Indique si l'écriture est en modification</param>
        RightType DonneRightTypeLibelleMouvement(EcritureUI ecritureUI, bool estEcritureEnModification);

        /// <summary>
        /// Permet de récupérer la devise de base du paramétrage général des journaux
        /// </summary>
        string DonnerDeviseBase();
    }
}
