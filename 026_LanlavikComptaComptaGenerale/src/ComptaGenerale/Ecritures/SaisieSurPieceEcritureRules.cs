using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Stocks;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe regroupant les règles de gestion pour la saisie des écritures sur pièce
    /// </summary>
    public class SaisieSurPieceEcritureRules : SaisieEcrituresRulesBase
    {

        #region "dépendances"

        /// <summary>
        /// Méthode permettant de renvoyer une instance des règles de gestion de la saisie des mouvements sur pièce
        /// </summary>
        public override MouvementRules DonnerInstanceMouvementRules()
        {
            // Movements entered on a piece use the matching piece movement rules.
            return new SaisieSurPieceMouvementRules();
        }

        /// <summary>
        /// Méthode permettant d'initialiser le numéro de pièce de l'écriture
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="representationEcriturePrecedente">Représentation de l'écriture précédente</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <param name="sessionIdentique">True si c'est la même session de saisie d'écriture</param>
        /// <returns>Le résultat métier</returns>
        public override BusinessResult<string> InitialiserNoPiece(IRepresentationEcriture representationEcriture, IRepresentationEcriture representationEcriturePrecedente,
                                                                  IFournisseurDonneesSaisieEcriture fournisseur, bool sessionIdentique)
        {
            // Piece numbering is delegated to the last usable number; sessionIdentique lets the
            // same entry session continue from the previous entry.
            return DonnerDernierNoPieceUtilisable(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique);
        }

        /// <summary>
        /// Méthode permettant d'initialiser le libellé de la pièce
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="fournisseurDonnees">Fournisseur des données pour la saisie des écritures</param>
        /// <param name="contextAppel">Contexte de l'appel</param>
        /// <returns>Le résultat métier</returns>
        protected override BusinessResult InitialiserLibellePiece(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, ContexteAppel contextAppel)
        {
            BusinessResult retour = new BusinessResult();

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            // Only journal and counterpart-account changes set the label; other call contexts
            // leave it unchanged.
            switch (contextAppel)
            {
                case ContexteAppel.ChangementJournal:
                    BusinessResult<string> libellePieceResult = DonnerLibellePieceJnlCompte(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, fournisseurDonnees);
                    retour.Merge(libellePieceResult);
                    // The label is overwritten only by a non-empty value, so an empty journal
                    // label keeps the label already typed.
                    if (retour.IsSuccess && !StringHelper.IsNullOrEmpty(libellePieceResult.Value))
                    {
                        ecritureInfosBase.Libelle = libellePieceResult.Value;
                    }
                    break;

                case ContexteAppel.ChangementCompteContrepartie:
                    BusinessResult<string> libellePieceCptResult = DonnerLibellePieceCptContrepartie(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, ecritureInfosBase.CompteContrepartieId, fournisseurDonnees);
                    retour.Merge(libellePieceCptResult);
                    // A counterpart account with no label of its own leaves the current label in
                    // place.
                    if (retour.IsSuccess && !StringHelper.IsNullOrEmpty(libellePieceCptResult.Value))
                    {
                        ecritureInfosBase.Libelle = libellePieceCptResult.Value;
                    }
                    break;
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de controler la modification de la ventilation analytique
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="representationMvt">Représentation du mouvement</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Le résultat métier</returns>
        public override BusinessResult ControlerModifAnalytique(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult retour = new BusinessResult();

            // The check stops at the validation-date control; the stock movement lookup happens
            // only when that control passes.
            retour.Merge(ControlerAvantModificationEcriture(representationEcriture.DonnerEcritureInfosComplementaire().DateValidation));
            if (retour.IsSuccess)
            {
                //On ne peut pas modifier la ventilation analytique sur saisie des écritures
                //Car on ne peut pas modifier le mvt stock sur pièce également
                BusinessResult<MouvementStockAppro> mouvementStockApproResult = fournisseur.DonnerMvtStockAppro(
                    representationMvt.DonnerMouvement().DossierId, representationEcriture,
                    representationMvt.DonnerMouvement().Id);
                retour.Merge(mouvementStockApproResult);
                if (retour.IsSuccess && mouvementStockApproResult.Value != null)
                {
                    // A stock/supply movement with a non-zero in-progress or in-store percentage
                    // blocks analytic changes; a null percentage counts as zero.
                    if ((mouvementStockApproResult.Value.PourcentageEnCours.HasValue &&
                         mouvementStockApproResult.Value.PourcentageEnCours.Value != 0.0M) ||
                        (mouvementStockApproResult.Value.PourcentageEnMagasin.HasValue &&
                         mouvementStockApproResult.Value.PourcentageEnMagasin.Value != 0.0M))
                    {
                        retour.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ModifAnalytiqueStockAppro");
                    }

                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de récupérer le compte associé
        /// </summary>
        public override BusinessResult<Guid?> DonnerCompteAssocieId(IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture,
             IFournisseurDonneesSaisieEcriture fournisseur, short tailleNoCompte, bool controleIntervalle)
        {
            BusinessResult<Guid?> retour = new BusinessResult<Guid?>();

            BusinessResult<Guid?> compteAssocieId = base.DonnerCompteAssocieId(representationMouvement, representationEcriture, fournisseur, tailleNoCompte, controleIntervalle);
            retour.Merge(compteAssocieId);

            // A null or empty associated account is returned as a null Value with any merged
            // errors.
            if (compteAssocieId.IsSuccess && !Lanlavik.GuidHelper.IsNullOrEmpty(compteAssocieId.Value))
            {
                if (controleIntervalle)
                {
                    // With interval checking on, the account is returned only if
                    // ControlerCompteAssocieId reports true, meaning it lies outside interval 24;
                    // otherwise Value stays null.
                    BusinessResult<bool> result = ControlerCompteAssocieId(representationEcriture, fournisseur, compteAssocieId.Value);
                    retour.Merge(result);

                    if (retour.IsSuccess && result.Value)
                    {
                        retour.Value = compteAssocieId.Value;
                    }
                }
                else
                {
                    retour.Value = compteAssocieId.Value;
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de controler le compte associé
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <param name="compteAssocieId">Id du nouveau compte</param>
        /// <returns>Le résultat métier</returns>
        private static BusinessResult<bool> ControlerCompteAssocieId(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseur, Guid? compteAssocieId)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();

            Guid dossierId = representationEcriture.DonnerEcriture().DossierId;

            BusinessResult<IntervalleCompte> intervalleResult = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_24_CptesComptesTVA);
            retour.Merge(intervalleResult);

            // When interval 24 is not defined for the dossier, the result stays false, so no
            // associated account is returned.
            if (retour.IsSuccess && intervalleResult.Value != null)
            {
                // Closed accounts are included in the lookup so that an associated account that
                // has been closed is still found.
                BusinessResult<Compte> compteResult = fournisseur.DonnerCompte(dossierId, representationEcriture.DonnerEcritureInfosBase().ExerciceId, (Guid)compteAssocieId, NiveauContenuCompte.Base);
                retour.Merge(compteResult);

                if (retour.IsSuccess && compteResult.Value != null && !IntervalleRules.EstDansIntervalle(compteResult.Value.CompteInfosBase.Compte, intervalleResult.Value))
                {
                    retour.Value = true;
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de déteminer le droit d'affichage des libellés devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="estEcriEnModif">True si l'écriture est en modification</param>
        /// <param name="estGestionDevise">True s'il y a la gestion des devises</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat metier</returns>
        public override BusinessResult<RightType> DonnerDroitAffichageDevise(IRepresentationEcriture representation, bool estGestionDevise, bool estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> retour = DonnerDroitDeviseGeneralEtColonne(representation, estGestionDevise, estEcriEnModif, fournisseur);

            IEcriture ecriture = representation.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representation.DonnerEcritureInfosBase();

            // The cell right is computed only when the general or column right is Read and a
            // counterpart account is set; otherwise that earlier right is returned as is.
            if (retour.Value == RightType.ReadOnly && ecriture != null &&
                ecritureInfosBase != null && !Lanlavik.GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId))
            {
                BusinessResult<string> deviseResult = fournisseur.DonnerDeviseBase();
                retour.Merge(deviseResult);
                if (retour.IsSuccess)
                {
                    BusinessResult<RightType> resultCellule = DonnerDroitDeviseCellule(ecriture.DossierId, ecritureInfosBase.ExerciceId,
                                                                                       (Guid)ecritureInfosBase.CompteContrepartieId, deviseResult.Value, fournisseur);
                    retour.Merge(resultCellule);
                    if (retour.IsSuccess)
                    {
                        retour.Value = resultCellule.Value;
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de déteminer le droit d'affichage du taux de change
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="estEcriEnModif">True si l'écriture est en modification</param>
        /// <param name="estGestionDevise">True s'il y a la gestion des devises</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat metier</returns>
        public override BusinessResult<RightType> DonnerDroitAffichageTauxChange(IRepresentationEcriture representation, bool estGestionDevise, bool estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> retour = DonnerDroitDeviseGeneralEtColonne(representation, estGestionDevise, estEcriEnModif, fournisseur);

            IEcritureInfosBase ecritureInfosBase = representation.DonnerEcritureInfosBase();
            IEcritureInfosSaisie ecritureInfosSaisie = representation.DonnerEcritureInfosSaisie();
            IEcritureInfosComplementaire ecritureInfosComplementaire = representation.DonnerEcritureInfosComplementaire();

            // Only a Read right is refined further; Hidden or ReadOnly from the general and column
            // rules is kept as is.
            if (retour.Value == RightType.ReadOnly && ecritureInfosComplementaire != null)
            {
                BusinessResult<string> deviseResult = fournisseur.DonnerDeviseBase();
                retour.Merge(deviseResult);
                if (retour.IsSuccess)
                {
                    // The invoice date takes precedence over the piece date as the reference date
                    // for the default rate; with neither date set, the right from
                    // DonnerDroitDeviseGeneralEtColonne is returned unchanged.
                    DateTime? dateEcriture = null;
                    if (ecritureInfosSaisie != null && ecritureInfosSaisie.DateFacture != null)
                    {
                        dateEcriture = ecritureInfosSaisie.DateFacture;
                    }
                    else if (ecritureInfosBase != null && ecritureInfosBase.DatePiece != null)
                    {
                        dateEcriture = ecritureInfosBase.DatePiece;
                    }

                    if (dateEcriture != null)
                    {
                        bool tauxDetermine = false;
                        BusinessResult<decimal> tauxChangeResult = DonnerTauxChangeParDefaut(ecritureInfosComplementaire.DeviseId,
                            (DateTime)dateEcriture, representation.DonnerEcriture().DossierId, fournisseur);
                        // tauxDetermine must be read before the violations are filtered, because
                        // it feeds DonnerDroitTauxChangeCellule: when no rate is found the field
                        // stays editable even if rate changes are not allowed.
                        if (tauxChangeResult.IsSuccess) { tauxDetermine = true; }
                        if (tauxChangeResult.HasViolations(COBusinessErrorKinds.DonneeIncorrecte))
                        {
                            // Drops errors of kind 4065004 from the default-rate lookup before
                            // merging, so a rate that cannot be determined does not fail the
                            // display-right computation; tauxDetermine was already taken from
                            // IsSuccess before the removal, so it stays false in that case.
                            tauxChangeResult.Violations.RemoveWhere(p => p.ErrorKind.Equals(4065004));
                        }
                        retour.Merge(tauxChangeResult);

                        BusinessResult<RightType> resultCellule = DonnerDroitTauxChangeCellule(ecritureInfosComplementaire.DeviseId,
                           deviseResult.Value, tauxDetermine, fournisseur);
                        retour.Merge(resultCellule);
                        if (retour.IsSuccess)
                        {
                            retour.Value = resultCellule.Value;
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de déteminer le droit d'affichage de la colonne propre au compte de l'ecriture (champ montant propre à la cellule)
        /// il est aussi determiner le droit general ( affichage de la colonne propre aux devises ), si le droit de la colonne est read )
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="estGestionDevise">True s'il y a la gestion des devises</param>
        /// <param name="estEcriEnModif">True si l'écriture est en modification</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat metier</returns>
        private BusinessResult<RightType> DonnerDroitDeviseGeneralEtColonne(IRepresentationEcriture representation, bool estGestionDevise, bool estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> retour = new BusinessResult<RightType>();

            IEcriture ecriture = representation.DonnerEcriture();
            if (ecriture != null)
            {
                BusinessResult<string> deviseResult = fournisseur.DonnerDeviseBase();
                retour.Merge(deviseResult);
                if (retour.IsSuccess && !string.IsNullOrWhiteSpace(deviseResult.Value))
                {
                    BusinessResult<RightType> affichageDeviseResult = EvaluerAffichageDevise(estGestionDevise, ecriture.DossierId, deviseResult.Value, fournisseur);
                    retour.Merge(affichageDeviseResult);
                    if (retour.IsSuccess)
                    {
                        retour.Value = affichageDeviseResult.Value;
                    }
                }
            }

            // The header column rule is consulted only when the dossier-level rule did not already
            // grant Read, so either a currency dossier or a foreign-currency entry or counterpart
            // makes the devise fields visible.
            if (retour.Value != RightType.ReadOnly)
            {
                BusinessResult<RightType> droitDeviseColonneResult = DonnerDroitDeviseColonne(representation, estEcriEnModif, fournisseur);
                retour.Merge(droitDeviseColonneResult);
                if (retour.IsSuccess)
                {
                    retour.Value = droitDeviseColonneResult.Value;
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode qui détermine si on a le droit d'afficher les devises
        /// </summary>
        /// <param name="estGestionDevise">True s'il y a la gestion des devises</param>
        /// <param name="entrepriseId">L'Id du dossier</param>
        /// <param name="deviseBase">La devise de base du dossier</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le resultat metier</returns>
        public override BusinessResult<RightType> EvaluerAffichageDevise(bool estGestionDevise, Guid entrepriseId, string deviseBase, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<RightType> retour = new BusinessResult<RightType>();

            BusinessResult<ParamSaisieEcritures> paramSaisieEcrituresResult = fournisseurDonneesEcriture.DonnerParamEcriture();
            retour.Merge(paramSaisieEcrituresResult);
            if (retour.IsSuccess && paramSaisieEcrituresResult.Value != null)
            {
                BusinessResult<bool> dossierDeviseDifDeviseBase = ControlerDeviseDifferenteDeviseBaseSurDossier(entrepriseId, deviseBase, fournisseurDonneesEcriture);
                retour.Merge(dossierDeviseDifDeviseBase);
                if (retour.IsSuccess)
                {
                    // All three conditions are needed for Read: currency management on, currency
                    // entry allowed in the entry parameters, and a dossier currency different from
                    // the base currency; any other case gives Hidden.
                    if (estGestionDevise && paramSaisieEcrituresResult.Value.SaisieEnDevise && dossierDeviseDifDeviseBase.Value)
                    {
                        retour.Value = RightType.ReadOnly;
                        // Returns early so the base rule is not merged when Read is granted; on
                        // Hidden, or when the parameters are missing, the base result is merged as
                        // well.
                        return retour;
                    }
                    retour.Value = RightType.Hidden;
                }
            }

            retour.Merge(base.EvaluerAffichageDevise(estGestionDevise, entrepriseId, deviseBase, fournisseurDonneesEcriture));
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déteminer le droit d'affichage d'un champ sur la cellule du compte de l'ecriture
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <param name="compteId">L'id du compte de l'ecriture</param>
        /// <param name="deviseBase">La devise de base du dossier</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat metier</returns>
        public override BusinessResult<RightType> DonnerDroitDeviseCellule(Guid dossierId, Guid exerciceId, Guid compteId, string deviseBase, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> retour = new BusinessResult<RightType>();

            // Starts at Hidden; only an account whose currency differs from the base currency
            // turns it to Read.
            retour.Value = RightType.Hidden;

            BusinessResult<Compte> compteResult = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.All);
            retour.Merge(compteResult);

            if (retour.IsSuccess && compteResult.Value != null && compteResult.Value.CompteInfosCompl != null)
            {
                if (!ComparerDeviseAvecDeviseBase(deviseBase, compteResult.Value.CompteInfosCompl.DeviseId))
                {
                    retour.Value = RightType.ReadOnly;
                }
            }
            else
            {
                retour.Value = RightType.Hidden;
            }
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déteminer le droit d'affichage des champs devises du header ecriture
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="estEcriEnModif">True si l'écriture est en modification</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat metier</returns>
        public override BusinessResult<RightType> DonnerDroitDeviseColonne(IRepresentationEcriture representation, bool estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> retour = new BusinessResult<RightType>();

            BusinessResult<string> deviseResult = fournisseur.DonnerDeviseBase();
            retour.Merge(deviseResult);
            if (retour.IsSuccess && !string.IsNullOrWhiteSpace(deviseResult.Value))
            {
                // When modifying, a non-base currency already on the entry is enough for Read, and
                // the counterpart account is not looked up.
                if (estEcriEnModif)
                {
                    IEcritureInfosComplementaire ecritureInfosComplementaire = representation.DonnerEcritureInfosComplementaire();
                    if (ecritureInfosComplementaire != null && !DevisesRules.EstDeviseBase(deviseResult.Value, ecritureInfosComplementaire.DeviseId))
                    {
                        retour.Value = RightType.ReadOnly;
                        return retour;
                    }
                }

                IEcriture ecriture = representation.DonnerEcriture();
                IEcritureInfosBase ecritureInfosBase = representation.DonnerEcritureInfosBase();
                if (ecriture != null && ecritureInfosBase != null && !Lanlavik.GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId))
                {
                    BusinessResult<Compte> compteContrepartieResult = fournisseur.DonnerCompte(ecriture.DossierId, ecritureInfosBase.ExerciceId, (Guid)ecritureInfosBase.CompteContrepartieId, NiveauContenuCompte.All);
                    retour.Merge(compteContrepartieResult);
                    // The counterpart account's currency is checked against the base currency; a
                    // foreign-currency counterpart gives Read, and when nothing matches the result
                    // keeps its default value.
                    if (retour.IsSuccess && compteContrepartieResult.Value != null && !DevisesRules.EstDeviseBase(deviseResult.Value, compteContrepartieResult.Value.CompteInfosCompl.DeviseId))
                    {
                        retour.Value = RightType.ReadOnly;
                        return retour;
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déteminer le droit d'affichage du header de la devise de l'ecriture et le champ taux de change
        /// </summary>
        /// <param name="deviseEcriture">La devise de l'ecriture</param>
        /// <param name="deviseBase">La devise de base du dossier</param>
        /// <param name="estTauxDetermine">True si le taux de change peut être determiner</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat metier</returns>
        public override BusinessResult<RightType> DonnerDroitTauxChangeCellule(string deviseEcriture, string deviseBase, bool estTauxDetermine, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> retour = new BusinessResult<RightType>();

            retour.Value = RightType.Update;

            // An entry in the base currency always gets a ReadOnly rate, since there is nothing to
            // convert.
            if (DevisesRules.EstDeviseBase(deviseBase, deviseEcriture))
            {
                retour.Value = RightType.ReadOnly;
                return retour;
            }

            BusinessResult<ParamSaisieEcritures> paramSaisieEcritures = fournisseur.DonnerParamEcriture();
            retour.Merge(paramSaisieEcritures);
            if (retour.IsSuccess && paramSaisieEcritures.Value != null)
            {
                // The rate is locked only when changing it is forbidden and a default rate was
                // actually found; if none was found the user must be able to type one.
                if (!paramSaisieEcritures.Value.ModificationTauxChangeAutorise && estTauxDetermine)
                {
                    retour.Value = RightType.ReadOnly;
                    return retour;
                }
            }
            return retour;
        }

        /// <summary>
        /// Méthode de controle d'erreurs et de règles de gestion dans le cas d'une modification des devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Résultat métier</returns>
        public override BusinessResult ControlerModificationDeviseEcriture(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            // The checks run in order and stop at the first failure: closed exercise, then stopped
            // journal, then entry state, then a visaed period, then locked or supervised
            // movements; only the first error is reported.
            BusinessResult retour = new BusinessResult();

            retour.Merge(ControlerExerciceModifDeviseEcriture(representation, fournisseur));

            if (retour.IsSuccess)
            {
                retour.Merge(ControlerJournalModifDeviseEcriture(representation, fournisseur));
            }

            if (retour.IsSuccess)
            {
                retour.Merge(ControlerEcriModifDeviseEcriture(representation));
            }

            if (retour.IsSuccess)
            {
                retour.Merge(ControlerVisaExoModifDeviseEcriture(representation, fournisseur));
            }

            if (retour.IsSuccess)
            {
                retour.Merge(ControlerMvtModifDeviseEcriture(representation, fournisseur));
            }

            return retour;
        }

        /// <summary>
        /// Méthode de controle que l'exercice n'est pas Cloturé, donnée nécessaire pour la modification des devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Résultat métier</returns>
        private static BusinessResult ControlerExerciceModifDeviseEcriture(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            // Holds a BusinessResult of Exercice so the provider result can be returned directly
            // as a plain BusinessResult; with no entry or base info it returns an empty success.
            BusinessResult<Exercice> retour = new BusinessResult<Exercice>();

            if (representation.DonnerEcriture() != null && representation.DonnerEcritureInfosBase() != null)
            {
                retour = fournisseur.DonnerExercice(representation.DonnerEcriture().DossierId, representation.DonnerEcritureInfosBase().ExerciceId);

                if (retour.IsSuccess && retour.Value != null)
                {
                    if (ExerciceRules.EstExerciceClos(retour.Value))
                    {
                        retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeExerciceClos");
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode de controle que le journal n'est pas arrêté, donnée nécessaire pour la modification des devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Résultat métier</returns>
        private static BusinessResult ControlerJournalModifDeviseEcriture(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Journal> retour = new BusinessResult<Journal>();

            if (representation.DonnerEcritureInfosBase() != null)
            {
                // Without a piece date the journal stop cannot be evaluated, so the check is
                // skipped and passes.
                if (representation.DonnerEcritureInfosBase().DatePiece != null)
                {
                    retour = fournisseur.DonnerJournal(representation.DonnerEcriture().DossierId, representation.DonnerEcritureInfosBase().ExerciceId,
                                                       representation.DonnerEcritureInfosBase().JournalId);

                    if (retour.IsSuccess && retour.Value != null)
                    {
                        if (JournalRules.EstJournalArreteADate((DateTime)representation.DonnerEcritureInfosBase().DatePiece, retour.Value.DateCloture))
                        {
                            retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeJournalArrete");
                        }
                    }
                }
            }

            return retour;

        }

        /// <summary>
        /// Méthode de controle de certaines informations de l'ecriture, donnée nécessaire pour la modification des devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <returns>Résultat métier</returns>
        private static BusinessResult ControlerEcriModifDeviseEcriture(IRepresentationEcriture representation)
        {
            BusinessResult retour = new BusinessResult();

            #region EcriInfoCompl
            if (representation.DonnerEcritureInfosComplementaire() != null)
            {
                if (!representation.DonnerEcritureInfosComplementaire().EstModifiable)
                {
                    retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeEcriNonModifiable");
                }

                // Each later check runs only if the earlier ones passed, so at most one error is
                // added here: not modifiable, then validated, then in a VAT declaration, then
                // origin.
                if (retour.IsSuccess)
                {
                    if (representation.DonnerEcritureInfosComplementaire().DateValidation != null)
                    {
                        retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeEcriValidee");
                    }
                }

                if (retour.IsSuccess && representation.DonnerEcritureInfosComplementaire().EstDansDeclTVA)
                {
                    retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeEcriDeclaTVA");
                }
            }
            #endregion

            #region EcriInfoBase

            // Entries whose origin is AutresPortails may never have their currency changed.
            if (retour.IsSuccess && representation.DonnerEcritureInfosBase() != null && representation.DonnerEcritureInfosBase().ProvenanceEcriture == ProvenanceEcriture.AutresPortails)
            {
                retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeProvEcriture");
            }
            #endregion

            return retour;
        }

        /// <summary>
        /// Méthode de controle que la période de l'exercice n'est pas visée, donnée nécessaire pour la modification des devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Résultat métier</returns>
        private static BusinessResult ControlerVisaExoModifDeviseEcriture(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Periode> retour = new BusinessResult<Periode>();

            if (representation.DonnerEcriture() != null && representation.DonnerEcritureInfosBase() != null)
            {
                retour = fournisseur.DonnerPeriodeExercice(representation.DonnerEcriture().DossierId,
                                                           representation.DonnerEcritureInfosBase().ExerciceId);

                if (retour.IsSuccess)
                {
                    if (retour.Value != null && PeriodeRules.EstPeriodeVise(retour.Value))
                    {
                        retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeExerciceVise");
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode de controle des mouvements, donnée nécessaire pour la modification des devises
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="fournisseur">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Résultat métier</returns>
        private static BusinessResult ControlerMvtModifDeviseEcriture(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult retour = new BusinessResult();

            IEnumerable<IRepresentationMouvement> mouvements = representation.DonnerListeMouvement();
            if (!EnumerableHelper.IsNullOrEmpty(mouvements))
            {
                //Les mouvements verrouillés
                foreach (IRepresentationMouvement mouvement in mouvements)
                {
                    // A single locked movement blocks the change; the loop stops at the first one.
                    if (mouvement.DonnerMvtInfosComplementaire() != null && mouvement.DonnerMvtInfosComplementaire().EstVerrouille)
                    {
                        retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifDeviseEcriInterditeMvtVerrouille");
                        break;
                    }
                }


                //Les supervisés utilisés par un mvt
                if (retour.IsSuccess)
                {
                    foreach (IRepresentationMouvement mouvement in mouvements)
                    {
                        // Item1 true means a visa concerns the movement in the multi-currency
                        // context; the first one found stops the loop with an error.
                        BusinessResult<(bool, TypeVisa?)> result = EcritureRules.ControlerVisaMvt(mouvement, representation, fournisseur, ModuleAppelant.MultiDevises);
                        retour.Merge(result);

                        if (retour.IsSuccess && result.Value.Item1)
                        {
                            retour.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdSupervisaPresentDansUnCpt");
                            break;
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de determiner le taux de change par défaut
        /// </summary>
        /// <param name="deviseArrivee">Id de la devise à convertir de l'écriture </param>
        /// <param name="dateReference">Date associée à l'écriture</param>
        /// <param name="dossierId">Id du dossier contenant l'écriture</param>
        /// <param name="fournisseurEcriture">Fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>résultat métier, value correspond au taux de change renseigné pour l'écriture</returns>
        public override BusinessResult<decimal> DonnerTauxChangeParDefaut(string deviseArrivee, DateTime dateReference, Guid dossierId,
            IFournisseurDonneesEcriture fournisseurEcriture)
        {
            BusinessResult<decimal> retour = new BusinessResult<decimal>();

            // A rate of 1 is returned when the provider cannot supply currency data, so in that
            // case a rate is always available.
            retour.Value = 1.0M;

            // The dossier's conversion rate type is read only when the provider also implements
            // IFournisseurDonneesDevise; the currency rules then replace the whole result,
            // including its errors.
            IFournisseurDonneesDevise fournisseur = fournisseurEcriture as IFournisseurDonneesDevise;
            if (fournisseur != null)
            {
                Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion type = fournisseurEcriture.DonnerTauxConversionDossier(dossierId);
                retour = DevisesRules.DonnerTauxChangeParDefaut(deviseArrivee, dateReference, type, fournisseur);
            }

            return retour;
        }

        /// <summary>
        /// Méthode permettant de donner la précision de la devise de l'ecriture
        /// </summary>
        /// <param name="deviseId">l'id de la devise de l'ecriture</param>
        /// <param name="fournisseur">Fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Résultat métier</returns>
        public override BusinessResult<short> DonnerPrecisionDeviseEcriture(string deviseId, IFournisseurDonneesEcriture fournisseur)
        {
            // The precision depends only on the currency, through the shared entry rules.
            return EcritureRules.DonnerPrecisionDevise(deviseId, fournisseur);
        }

        /// <summary>
        /// Méthode permettant de controler si le taux de change est obligatoire ou pas
        /// </summary>
        /// <param name="deviseEcriture">La devise de l'ecriture</param>
        /// <param name="tauxChangeATester">Le taux de change à tester (obligatoire ou pas)</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Résultat métier</returns>
        public override BusinessResult ControlerTauxChangeObligatoire(string deviseEcriture, decimal? tauxChangeATester, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult retour = new BusinessResult();

            BusinessResult<string> deviseBase = fournisseur.DonnerDeviseBase();
            retour.Merge(deviseBase);

            // A rate is required only for a non-base currency; a zero rate counts as given, only a
            // null rate is rejected.
            if (retour.IsSuccess && !DevisesRules.EstDeviseBase(deviseBase.Value, deviseEcriture) && !tauxChangeATester.HasValue)
            {
                retour.AddError(BusinessErrorKindsCompta.Ecriture.TauxChangeNonRenseigne, "ComptaGenerale.Ecritures.EcrituresErrors.TauxChangeObligatoire");
            }

            return retour;
        }

        #endregion

        #region "méthodes réécrites"

        /// <summary>
        /// Méthode permettant d'initialiser la provenance de l'écriture
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="fournisseurDonnees">Fournisseur des données pour la saisie des écritures</param>
        /// <returns>Le résultat métier</returns>
        protected override BusinessResult InitialiserProvenanceEcriture(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            BusinessResult<bool> estUtilisateurExterne = fournisseurDonnees.EstUtilisateurCourantExterne();
            // External users' entries are marked Cego and internal users' entries
            // SaisieSurPortail; the provider result is returned so its errors reach the caller.
            if (estUtilisateurExterne.Value)
            {
                ecritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.Cego;
            }
            else
            {
                ecritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.SaisieSurPortail;
            }

            return estUtilisateurExterne;
        }

        /// <summary>
        /// Méthode protégée permettant d'alimenter le filtre de la table des ecritures pour la gestion de l'affichage de la provenance des écritures
        /// </summary>
        /// <param name="filtre">Le filtre de la table ecriture (gère le where)</param>
        /// <param name="fournisseur">fournisseur des données gérant l'accès à la base de données</param>
        /// <returns>Le résultat métier</returns>
        protected override BusinessResult AlimenterFiltreProvenanceEcriture(FiltreEcriture filtre, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> estUtilisateurExterne = fournisseur.EstUtilisateurCourantExterne();
            // The list filter uses the same rule as InitialiserProvenanceEcriture, so each user
            // type sees the entries of the origin it creates.
            if (estUtilisateurExterne.Value)
            {
                filtre.ProvenanceEcriture = ProvenanceEcriture.Cego;
            }
            else
            {
                filtre.ProvenanceEcriture = ProvenanceEcriture.SaisieSurPortail;
            }
            return estUtilisateurExterne;
        }

        #endregion
    }
}
