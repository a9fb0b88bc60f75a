namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieAcompteTVA;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;

    public static class AcompteTVAUIRules
    {
        /// <summary>
        /// A down-payment can only be created while the owning return is in edit mode.
        /// </summary>
        public static bool EstPossibleCreerAcompte(OwnedEditableObjectBase declaration)
        {
            return declaration.IsEditing;
        }

        /// <summary>
        /// Permet de savoir si l'ajout d'un acompte sur TVA est possible.
        /// </summary>
        /// <param name="declarationTVA">La déclaration TVA.</param>
        /// <param name="formulaireTVA">le formulaire TVA</param>
        /// <returns>Renvoie <see langword="true" /> si l'ajout d'un acompte sur TVA est possible, <see langword="false" /> sinon.</returns>
        public static bool EstPossibleAjoutAcompte(DeclarationTVA declarationTVA, FormulaireTVA formulaireTVA)
        {
            // The return must exist and the form must allow down-payments; both are required.
            return declarationTVA != null && AcompteTVARules.EstPossibleCreerAcptTVASurDeclTVA(formulaireTVA);
        }

        /// <summary>
        /// Détermine les différents critères pour savoir si l'acompte est valide.
        /// </summary>
        /// <param name="acompteTvaView">L'acompteTVATView concernée.</param>
        /// <param name="declarationTva">La déclaration de la TVA.</param>
        /// <returns>Renvoie un <see cref="BusinessResult">resultat</see> qui définit les erreurs liées à l'acompte en cours.</returns>
        public static BusinessResult EstAcompteTvaValide(AcompteTVAView acompteTvaView, DeclarationTVA declarationTva)
        {
            // Every failing check adds its own error, so a missing date and a missing amount are
            // both reported together.
            BusinessResult resultat = new BusinessResult();

            /* Erreur : Date d'acompte obligatoire */
            if (acompteTvaView.DtAcompte == null)
            {
                resultat.AddError(() => acompteTvaView.DtAcompteUi, BusinessErrorKindsCompta.TVA.DateDepotObligatoire, TVAErrorsCodes.DateDepotObligatoire);
            }

            // Erreur : La date d'acompte ne peut pas dépasser de deux ans la date de déclaration.
            if (acompteTvaView.DtAcompte != null && DateHelper.IsGreaterThan(acompteTvaView.DtAcompte, declarationTva.DateDeclaration.AddYears(2), DateComparisonType.DateOnly))
            {
                resultat.AddError(() => acompteTvaView.DtAcompteUi, BusinessErrorKindsCompta.TVA.DtAcompteDeuxAnsDtDecl, TVAErrorsCodes.DtAcompteDeuxAnsDtDecl);
            }

            // Erreur : Montant de l'acompte obligatoire
            if (acompteTvaView.MtInitial == null || acompteTvaView.MtInitial < 0)
            {
                resultat.AddError(() => acompteTvaView.MtInitialUi, BusinessErrorKindsCompta.TVA.MtInitialZeroOuPositif, TVAErrorsCodes.MtInitialZeroOuPositif);
            }

            return resultat;
        }
    }
}
