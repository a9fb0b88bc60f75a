using System;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ExternalContracts;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Classe publique des règles métiers de l'initialisation du dossier.
    /// </summary>
    [CodeDocPublicApi()]
    public static class InitialisationDossierUIRules
    {
        /// <summary>
        /// Contrôle le domaine du dossier de base etalon.
        /// </summary>
        /// <param name="dossierBase">Dossier de base.</param>
        /// <returns>Résultat métier.</returns>
        [CodeDocPublicApi()]
        public static BusinessResult ControlerDomaineDossierBaseEtalon(Dossier dossierBase)
        {
            // #23128 : Vérifie que le dossier de base appartient bien au domaine courant
            BusinessResult err = new BusinessResult();
            // Because && binds tighter than ||, this reads as (not an entreprise and no étalon) or
            // (an étalon whose DomaineId differs from the current domain). An entreprise with no
            // étalon passes, and dossierBase must not be null.
            if (!dossierBase.EstEntreprise && dossierBase.DossierEtalon == null || (dossierBase.DossierEtalon != null && !Object.Equals(dossierBase.DossierEtalon.DomaineId, ClientContext.Current.DomainId)))
                err.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseHorsDomaine");

            return err;
        }

        /// <summary>
        /// Controller la présence d'une application sur dossier de base.
        /// </summary>
        /// <param name="dossierBase">Dossier de base.</param>
        /// <returns>Résultat métier.</returns>
        [CodeDocPublicApi()]
        public static BusinessResult ControlerPresenceDossierApplicationDossierBase(CFGIP.General.Tiers.Dossier dossierBase)
        {
            // #26014 : On vérifie que le dossier de base possède bien Compta Lanlavik
            BusinessResult err = new BusinessResult();
            // Applications is a flags value, so other applications set on the base file do not
            // matter. Only the compta bit is tested, and its absence is reported with the file
            // code.
            if (!dossierBase.Applications.HasFlag(CFGIP.Common.Application.Tortalia))
                err.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseInexistant", dossierBase.Code);

            return err;
        }

        /// <summary>
        /// Contrôle le code du dossier de base.
        /// </summary>
        /// <param name="codeDossierBase">Code du dossier de base.</param>
        /// <returns>Résultat métier.</returns>
        [CodeDocPublicApi()]
        public static BusinessResult ControlerCodeDossierBase(string codeDossierBase)
        {
            // #37082 : Le paramètre DossierBaseCompta est obligatoire.
            BusinessResult err = new BusinessResult();
            // Both null and an empty string count as missing. A string of spaces passes this
            // check.
            if (string.IsNullOrEmpty(codeDossierBase))
                err.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseObligatoire");

            return err;
        }

        /// <summary>
        /// Valide les règles bloquante et non bloquante sur la date de fin d'exercice, suivant
        /// la date de début.
        /// </summary>
        /// <param name="dateDebut">Date de début de l'exercice.</param>
        /// <param name="dateFin">Date de fin de l'exercice.</param>
        /// <returns>True si la duree est valide, false sinon.</returns>
        [CodeDocPublicApi()]
        public static Boolean ValiderDateFinExercice(DateTime? dateDebut, DateTime? dateFin)
        {
            // With no start date the one-year check is skipped entirely, and dateFin may still be
            // null when it is passed on.
            if (dateDebut != null && ExerciceRules.EstDureeExerciceDifferente1An(dateDebut.Value, dateFin))
            {
                // #32063 : La durée de l'exercice est différente d'un an, voulez-vous continuer ?
                MessageBoxResult res = DialogBox.Confirm("ComptaGenerale.Periodes.Exercices.Erreurs.EstDureeExerciceDifferente1An");

                // Only Cancel stops validation; any other answer lets the duration warning through
                // and moves on to the month-end check.
                if (res == MessageBoxResult.Cancel)
                    return false;
            }

            // This runs even when the duration prompt was accepted, so the user can see two
            // confirmations in a row.
            if (!ExerciceRules.EstDateFinExerciceDateFinMois(dateFin))
            {
                // #24701 : La date de fin n'est pas la date de fin du mois, voulez-vous corriger ?
                MessageBoxResult res = DialogBox.Confirm("ComptaGenerale.Periodes.Exercices.Erreurs.EstDateFinExerciceDansMois");

                if (res == MessageBoxResult.Cancel)
                    return false;
            }

            // Reaching here means every warning was either not raised or accepted; these are
            // confirmations, not blocking errors.
            return true;
        }

        /// <summary>
        /// Donner les droits du code et bibelle du dossier.
        /// </summary>
        /// <param name="estDepuisApplicationGI">il a connaissance de l'application GI?.</param>
        /// <returns>Droit du code et bibelle du dossier.</returns>
        [CodeDocPublicApi()]
        public static RightType DonnerDroitsCodeLibelleDossier(bool estDepuisApplicationGI)
        {
            // Outside the GI entry the field is hidden (NoAccess) rather than editable; from GI it
            // is shown read-only.
            return estDepuisApplicationGI ? RightType.ReadOnly : RightType.Hidden;
        }

        /// <summary>
        /// Donner les droits de la catégorie de revenue.
        /// </summary>
        /// <param name="estDepuisApplicationGI">il a connaissance de l'application GI?.</param>
        /// <param name="categRevenu">Catégorie de revenue pour recupérer la dossier de base et type de dossier.</param>
        /// <returns>Droit de la catégorie de revenue du dossier.</returns>
        [CodeDocPublicApi()]
        public static RightType DonnerDroitsCategRevenu(bool estDepuisApplicationGI, string categRevenu)
        {
            // From GI, an empty or null category still gives NoAccess, so the field only appears
            // when GI supplied a value.
            return estDepuisApplicationGI && !string.IsNullOrEmpty(categRevenu) ? RightType.ReadOnly : RightType.Hidden;
        }

        /// <summary>
        /// Donner les droits du type du dossier.
        /// </summary>
        /// <param name="estDepuisApplicationGI">il a connaissance de l'application GI?.</param>
        /// <param name="typeDossier">Le type de dossier.</param>
        /// <returns>Droit du type du dossier.</returns>
        public static RightType DonnerDroitsTypeDossier(bool estDepuisApplicationGI, TypeDossier? typeDossier)
        {
            // A null type hides the field even from GI.
            return estDepuisApplicationGI && typeDossier.HasValue ? RightType.ReadOnly : RightType.Hidden;
        }

        /// <summary>
        /// Donner les droits de l'exercie du dossier.
        /// </summary>
        /// <param name="estDepuisApplicationGI">il a connaissance de l'application GI?.</param>
        /// <param name="dateDeb">date debut de l'exercise du dossier.</param>
        /// <param name="dateFin">date fin de l'exercise du dossier.</param>
        /// <returns>Droit d'exercise du dossier.</returns>
        public static RightType DonnerDroitsExercice(bool estDepuisApplicationGI, DateTime? dateDeb, DateTime? dateFin)
        {
            // Both dates must be present for the fiscal year to show read-only; one missing date
            // hides both.
            return estDepuisApplicationGI && dateDeb != null && dateFin != null ? RightType.ReadOnly : RightType.Hidden;
        }

        /// <summary>
        /// Regarder la catégorie de revenue s'il existe alors chercher la dossier de base et son DossierIndividuel.
        /// </summary>
        /// <param name="categRevenu">Catégorie de revenue à chercher.</param>
        /// <param name="fournisseur">Fournisseur de données de l'initialisation des dossiers.</param>
        /// <returns>DossierIndividuel depuis la catégorie de revenue s'il existe.</returns>
        public static BusinessResult<Guid?> InitialiserDossierBaseDepuisCategRevenu(string categRevenu, IFournisseurDonneesInitDossier fournisseur)
        {
            // Value stays null unless both lookups succeed and a base file is found, so null with
            // IsSuccess true means no category, no matching parameter or no file.
            BusinessResult<Guid?> retour = new BusinessResult<Guid?>();

            if (!string.IsNullOrEmpty(categRevenu))
            {
                // Regarder dans les paramètres TortaLia, si les dossiers de base contiennent la Catégorie de revenus souhaitée, et récupérer le dossier de base
                var resCodeDoss = fournisseur.DonnerParamInitDossierCompta(categRevenu);
                // Errors from the parameter lookup are kept in the result even though the method
                // continues only on success.
                retour.Merge(resCodeDoss);

                // An empty code is treated like no match: no second lookup, no error added.
                if (resCodeDoss.IsSuccess && !string.IsNullOrEmpty(resCodeDoss.Value))
                {
                    var resDoss = fournisseur.DonnerDossierParCode(resCodeDoss.Value);
                    retour.Merge(resDoss);

                    // Si dossier trouvé alors on récupère le Dossier Individuel associé.
                    if (retour.IsSuccess && resDoss.Value != null)
                    {
                        // The Id of the base file found by code is returned, not the code itself.
                        retour.Value = resDoss.Value.Id;
                    }
                }
            }

            return retour;
        }
    }
}
