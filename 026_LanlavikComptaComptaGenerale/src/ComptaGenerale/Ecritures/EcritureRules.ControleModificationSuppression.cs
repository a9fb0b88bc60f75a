using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de règles métier du package Ecriture
    /// </summary>
    public partial class EcritureRules
    {
        #region Méthodes protected

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture.
        /// Journal arrêté
        /// </summary>
        /// <param name="representationEcritureUI">Ecriture à vérifier</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression.
        ///     Si différent de suppression on considère que l'on est dans un contexte de modification</param>
        /// <param name="fournisseur">fournisseurDonnées</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriDateJournal(
            IRepresentationEcriture representationEcritureUI, ContexteControle contexte,
            IFournisseurDonneesEcriture fournisseur)
        {
            var Result = new Data.BusinessResult();

            var ecritureUI = representationEcritureUI.DonnerEcriture();
            var ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();
            // When either the entry or its base info is missing, nothing is checked and an empty,
            // successful result is returned.
            if (ecritureUI != null && ecritureInfosBase != null)
            {
                var resultJournal = fournisseur.DonnerJournal(ecritureUI.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
                Result.Merge(resultJournal);

                // The journal is treated as closed when its closing date is on or after the piece
                // date, so a piece dated exactly on the closing date is refused. If the journal
                // lookup fails or returns nothing, no closing error is added, but the failure is
                // still in Result through the merge above.
                if (resultJournal != null
                    && resultJournal.IsSuccess
                    && resultJournal.Value != null
                    && Lanlavik.DateHelper.IsGreaterThanOrEqualTo(resultJournal.Value.DateCloture, ecritureInfosBase.DatePiece))
                {
                    if (contexte == ContexteControle.SuppressionMouvement)
                    {
                        Result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeArreteJnl");
                    }
                    else
                    {
                        Result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdArretJnl");
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture.
        /// Ecriture non modifiable
        /// </summary>
        /// <param name="representationEcritureUI">Ecriture à vérifier</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression.
        ///     Si différent de suppression on considère que l'on est dans un contexte de modification</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriModifiable(IRepresentationEcriture representationEcritureUI,
           ContexteControle contexte)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            var ecrituresInfosComplementaire = representationEcritureUI.DonnerEcritureInfosComplementaire();
            // With no complementary info, the entry is treated as modifiable.
            if (ecrituresInfosComplementaire != null && !ecrituresInfosComplementaire.EstModifiable)
            {
                if (contexte == ContexteControle.SuppressionMouvement)
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeEcriNonMod");
                }
                else
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdEcriNonModif");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture.
        /// Ecriture validée non lettrée
        /// </summary>
        /// <param name="representationEcriture">Ecriture à vérifier</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression.
        ///     Si différent de suppression on considère que l'on est dans un contexte de modification</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriValidee(
            IRepresentationEcriture representationEcriture, ContexteControle contexte,
            ModuleAppelant appelant,
            IFournisseurDonneesEcriture fournisseur)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            var ecriInfosComplementaire = representationEcriture.DonnerEcritureInfosComplementaire();
            // Any validation date, whatever its value, makes the entry validated. Modification is
            // refused the same way for every caller.
            if (ecriInfosComplementaire != null
                && ecriInfosComplementaire.DateValidation.HasValue)
            {
                if (contexte == ContexteControle.SuppressionMouvement)
                {
                    //Message spécifique pour le module Lettrage (mode Expert)
                    if (appelant == ModuleAppelant.Lettrage && representationEcriture.DonnerEcritureInfosBase() != null)
                    {
                        // Only the Lettrage suppression path builds a detailed message. It needs
                        // the journal code, the piece date and the piece number, so it loads the
                        // journal even though the error is added anyway.
                        var ecriInfosBase = representationEcriture.DonnerEcritureInfosBase();
                        string datePiece;
                        // A missing piece date is replaced by a localized placeholder, so the
                        // message never shows an empty date.
                        if (ecriInfosBase.DatePiece.HasValue)
                        {
                            // "{0:d}" gives the short date in the current culture, so the text
                            // depends on the thread culture.
                            datePiece = string.Format("{0:d}", ecriInfosBase.DatePiece);
                        }
                        else
                        {
                            datePiece = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.EcrituresErrors.DateNonRenseignee");
                        }

                        // The journal is read only for its code. If the lookup fails or returns
                        // null, "##" is shown in its place. The error is added whatever the lookup
                        // result is.
                        var jnlResult = fournisseur.DonnerJournal(
                            representationEcriture.DonnerEcriture().DossierId, ecriInfosBase.ExerciceId, ecriInfosBase.JournalId);
                        result.Merge(jnlResult);

                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.ErreurModificationEcritureValidee,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeValidEcriLettrage",
                                        jnlResult.Value?.Code ?? "##",
                                        datePiece,
                                        ecriInfosBase.NoPiece);
                    }
                    else
                    {
                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.ErreurModificationEcritureValidee,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeValidEcri");
                    }
                }
                else
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.ErreurModificationEcritureValidee,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdEcriValid");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture.
        /// Contrôles de base
        /// </summary>
        /// <param name="representationEcritureUI">Ecriture à vérifier</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression.
        ///     Si différent de suppression on considère que l'on est dans un contexte de modification</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriBasique(
            IRepresentationEcriture representationEcritureUI,
            ModuleAppelant appelant,
            ContexteControle contexte,
            IFournisseurDonneesEcriture fournisseur)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            //contrôle présence et dates des exercices avant et après opération
            result.Merge(ControlerModificationSuppressionEcriExoClos(representationEcritureUI, contexte, fournisseur));
            // The checks run in order and each one runs only if every earlier check succeeded. At
            // most one refusal is reported, and later checks, some of which call the data
            // provider, are skipped after a failure.
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationSuppressionEcriDateJournal(representationEcritureUI, contexte, fournisseur));
                if (result.IsSuccess)
                {
                    var ecritureUI = representationEcritureUI.DonnerEcriture();
                    var ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

                    if (ecritureInfosBase != null)
                    {
                        // ecritureUI is dereferenced here without a null test, so this path
                        // assumes DonnerEcriture returns an entry whenever the base info exists.
                        // The helper decides whether the "not modifiable" flag must be enforced
                        // for this caller, period, origin and context.
                        var resultEcritureNonModifiableObligatoire = EstControleEcriNonModifiableObligatoire(ecritureUI.DossierId,
                            ecritureInfosBase.PeriodeId, ecritureUI.Id, appelant, ecritureInfosBase.ProvenanceEcriture, contexte, fournisseur);

                        result.Merge(resultEcritureNonModifiableObligatoire);

                        // The modifiable flag is checked only when the helper succeeds and returns
                        // true. When the helper fails, its errors are already merged, so the later
                        // IsSuccess gates stop the chain.
                        if (resultEcritureNonModifiableObligatoire.IsSuccess && resultEcritureNonModifiableObligatoire.Value)
                        {
                            result.Merge(ControlerModificationSuppressionEcriModifiable(representationEcritureUI, contexte));
                        }
                    }

                    // This gate also covers the case where ecritureInfosBase is null and the
                    // modifiable step was skipped. In that case the validated check still runs.
                    if (result.IsSuccess)
                    {
                        result.Merge(ControlerModificationSuppressionEcriValidee(representationEcritureUI, contexte, appelant, fournisseur));
                    }


                    if (result.IsSuccess && ecritureInfosBase != null)
                    {
                        result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcritureUI, fournisseur, contexte, appelant));
                    }

                }
            }

            return result;
        }

        #endregion Méthodes protected

        #region Méthodes public

        /// <summary>
        /// Contrôle pour modification d'une écriture.
        /// Contrôle si l'ecriture est validée
        /// </summary>
        /// <param name="representationEcriture">Ecriture à vérifier</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        /// <remarks>Exemple :
        /// message 'Modification impossible :
        /// L'écriture est validée'
        /// s'il le contexte est modification d'écriture</remarks>
        public static Data.BusinessResult ControlerModificationEcriValide(IRepresentationEcriture representationEcriture)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            var ecriInfosComplementaire = representationEcriture.DonnerEcritureInfosComplementaire();
            // With no complementary info, the entry is not treated as validated.
            if (ecriInfosComplementaire != null)
            {
                var dateValidation = ecriInfosComplementaire.DateValidation;
                if (dateValidation.HasValue)
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.ErreurModificationEcritureValidee,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdEcriValid");
                }
            }

            return result;
        }
        #endregion Méthodes public

        #region Controles avant ou après

        /// <summary>
        /// Contrôle pour suppression d'une écriture lorsque qu'il y a des avances.
        /// </summary>
        /// <param name="representationEcriture">Ecriture à vérifier</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="fournisseur">fournisseurDonnées </param>
        /// <param name="estControleJnlANObligatoire">
        /// <para>Revoit la valeur de controle Journal AN obligatoire</para>
        /// </param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerSuppressionEcriAvanceANVisa(IRepresentationEcriture representationEcriture,
            ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur, bool estControleJnlANObligatoire)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            // The opening-journal check is optional and depends on the caller's flag. The visa
            // check always runs. Both results are merged, so both errors can appear together.
            if (estControleJnlANObligatoire)
            {
                result.Merge(ControlerModificationSuppressionEcriAvanceJnlAN(representationEcriture, ContexteControle.SuppressionMouvement, appelant));
            }
            result.Merge(ControlerModificationSuppressionEcriAvanceVisa(representationEcriture, ContexteControle.SuppressionMouvement, fournisseur));

            return result;
        }

        /// <summary>
        /// Contrôle pour modification d'une écriture.
        /// Contrôles sur une écriture avancé
        /// </summary>
        /// <param name="representationEcriture">Ecriture à vérifier</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="fournisseur">FournisseurDonnées</param>
        /// <param name="estControleJnlANObligatoire">Indique si le contrôle Journal AN est obligatoire</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationEcriAvance(IRepresentationEcriture representationEcriture,
            ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur, bool estControleJnlANObligatoire)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            // Changes made from the VAT return module and from mass entry are not blocked by the
            // VAT return check. Every other caller is refused when the entry is in a VAT return.
            switch (appelant)
            {
                case ModuleAppelant.DeclarationTVA:
                    break;

                case ModuleAppelant.MasseSaisie:
                    break;

                default:
                    #region Contrôle être dans une déclaration de TVA

                    result.Merge(ControlerModificationSuppressionEcriAvanceDeclTVA(representationEcriture, ContexteControle.Modification));

                    #endregion Contrôle être dans une déclaration de TVA

                    break;
            }

            // Unlike the basic chain, these checks do not stop on the first failure, so several
            // refusals can be reported at once.
            if (estControleJnlANObligatoire)
            {
                #region Journal de la reprise à nouveau

                result.Merge(ControlerModificationSuppressionEcriAvanceJnlAN(representationEcriture, ContexteControle.Modification, appelant));
                #endregion Journal de la reprise à nouveau

            }
            #region Contrôles visa

            result.Merge(ControlerModificationSuppressionEcriAvanceVisa(representationEcriture, ContexteControle.Modification, fournisseur));

            #endregion Contrôles visa

            return result;
        }

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture.
        /// Elle ne doit pas appartenir à une déclaration de TVA
        /// </summary>
        /// <param name="representationEcritureUI">Ecriture à vérifier</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriAvanceDeclTVA(
            IRepresentationEcriture representationEcritureUI,
            ContexteControle contexte)
        {
            var result = new Data.BusinessResult();

            var ecrituresInfosComplementaire = representationEcritureUI.DonnerEcritureInfosComplementaire();
            // With no complementary info, the entry is treated as not being in a VAT return.
            if (ecrituresInfosComplementaire != null
                && ecrituresInfosComplementaire.EstDansDeclTVA)
            {
                if (contexte == ContexteControle.SuppressionMouvement)
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeTVAClose");
                }
                else
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdEcriTVAClose");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture sur jnl ANV.
        /// </summary>
        /// <param name="representationEcritureUI">Ecriture à vérifier</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriAvanceJnlAN(
            IRepresentationEcriture representationEcritureUI,
            ContexteControle contexte, ModuleAppelant appelant)
        {
            var result = new Data.BusinessResult();

            // The base info accessor is called twice; only entries that come from the opening
            // journal are checked.
            if (representationEcritureUI.DonnerEcritureInfosBase() != null
                && representationEcritureUI.DonnerEcritureInfosBase().ProvenanceEcriture == ProvenanceEcriture.EcritureANouveau)
            {
                if (contexte == ContexteControle.SuppressionMouvement)
                {
                    // Deleting opening-journal entries is allowed only through
                    // SuppressionMvtGroupesEcrituresAN. Modifying them is always refused, whoever
                    // the caller is.
                    if (appelant != ModuleAppelant.SuppressionMvtGroupesEcrituresAN)
                    {
                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeJnlANV");
                    }
                }
                else
                {
                    result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdJnlANouveau");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle pour modification/suppression d'une écriture.
        /// Elle ne doit pas pointer sur un compte visé
        /// </summary>
        /// <param name="representationEcritureUI">Ecriture à vérifier</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression</param>
        /// <param name="fournisseur">FournisseurDonnées </param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        /// <remarks>Exemple :
        /// message 'Modification impossible :
        /// Au moins un compte visé général n'est pas modifiable.
        /// Cet objet ne pourra pas être modifié.'
        /// s'il le contexte est modification d'écriture
        /// ou
        /// message 'Suppression impossible :
        /// Au moins un compte visé général n'est pas modifiable.
        /// Cet objet ne pourra pas être modifié.'
        /// s'il s'agit d'un contexte de suppression </remarks>
        protected static Data.BusinessResult ControlerModificationSuppressionEcriAvanceVisa(IRepresentationEcriture representationEcritureUI, ContexteControle contexte, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new Data.BusinessResult();

            // Without a dossier and a fiscal-year identifier, the period cannot be looked up, so
            // the visa check is skipped and no error is returned.
            if (representationEcritureUI != null
                && representationEcritureUI.DonnerEcriture() != null
                && !Lanlavik.GuidHelper.IsNullOrEmpty(representationEcritureUI.DonnerEcriture().DossierId)
                && representationEcritureUI.DonnerEcritureInfosBase() != null
                && !Lanlavik.GuidHelper.IsNullOrEmpty(representationEcritureUI.DonnerEcritureInfosBase().ExerciceId))
            {
                if (contexte == ContexteControle.SuppressionMouvement)
                {
                    result.Merge(ControlerVisa(
                                     representationEcritureUI.DonnerEcriture().DossierId, representationEcritureUI.DonnerEcritureInfosBase().ExerciceId,
                                     "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeVisa",
                                     fournisseur)
                                 );
                }
                else
                {
                    result.Merge(ControlerVisa(
                                     representationEcritureUI.DonnerEcriture().DossierId, representationEcritureUI.DonnerEcritureInfosBase().ExerciceId,
                                     "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdVisaGenIsarevSurExo",
                                     fournisseur)
                                 );
                }
            }

            return result;
        }

        /// <summary>
        /// Shared by the modification and suppression paths; only the resource key given in
        /// messageErreur differs.
        /// </summary>
        private static Data.BusinessResult ControlerVisa(Guid dossierId, Guid exerciceId, string messageErreur,
                                                         IFournisseurDonneesEcriture fournisseur)
        {
            var result = new Data.BusinessResult();

            var resultPeriode = fournisseur.DonnerPeriodeExercice(dossierId, exerciceId);
            result.Merge(resultPeriode);

            #region contrôle visa

            // A period visa blocks changes in any state except NonVise and NonApplicable. A period
            // with no visa record blocks nothing.
            if (resultPeriode.IsSuccess
                && resultPeriode.Value != null
                && resultPeriode.Value.PerioVisa != null
                && resultPeriode.Value.PerioVisa.EtatVisaId !=
                        EtatVisa.NonVise
                && resultPeriode.Value.PerioVisa.EtatVisaId !=
                        EtatVisa.NonApplicable)
            {
                result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                messageErreur);
            }

            #endregion contrôle visa

            return result;
        }
        #endregion Controles avant ou après

        #region Mouvements

        /// <summary>
        /// Contrôle pour la modification et la suppression des mouvements
        /// </summary>
        /// <param name="representationmouvement">Mouvement</param>
        /// <param name="representationEcriture">Ecriture</param>
        /// <param name="representationMvtBase">Mouvement de base</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="fournisseur">FournisseurDonnées</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionMvt(
            IRepresentationMouvement representationmouvement,
            IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMvtBase,
            ContexteControle contexte,
            ModuleAppelant appelant,
            IFournisseurDonneesEcriture fournisseur)
        {
            var result = new Data.BusinessResult();

            // The lock check is skipped only when a group-move deletion runs in the Modification
            // context. Every suppression, and every other caller, checks the lock.
            if (contexte != ContexteControle.Modification
                || appelant != ModuleAppelant.SuppressionMvtGroupe)
            {
                result.Merge(ControlerModificationSuppressionMvtVerrou(representationmouvement, contexte));
            }

            // These three checks run whatever the lock result is, so their errors add up. The
            // collaborative date check here gets the entry, so that entry must not be null.
            result.Merge(ControlerModificationSuppressionMvtSuperVisa(representationmouvement, representationEcriture, contexte, fournisseur));
            result.Merge(ControlerModificationSuppressionMvtEcheanceRglt(representationmouvement, representationMvtBase, contexte, appelant));
            result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcriture, fournisseur, contexte, appelant));

            return result;
        }

        /// <summary>
        /// Contrôle sur la date de révision collaboratif lors de la modification d'une écriture/mouvement
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="fournisseurDonnees">Fournisseur de donnée pour écritures</param>
        /// <param name="contexte">Contexte métier ou null s'il n'y en a pas</param>
        /// <param name="appelant">Appelant de l'action</param>
        protected static Data.BusinessResult ControlerModificationDateRevisionCollaboratif(IRepresentationEcriture representationEcriture, 
            IFournisseurDonneesEcriture fournisseurDonnees, ContexteControle? contexte, ModuleAppelant appelant)
        {
            // Both representation accessors are dereferenced with no null test, so the entry and
            // its base info must be present. A missing DatePiece alone is allowed, and the
            // overload then lets the entry through.
            return ControlerModificationDateRevisionCollaboratif(representationEcriture.DonnerEcritureInfosBase().DatePiece,
                representationEcriture.DonnerEcriture().DossierId, fournisseurDonnees, contexte, appelant);
        }

        /// <summary>
        /// Contrôle sur la date de révision collaboratif lors de la modification d'une écriture/mouvement
        /// </summary>
        /// <param name="datePieceAControler">Date de la pièce à contrôler</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="fournisseurDonnees">Fournisseur de donnée pour écritures</param>
        /// <param name="contexte">Contexte métier ou null s'il n'y en a pas</param>
        /// <param name="appelant">Appelant de l'action</param>
        protected static Data.BusinessResult ControlerModificationDateRevisionCollaboratif(DateTime? datePieceAControler, Guid dossierId,
            IFournisseurDonneesEcriture fournisseurDonnees, ContexteControle? contexte, ModuleAppelant appelant)
        {
            var result = new Data.BusinessResult();

            // On ne contrôle pas la date de révision collaboratif si l'appelant est SuppressionMvtGroupe OU EditeurDevise.
            if (appelant != ModuleAppelant.SuppressionMvtGroupe && appelant != ModuleAppelant.EditeurDevise)
            {
                var modeFonctionnement = fournisseurDonnees.DonnerModeFonctionnementApplication();

                // Both the application mode and the current user being external can make the check
                // apply; either one is enough. The external-user result is merged first, so if it
                // fails, no dossier is loaded and the date check does not run.
                var estCollaboratif = fournisseurDonnees.EstUtilisateurCourantExterne();
                result.Merge(estCollaboratif);

                if (result.IsSuccess)
                {
                    if (modeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Collaboratif || estCollaboratif.Value)
                    {
                        var dossier = fournisseurDonnees.DonnerDossierEntreprise(dossierId);
                        result.Merge(dossier);

                        if (result.IsSuccess && dossier.Value != null)
                        {
                            if (dossier.Value.DateRevisionCollaboratif.HasValue && datePieceAControler.HasValue)
                            {
                                // The comparison is inclusive, so a piece dated on the
                                // collaborative review date itself is refused. Example: review
                                // date 31/03 refuses pieces dated 31/03 and 15/03, but not 01/04.
                                // If either date is missing, the entry passes.
                                if (Lanlavik.DateHelper.IsLessThanOrEqualTo(datePieceAControler.Value, dossier.Value.DateRevisionCollaboratif.Value))
                                {
                                    result.Merge(AjouterErreurDateRevisionCollaboratif(contexte));
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Ajout l'erreur (DonneeIncorrecte) liée à la date de révision collaboratif.
        /// Le message dépendra de l'argument contexte transmis.
        /// </summary>
        /// <param name="contexte">Contexte métier ou null s'il n'y en a pas</param>
        /// <returns>Résultat contenant l'erreur</returns>
        private static Data.BusinessResult AjouterErreurDateRevisionCollaboratif(ContexteControle? contexte)
        {
            var result = new Data.BusinessResult();
            result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    DeterminerRessourceErreurDateRevisionCollaboratif(contexte));
            return result;
        }

        private static string DeterminerRessourceErreurDateRevisionCollaboratif(ContexteControle? contexte)
        {
            const string RESSOURCE_ERREUR_DATE_REVISION_COLLABORATIF_AJOUT = "ComptaGenerale.Ecritures.EcrituresErrors.AjoutInterdDtVerifCollaborif";
            const string RESSOURCE_ERREUR_DATE_REVISION_COLLABORATIF_SUPPRESSION = "ComptaGenerale.Ecritures.EcrituresErrors.SuppInterdDtVerifCollaboratif";
            const string RESSOURCE_ERREUR_DATE_REVISION_COLLABORATIF_MODIFICATION = "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdDtVerifCollaborif";

            // A null context means there is no modification or suppression, so the "add" message
            // is used. Any context other than SuppressionMouvement, Modification included, gets
            // the modification message.
            string ressource = contexte switch
            {
                null => RESSOURCE_ERREUR_DATE_REVISION_COLLABORATIF_AJOUT,
                ContexteControle.SuppressionMouvement => RESSOURCE_ERREUR_DATE_REVISION_COLLABORATIF_SUPPRESSION,
                _ => RESSOURCE_ERREUR_DATE_REVISION_COLLABORATIF_MODIFICATION,
            };
            return ressource;
        }

        /// <summary>
        /// Contrôles avant suppression d'un mouvement lettrage
        /// </summary>
        /// <param name="representationmouvement">Mouvement</param>
        /// <param name="contexte">Contexte de l'opération : modification ou suppression</param>
        /// <returns>Ressource Business decrivant l'erreur</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionMvtVerrou(IRepresentationMouvement representationmouvement,
            ContexteControle contexte)
        {
            var result = new Data.BusinessResult();

            if (representationmouvement != null)
            {
                var mvtInfosComplementaire = representationmouvement.DonnerMvtInfosComplementaire();
                // Missing complementary info is treated as unlocked.
                if (mvtInfosComplementaire != null
                    && mvtInfosComplementaire.EstVerrouille)
                {
                    if (contexte == ContexteControle.SuppressionMouvement)
                    {
                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.SuppInterdMvtVerrouille");
                    }
                    else
                    {
                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdMvtVerrouille");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle visa sur le mouvement et sur l'écriture.
        /// </summary>
        /// <param name="representationMvt">Mouvement</param>
        /// <param name="representationEcriture">Ecriture</param>
        /// <param name="fournisseur">fournisseurDonnées </param>
        /// <param name="moduleAppelant">moduleAppelant </param>
        /// <returns>Résultat avec le visa et un booléen pour savoir si le visa général iSarev ou non</returns>
        public static Data.BusinessResult<(bool estVisaIsarevVises, TypeVisa? typeVisaGeneral)> ControlerVisaMvt(
                                                IRepresentationMouvement representationMvt,
                                                IRepresentationEcriture representationEcriture,
                                                IFournisseurDonneesEcriture fournisseur,
                                                Enumerations.ModuleAppelant moduleAppelant)
        {
            var resultats = new Data.BusinessResult<(bool estVisaIsarevVises, TypeVisa? typeVisaGeneral)>();

            // A movement without an account is not checked. The result then has a success status
            // and a default value: false, with no visa type.
            if (representationMvt != null
                && representationMvt.DonnerMvtInfosBase() != null
                && !Lanlavik.GuidHelper.IsNullOrEmpty(representationMvt.DonnerMvtInfosBase().CompteId))
            {
                var compteId = representationMvt.DonnerMvtInfosBase().CompteId;
                // The visa dictionary is loaded for the whole entry, then filtered by this
                // movement's account.
                var result = fournisseur.ChargerDicoListeVisa(representationEcriture);
                resultats.Merge(result);

                // Visas are looked up in a dictionary keyed by account. An account with no entry
                // there is treated as having no visa.
                if (result.IsSuccess
                    && result.Value != null
                    && result.Value.TryGetValue(compteId, out var lstPerioVisa))
                {
                    resultats.Value = ControlerSupervisaMvt(lstPerioVisa);

                    // Only the PerioVisa caller also counts ordinary visas. Any visa not in
                    // NonVise or NonApplicable then marks the movement as under visa. A supervisa
                    // found earlier takes priority.
                    if (!resultats.Value.estVisaIsarevVises
                        && moduleAppelant == Enumerations.ModuleAppelant.PerioVisa)
                    {
                        var isAnyVisaRefusePasse = lstPerioVisa
                                                       .Any(c => c.TypeVisa == TypeVisa.Visa1
                                                                 && c.EtatVisa != EtatVisa.NonVise
                                                                 && c.EtatVisa != EtatVisa.NonApplicable);

                        if (isAnyVisaRefusePasse)
                        {
                            resultats.Value = (true, TypeVisa.Visa1);
                        }
                    }
                }
            }

            return resultats;
        }

        /// <summary>
        /// Contrôle si besoin pour supervisa (plus performant que de le faire en Query sur un join)
        /// </summary>
        private static (bool, TypeVisa?) ControlerSupervisaMvt(List<CptPerioVisa> listeCptPerioVisa)
        {
            // A supervisa counts only when its state is neither NonVise nor NonApplicable. An
            // empty list returns (false, null).
            var estSuperVisa = listeCptPerioVisa.Any(c => c.TypeVisa == TypeVisa.VisaSuperviseur
                                                        && c.EtatVisa != EtatVisa.NonVise
                                                        && c.EtatVisa != EtatVisa.NonApplicable);

            return estSuperVisa ? (true, TypeVisa.VisaSuperviseur) : (false, (TypeVisa?)null);
        }

        /// <summary>
        /// Contrôle visa sur le mouvement.
        /// </summary>
        /// <param name="representationMvt">Représentation métier du mouvement</param>
        /// <param name="representationEcriture">Représentation métier de l'écriture</param>
        /// <param name="contexte">Contexte métier</param>
        /// <param name="fournisseur">Fournisseur de donnée pour écritures</param>
        /// <returns>Résultat de l'opération</returns>
        protected static Data.BusinessResult ControlerModificationSuppressionMvtSuperVisa(IRepresentationMouvement representationMvt,
            IRepresentationEcriture representationEcriture,
            ContexteControle contexte, IFournisseurDonneesEcriture fournisseur)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            #region contrôle visa

            if (representationMvt != null
                && representationEcriture != null)
            {
                // CptPerioVisa is passed rather than PerioVisa, so ordinary visas never trigger
                // this refusal. Only a supervisa does.
                var resultVerifVisa = ControlerVisaMvt(representationMvt,
                    representationEcriture,
                    fournisseur,
                    ModuleAppelant.CptPerioVisa);
                result.Merge(resultVerifVisa);

                // A failed visa lookup adds no refusal of its own, but its errors are already
                // merged into the result.
                if (resultVerifVisa.IsSuccess
                    && resultVerifVisa.Value.typeVisaGeneral == TypeVisa.VisaSuperviseur)
                {
                    //Super visa
                    if (contexte == ContexteControle.SuppressionMouvement)
                    {
                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeMvtSuperVisa");
                    }
                    else
                    {
                        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdSupervisaPresentDansUnCpt");
                    }
                }
            }

            #endregion contrôle visa

            return result;
        }

        #endregion Mouvements

    }
}
