using System;
using System.Collections.Generic;

using Lanlavik.Data;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Save, add, deletion and duplication rules for cash sales categories, including VAT matching
    /// between two files.
    /// </summary>
    public class CategorieVenteCaisseRules : ICategorieVenteCaisseRules
    {
        #region Implementation ICategorieVenteCaisseRules

        /// <summary>
        /// Contrôle de cohérence avant action enregistrement une Categorie Vente.
        /// </summary>
        /// <param name="categorieVente">Categorie Vente a enregistrer.</param>
        /// <param name="categorieExiste">Categorie Vente existe ?</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlEnregistrerCatVente(CategorieVenteCaisse categorieVente, bool categorieExiste)
        {
            BusinessResult resultat;

            // Saving needs an existing category; if it is missing, the label and account are not
            // checked.
            resultat = CtrlExistanceCategorieEnreg(categorieExiste);

            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            resultat = CtrlLibelleCompteCategorie(categorieVente);
            
            return resultat;
        }

        /// <summary>
        /// Contrôle de cohérence avant action ajouter catégorie vente.
        /// </summary>
        /// <param name="categorieVente">Categorie Vente a ajouter.</param>
        /// <param name="categorieExiste">Categorie Vente existe ?</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlAjouterCatVente(CategorieVenteCaisse categorieVente, bool categorieExiste)
        {
            BusinessResult resultat;

            // Adding is refused when the category already exists, before any field is checked.
            resultat = CtrlExistanceCategorieAjout(categorieExiste);

            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            resultat = CtrlLibelleCompteCategorie(categorieVente);

            return resultat;
        }

        /// <summary>
        /// Contrôle de cohérence avant action supprimer catégorie vente.
        /// </summary>
        /// <param name="listeReleveParCategorie">Liste des relevés relevés vente caisse par catégorie.</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlSuppressionCatVente(IList<ReleveVenteCaisse> listeReleveParCategorie)
        {
            var resultat = new BusinessResult();

            // Any sales statement recorded for the category blocks deletion; a null or empty list
            // allows it.
            if (!listeReleveParCategorie.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.DroitFonctionnalite, "Collaboratif.SaisieCaisse.Parametrages.CategorieVenteCaisse.SuppressionImpossible");
            }

            return resultat;
        }
        /// <summary>
        /// Duplique les informations d'après une catégorie de vente de caisse source
        /// </summary>
        /// <param name="categorieVenteSource">Catégorie de vente de caisse source</param>
        /// <param name="categorieVenteCibleId">Identifiant de la catégorie de vente de caisse cible</param>
        /// <param name="dossierCibleId">Identifiant du dossier cible</param>
        /// <param name="domaineCible">Domaine cible</param>
        /// <param name="compteId">Identifiant du compte cible</param>
        /// <param name="tvaId">Identifiant de la TVA cible</param>
        /// <param name="caisseId">Identifiant de la caisse cible</param>
        /// <returns>Catégorie de vente de caisse dupliqué avec des infos cibles</returns>
        public CategorieVenteCaisse DupliquerCategorieVente(CategorieVenteCaisse categorieVenteSource,
                                                                          Guid categorieVenteCibleId,
                                                                          Guid dossierCibleId,
                                                                          Int32 domaineCible, Guid compteId, Guid tvaId, Guid caisseId)
        {
            var categorieVenteCible = new CategorieVenteCaisse
                                      {
                                          DomaineId = domaineCible,
                                          DossierId = dossierCibleId,
                                          CaisseId = caisseId,
                                          CompteId = compteId,
                                          CodeActivite = categorieVenteSource.CodeActivite,
                                          DecoupeActivite = categorieVenteSource.DecoupeActivite,
                                          EstActif = categorieVenteSource.EstActif,
                                          Id = categorieVenteCibleId,
                                          Libelle = categorieVenteSource.Libelle,
                                          Ordre = categorieVenteSource.Ordre,
                                          TypeDonneeExtraComptable = categorieVenteSource.TypeDonneeExtraComptable
                                      };
            // An empty VAT id means no matching code in the target file, and it is stored as null.
            if (!GuidHelper.IsEqual(tvaId, Guid.Empty))
            {
                categorieVenteCible.CodeTvaId = tvaId;
            }
            else
            {
                categorieVenteCible.CodeTvaId = null;
            }

            return categorieVenteCible;
        }
        #endregion

        #region Fonctions Publique
        /// <summary>
        /// Contrôle l'existance de la categorie Vente editée.
        /// </summary>
        /// <param name="categorieExiste">categorie Existe</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult CtrlExistanceCategorieEnreg(bool categorieExiste)
        {
            var resultat = new BusinessResult();

            if (!categorieExiste)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "Collaboratif.SaisieCaisse.Parametrages.CategorieVenteCaisse.CategorieInexistante");
            }

            return resultat;
        }
        /// <summary>
        /// Contrôle l'existance de la categorie Vente a créer.
        /// </summary>
        /// <param name="categorieExiste">categorie Existe</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult CtrlExistanceCategorieAjout(bool categorieExiste)
        {
            var resultat = new BusinessResult();

            if (categorieExiste)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CategorieVenteCaisse.CategorieExisteDeja");
            }

            return resultat;
        }
        /// <summary>
        /// Contrôle que les informations de la catégorie soient cohérentes pour pouvoir l'enregistrer, 
        /// vérifie que le libellé ainsi que le compte sont renseignés
        /// </summary>
        /// <param name="categorieVente">Catégorie à contrôler.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult CtrlLibelleCompteCategorie(CategorieVenteCaisse categorieVente)
        {
            var resultat = new BusinessResult();
            // Both a label and an account are required, and either one missing produces the same
            // single error.
            if (StringHelper.IsNullOrEmpty(categorieVente.Libelle) || GuidHelper.IsNullOrEmpty(categorieVente.CompteId))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "Collaboratif.SaisieCaisse.Parametrages.CategorieVenteCaisse.ErrSaisie");
            }
            return resultat;
        }

        /// <summary>
        /// Obtenir les correspondances des tva des categories de vente selon les tva de l'incorporation et du dossier en cours
        /// </summary>
        /// <param name="categoriesVenteCaisseSource">categories de vente de caisse source</param>
        /// <param name="tvasDossierSource">TVAs du dossier source</param>
        /// <param name="tvasDossierDestination">TVAs du dossier destination</param>
        /// <param name="listeCodeTvaRejete">Retourne la liste des codes tva qui ne sont pas presents dans le dossier cible</param>
        /// <returns>Dictionnaire des correspondances dossier source/dossier destination</returns>
        public static Dictionary<Guid, TVA> ObtenirCorrespondanceTVAPourDuplication(List<CategorieVenteCaisse> categoriesVenteCaisseSource,
            List<TVA> tvasDossierSource, List<TVA> tvasDossierDestination, out HashSet<string> listeCodeTvaRejete)
        {
            // Maps each source VAT id to the target VAT that has the same code, ignoring case. For
            // example, source codes "A" and "a" both match a target "A".
            var dico = new Dictionary<Guid, TVA>();
            listeCodeTvaRejete = new HashSet<string>();
            foreach (CategorieVenteCaisse cvc in categoriesVenteCaisseSource)
            {
                if (cvc.CodeTvaId.HasValue)
                {
                    // Each VAT id is resolved once, however many categories use it; categories
                    // without a VAT are skipped.
                    if (!dico.ContainsKey(cvc.CodeTvaId.Value))
                    {
                        TVA tvaSource = tvasDossierSource.Find(tva => GuidHelper.IsEqual(tva.Id, cvc.CodeTvaId));
                        // A VAT id not found in the source file is neither mapped nor rejected, so
                        // it is silently ignored.
                        if (tvaSource != null)
                        {
                            // Find returns the first match, so if the target file has codes that
                            // differ only in case, the first one in the list is used.
                            TVA tvaDestination = tvasDossierDestination.Find(tva => String.Equals(tvaSource.Code, tva.Code, StringComparison.OrdinalIgnoreCase));
                            if (tvaDestination != null)
                            {
                                dico.Add(tvaSource.Id, tvaDestination);
                            }
                            else
                            {
                                // A HashSet is used, so a code with no target match is reported
                                // once even when several categories use it.
                                listeCodeTvaRejete.Add(tvaSource.Code);
                            }
                        }
                    }
                }
            }
            return dico;
        }
        #endregion
    }
}
