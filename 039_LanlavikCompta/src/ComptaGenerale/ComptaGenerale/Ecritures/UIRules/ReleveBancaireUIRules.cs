using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Bank-statement rules: category usability and detection of validated operations in a
    /// selection.
    /// </summary>
    public static class ReleveBancaireUIRules
    {
        /// <summary>
        /// Vérifie si la catégorie sélectionnée est utilisable
        /// </summary>
        /// <param name="domaineId">Domaine</param>
        /// <param name="dossierId">Dossier sélectionné</param>
        /// <param name="estQualificationRBCollaboratif">Dossier relevée en mode collaboratif</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données</param>
        /// <returns>Un résultat de traitement true si la cat peut être sélectionné false sinon</returns>
        public static BusinessResult<bool> EstCategorieUtilisable(int domaineId, Guid dossierId,bool estQualificationRBCollaboratif,IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            // Starts false so every early exit, failure or empty list, answers "not usable".
            BusinessResult<bool> resultat = new BusinessResult<bool>() { Value = false };
            //si le dossier est en qualification collaborative, il faut une catégorie de relevé bancaire non supprimée
            //et une préférence collaborative dont le mode de qualification est le relevé
            if (estQualificationRBCollaboratif)
            {
                // Only fetched in collaborative qualification mode; otherwise no data is read and
                // false is returned.
                BusinessResult<List<Categorie>> categoriesReleveBancaire = fournisseurDonneesEcriture.ObtenirListeCategorie(domaineId, dossierId);
                resultat.Merge(categoriesReleveBancaire);
                // A failure while loading categories stops the check, with the error kept in the
                // result.
                if (resultat.IsSuccess && !EnumerableHelper.IsNullOrEmpty(categoriesReleveBancaire.Value))
                {
                    // Needs at least one category that is both a bank-statement category and not
                    // deleted.
                    if (categoriesReleveBancaire.Value.Exists(c => !c.EstSupprime && c.EstCategorieReleveBancaire))
                    {
                        BusinessResult<CO_PrefComptaCollaboratif> prefCollaboratif = fournisseurDonneesEcriture.ChargerSynthesePreferenceCollaboratif(dossierId);
                        resultat.Merge(prefCollaboratif);
                        // A missing preference, or one with no qualification mode, leaves the
                        // answer false.
                        if (resultat.IsSuccess && prefCollaboratif.Value != null)
                        {
                            if (prefCollaboratif.Value.ModeQualificationId != null)
                            {
                                // Only the statement qualification mode makes the category usable;
                                // any other mode leaves false.
                                if (prefCollaboratif.Value.ModeQualificationId == TypeModeDeQualification.Relevé)
                                {
                                    resultat.Value = true;
                                }
                            }
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Vérifie si la sélection contient une écriture validée
        /// </summary>
        /// <param name="operationSelectionnee">La sélection à traiter</param>
        /// <returns>True si la sélection contient au moins une écriture validée, false sinon</returns>
        public static bool ContientOperationValidee(List<EcritureUIView> operationSelectionnee)
        {
            bool contientOperationValidee = false;
            // Stops at the first validated line; an empty selection gives false.
            foreach (EcritureUIView ligne in operationSelectionnee)
            {
                // Each line's InfosReleveBancaire is read without a null check.
                if (EtatOperationReleveBancaireHelper.EstValide(ligne.InfosReleveBancaire.Etat))
                {
                    contientOperationValidee = true;
                    break;
                }
            }

            return contientOperationValidee;
        }


    }
}
