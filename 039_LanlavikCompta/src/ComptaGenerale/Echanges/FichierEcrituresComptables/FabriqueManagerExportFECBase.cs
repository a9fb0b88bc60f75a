using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Jokers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Classe de base de la fabrique du manager d'export FEC.
    /// </summary>
    public abstract class FabriqueManagerExportFECBase
    {
        /// <summary>
        /// Vérifie l'activation et le paramétrage d'JalneNor.
        /// </summary>
        /// <returns>Résultat métier avec booléen, vrai si JalneNor est activé et paramétré, faux sinon.</returns>
        private static BusinessResult<bool> VerifierJalneNorActiveEtParametree()
        {
            // A new object context is built on each call, so the provider instance is not shared
            // between calls.
            return new Lanlavik.ComponentModel.ObjectContext().InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description).VerifierJalneNorActiveEtParametree();
        }

        /// <summary>
        /// Obtient les fournisseurs de valeurs jokers.
        /// </summary>
        /// <returns>Fournisseurs de valeurs jokeurs.</returns>
        private static IFournisseursValeurJokers ObtenirFournisseursValeurJokers()
        {
            return new FournisseursValeurJokers();
        }

        /// <summary>
        /// Obtient le copieur vers GED d'export FEC en fonction d'JalneNor actif.
        /// </summary>
        /// <param name="interpreteurJoker">Interpréteur de joker.</param>
        /// <returns>Copieur vers GED d'export FEC en fonction d'JalneNor actif.</returns>
        protected BusinessResult<ICopieurVersGedExportFEC> ObtenirCopieurVersGedExportFECEnFonctionJalneNor(IInterpreteurJoker interpreteurJoker)
        {
            BusinessResult<ICopieurVersGedExportFEC> businessResult = new BusinessResult<ICopieurVersGedExportFEC>();
            var verifGedResult = VerifierJalneNorActiveEtParametree();

            // The check's errors are merged first, so a failed check leaves Value unset and the
            // caller sees only the failure.
            businessResult.Merge(verifGedResult);

            if (businessResult.IsSuccess)
            {
                // Value is read only after a successful check; true means JalneNor is active and
                // configured.
                if (verifGedResult.Value)
                {
                    businessResult.Value = new CopieurVersJalneNorExportFEC();
                }
                else
                {
                    // Without JalneNor the copy goes through the PDF copier, which needs the joker
                    // interpreter to resolve its path wildcards.
                    businessResult.Value = new CopieurVersPdfGedExportFEC(interpreteurJoker);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Obtient le fournisseur de répertoire d'export FEC.
        /// </summary>
        /// <param name="interpreteurJoker">Interpréteur de joker.</param>
        /// <returns>Fournisseur de répertoire d'export FEC.</returns>
        protected virtual IFournisseurRepertoireExportFEC ObtenirFournisseurRepertoireExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            return new FournisseurRepertoireExportFECDefaut();
        }

        /// <summary>
        /// Obtient l'enregistreur de répertoire d'export FEC.
        /// </summary>
        /// <returns>L'enregistreur de répertoire d'export FEC.</returns>
        protected virtual IEnregistreurRepertoireExportFEC ObtenirEnregistreurRepertoireExportFEC()
        {
            return new EnregistreurRepertoireExportFECDefaut();
        }

        /// <summary>
        /// Obtient le fournisseur de copie vers GED d'export FEC.
        /// </summary>
        /// <returns>Fournisseur de copie vers GED d'export FEC..</returns>
        protected virtual IFournisseurCopieVersGedExportFEC ObtenirFournisseurCopieVersGedExportFEC()
        {
            // In manual or automatic processing mode the settings come from the workstation or
            // collaborator, so the default provider is used and nothing is copied to document
            // storage; every other mode uses the client preference.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementManuel
                                                                         || Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementAutomatique)
            {
                // Avec le param (poste ou collab), on ne copie pas vers la GED
                return new FournisseurCopieVersGedExportFECDefaut();
            }
            else
            {
                return new FournisseurCopieVersGedExportFECPreferenceClient();
            }
        }

        /// <summary>
        /// Obtient le copieur vers GED d'export FEC.
        /// </summary>
        /// <param name="interpreteurJoker">Interpréteur de joker.</param>
        /// <returns>Le copieur vers GED d'export FEC.</returns>
        protected virtual BusinessResult<ICopieurVersGedExportFEC> ObtenirCopieurVersGedExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            BusinessResult<ICopieurVersGedExportFEC> businessResult = new BusinessResult<ICopieurVersGedExportFEC>();

            // This mode test matches ObtenirFournisseurCopieVersGedExportFEC; keep the two in
            // step, or the provider and the copier will disagree on whether to copy.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementManuel
                                                                         || Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementAutomatique)
            {
                // Avec le param (poste ou collab), on ne copie pas vers la GED
                businessResult.Value = new CopieurVersGedExportFECDefaut();
            }
            else
            {
                // MergeAll brings over the value as well as the errors, so the JalneNor-dependent
                // copier becomes the result.
                businessResult.MergeAll(ObtenirCopieurVersGedExportFECEnFonctionJalneNor(interpreteurJoker));
            }

            return businessResult;
        }

        /// <summary>
        /// Donne le manager d'export FEC.
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier.</param>
        /// <param name="idExercice">Identifiant de l'exercice courant.</param>
        /// <param name="codeCollaborateur">Code du collaborateur.</param>
        /// <returns>Résultat métier avec Manager d'Export FEC.</returns>
        public BusinessResult<IManagerExportFEC> DonnerManagerExport(System.Guid idDossier, System.Guid idExercice, string codeCollaborateur)
        {
            BusinessResult<IManagerExportFEC> businessResult = new BusinessResult<IManagerExportFEC>();

            // One interpreter, bound to this folder, fiscal year and collaborator, is shared by
            // the directory provider and the copier, so both resolve wildcards the same way.
            IInterpreteurJoker interpreteurJoker = new InterpreteurJoker(idDossier, idExercice, codeCollaborateur, ObtenirFournisseursValeurJokers(), Lanlavik.Compta.Common.ApplicationHelper.ProgramPath);

            IFournisseurRepertoireExportFEC fournisseurRepertoireExportFEC = ObtenirFournisseurRepertoireExportFEC(interpreteurJoker);

            IEnregistreurRepertoireExportFEC enregistreurRepertoireExportFEC = ObtenirEnregistreurRepertoireExportFEC();

            IFournisseurCopieVersGedExportFEC fournisseurCopieVersGedExportFEC = ObtenirFournisseurCopieVersGedExportFEC();

            BusinessResult<ICopieurVersGedExportFEC> copieurVersGedExportFECBusinessResult = ObtenirCopieurVersGedExportFEC(interpreteurJoker);

            // Only the copier lookup can fail; the other three collaborators are plain instances
            // built before it.
            businessResult.Merge(copieurVersGedExportFECBusinessResult);

            if (businessResult.IsSuccess)
            {
                // The manager is built only on success, so a failed result always carries a null
                // Value.
                businessResult.Value = new ManagerExportFEC(fournisseurRepertoireExportFEC, enregistreurRepertoireExportFEC, fournisseurCopieVersGedExportFEC, copieurVersGedExportFECBusinessResult.Value);
            }

            return businessResult;
        }
    }
}
