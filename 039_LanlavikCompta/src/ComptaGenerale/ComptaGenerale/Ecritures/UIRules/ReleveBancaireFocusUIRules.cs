/*
 * Decides where the keyboard cursor goes among the columns of a bank-statement entry grid, and
 * whether it may stop on each one. ConstruireOrdreAffichageColonnesreleveBancaire or
 * MettreAJourOrdreColonnes fills a map from column to display index. The reverse map, from index
 * to column, is built from it lazily. DonnerColonneSuivante moves one display index forward or
 * backward through these two maps. ArreterColonne then tells, column by column, whether the cursor
 * should stop, using the line's ventilation flag and the display rights of the entry. One of the
 * two fill methods must run before any navigation call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe de gestion du focus pour les colonnes du <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancairePage"/>
    /// </summary>
    public class ReleveBancaireFocusUIRules : FocusUIRulesBase<SaisieReleveBancaireColonneFocalisableEcri, MouvementFocusParam>
    {
        #region Fields

        /// <summary>
        /// Maps each focusable column to its grid DisplayIndex. It is null until
        /// ConstruireOrdreAffichageColonnesreleveBancaire or MettreAJourOrdreColonnes sets it, and
        /// it is the source for the reverse map below.
        /// </summary>
        private Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int> _dictionnaireColonneIndexAffichage;
        /// <summary>
        /// Cached inverse of the column-to-index map. It is set to null or emptied whenever the
        /// forward map changes, so the property getter rebuilds it.
        /// </summary>
        private Dictionary<int, SaisieReleveBancaireColonneFocalisableEcri> _dictionnaireIndexAffichageColonne;

        #endregion

        #region Properties

        /// <summary>
        /// Retourne le dictionnaire des colonnes et de leur index d'affichage
        /// </summary>
        private Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int> DictionnaireColonneIndexAffichage
        {
            // Returns the raw field, which can be null before any build.
            // DonnerPremiereColonneSaisissable checks for null; DonnerColonneSuivante does not, so
            // it needs the map to be filled first.
            get { return _dictionnaireColonneIndexAffichage; }
        }

        /// <summary>
        /// Retourne le dictionnaire des colonnes et de leur index d'affichage
        /// </summary>
        private Dictionary<int, SaisieReleveBancaireColonneFocalisableEcri> DictionnaireIndexAffichageColonne
        {
            get
            {
                // An empty cache is treated as stale, the same as a null one. This is what lets
                // the Clear in MettreAJourOrdreColonnes force a rebuild. If the forward map is
                // itself empty, the reverse map is rebuilt on every access.
                if ((_dictionnaireIndexAffichageColonne == null) || (!_dictionnaireIndexAffichageColonne.HasElement()))
                {
                    _dictionnaireIndexAffichageColonne = ConstruireDictionnaireIndexAffichageColonne(DictionnaireColonneIndexAffichage);
                }
                return _dictionnaireIndexAffichageColonne;
            }
        }
        #endregion

        #region Methods

        #region public

        /// <summary>
        /// Methode permettant de savoir si le curseur doit s'arrêter sur une colonne
        /// </summary>
        /// <param name="colonne">Colonne de données à tester</param>
        /// <param name="param">paramètre permettant de tester la colonne</param>
        /// <returns>Vrai si ça s'arrete</returns>
        public override BusinessResult<bool> ArreterColonne(SaisieReleveBancaireColonneFocalisableEcri colonne, MouvementFocusParam param)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Starts at true ("stop here"). Each case below keeps it, negates it to false or
            // replaces it. A column with no case keeps true.
            result.Value = true;
            IEcriture ecriture = param.RepresentationEcriture.DonnerEcriture() as IEcriture;
            IEcritureInfosBase ecritureInfosBase = param.RepresentationEcriture.DonnerEcritureInfosBase() as IEcritureInfosBase;
            IEcritureInfosSaisie ecritureInfosSaisie = param.RepresentationEcriture.DonnerEcritureInfosSaisie() as IEcritureInfosSaisie;
            IEcriInfosReleveBancaire ecrireInfosReleveBancaire = param.RepresentationEcriture.DonnerEcriInfosReleveBancaire();

            IMouvement mouvement = param.representationMvt.DonnerMouvement() as IMouvement;
            IMvtInfosBase mouvementInfosBase = param.representationMvt.DonnerMvtInfosBase() as IMvtInfosBase;
            IMvtInfosTVA mouvementInfosTVA = param.representationMvt.DonnerMvtInfosTVA() as IMvtInfosTVA;
            IMvtInfosSaisie mouvementInfosSaisie = param.representationMvt.DonnerMvtInfosSaisie() as IMvtInfosSaisie;

            // Explicit cast, so a provider that does not implement
            // IFournisseurDonneesReleveBancaire throws InvalidCastException here, whatever the
            // column.
            IFournisseurDonneesReleveBancaire fournisseurDonneesReleveBancaire = (IFournisseurDonneesReleveBancaire)param.FournisseurDonneesEcriture;

            BusinessResult<RightType> businessResult;
            // Read once, for every column. When the statement line is ventilated, most movement
            // and VAT columns below are skipped without looking at any right.
            var estVentilee = ecrireInfosReleveBancaire.EstVentilee;
            switch (colonne)
            {
                //Rubrique entête opération bancaire
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureCategorie :
                    // The category column's stop depends only on whether the category can be used
                    // in the current domain and dossier.
                    result.Value = ReleveBancaireUIRules.EstCategorieUtilisable(ClientContext.Current.DomainId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, param.EstQualificationRBCollaboratif, param.FournisseurDonneesEcriture).Value;
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureDatePiece :
                    businessResult = ReleveBancaireEcritureRules.DonnerDroitAffichageDateValeur(fournisseurDonneesReleveBancaire);
                    result.Merge(businessResult);
                    if (businessResult.IsSuccess)
                    {
                        // Both Hidden and Update rights negate to false, so the cursor skips the
                        // column; any other RightType keeps true. If the rights call fails, the
                        // value is left as it is after the Merge.
                        result.Value = ((businessResult.Value == RightType.Hidden) || (businessResult.Value == RightType.Update)) ? !result.Value : result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureDateValeur :
                    // The value date column is never a stop.
                    result.Value = !result.Value;
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureTypeOperationBancaireCode :
                    businessResult = ReleveBancaireEcritureRules.DonnerDroitAffichageCodeOperation(fournisseurDonneesReleveBancaire);
                    result.Merge(businessResult);
                    if (businessResult.IsSuccess)
                    {
                        // Same rule as the piece date: a Hidden or Update right on the operation
                        // code gives false.
                        result.Value = ((businessResult.Value == RightType.Hidden) || (businessResult.Value == RightType.Update)) ? !result.Value : result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroPiece :
                    BusinessResult<RightType> businessResultRights = ReleveBancaireEcritureRules.DonnerDroitAffichageNumeroPiece(fournisseurDonneesReleveBancaire);
                    result.Merge(businessResultRights);
                    // The piece-number rule from ArretSurNoPiece is consulted only when the rights
                    // call succeeded and the column is not hidden; otherwise the column is
                    // skipped.
                    if (businessResultRights.IsSuccess && (businessResultRights.Value != RightType.Hidden))
                    {
                        result.Value = ArretSurNoPiece(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
                    }
                    else
                    {
                        result.Value = !result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureLibellePiece :
                    // The piece label is a stop only when its display right is Update.
                    if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageLibellePiece(param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        result.Value = !result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureDateFacture :
                    if (ReleveBancaireEcritureRules.DonnerDroitAffichageDateFacture(fournisseurDonneesReleveBancaire).Value != RightType.Update)
                    {
                        result.Value = !result.Value;
                    }
                    else if (param.TypeSaisieEcriture != TypeSaisieEcriture.ReleveBancaire)
                    {
                        result.Value = ArreterDateFacture(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
                    }
                    else
                    {
                        result.Value = false;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureValiditeOperation :
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureQualification :
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureMtDebitContrepartie :
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureMtCreditContrepartie :
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureEstVentilee:
                    // These five header columns are always skipped by the cursor.
                    result.Value = !result.Value;
                    break;

                    //Rubriques de mouvement
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroCompte :
                    // The account number is a stop only on a line that is not ventilated.
                    result.Value = !estVentilee;
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureActivite :
                    List<Guid> listeAxesId = param.representationMvt.DonnerListeAxeId();
                    // Takes the more restrictive of the cell right and the display right for the
                    // first analytic axis. Because of short-circuiting, listeAxesId[0] is read
                    // only on non-ventilated lines, and there it needs at least one axis id. Only
                    // an Update result leads on to ArreterActiviteAnalytique.
                    if ((estVentilee) || (RightTypeHelper.GetMoreRestritive(param.saisieMvtUIRulesBase.DonnerDroitsCelluleActiviteAnalytique(mouvement.DossierId, mouvementInfosBase.ExerciceId, mouvementInfosBase.CompteId, listeAxesId[0], param.FournisseurDonneesEcriture).Value, param.SaisieEcriUIRulesBase.DonnerDroitAffichageActiviteAnalytique(mouvement.DossierId, mouvementInfosBase.ExerciceId, mouvementInfosBase.CompteId, listeAxesId[0], param.RepresentationEcriture, param.FournisseurDonneesEcriture).Value) != RightType.Update))
                    {
                        result.Value = !result.Value;
                    }
                    else
                    {
                        result.Value = ArreterActiviteAnalytique(mouvement.DossierId, mouvementInfosBase.ExerciceId, mouvementInfosBase.CompteId, listeAxesId[0], param.FournisseurDonneesEcriture).Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureLibelleMouvement :
                    // The movement label is always a stop.
                    result.Value = true;
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroMouvement :
                    // The movement number is always a stop.
                    result.Value = true;
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureMontantHt :
                    // Skipped when the line is ventilated or the movement has no account yet. If
                    // mouvementInfosBase is null and the line is not ventilated, the column stays
                    // a stop.
                    if (estVentilee || ((mouvementInfosBase != null) && mouvementInfosBase.CompteId.IsNullOrEmpty()))
                    {
                        result.Value = !result.Value;
                    }
                    break;

                    //Rubriques TVA
                case SaisieReleveBancaireColonneFocalisableEcri.EcritureCodeTva :
                    // The VAT code is a stop only if the line is not ventilated, VAT is managed at
                    // statement level with Update, and the code's display right for this account
                    // is Update. Only then does ArreterCodeTVA decide.
                    if ((estVentilee) || (ReleveBancaireEcritureRules.DonneDroitGestionTVANiveauReleveBancaire(fournisseurDonneesReleveBancaire).Value != RightType.Update) || (param.saisieMvtRulesBase.DonnerDroitsAffichageCodeTVA(mouvement.DossierId, mouvementInfosBase.ExerciceId, mouvementInfosBase.CompteId, mouvementInfosBase.ClasseEcriture, param.FournisseurDonneesEcriture).Value != RightType.Update))
                    {
                        result.Value = !result.Value;
                    }
                    else
                    {
                        result.Value = ArreterCodeTVA(param.FournisseurDonneesEcriture, param.representationMvt, param.TailleNoCompte).Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureTauxTva :
                    // Same three gates as the VAT code, but the last right is checked against the
                    // movement's VAT id. ArreterTauxTVA then decides, using the invoice and piece
                    // dates of the entry.
                    if ((estVentilee) || (ReleveBancaireEcritureRules.DonneDroitGestionTVANiveauReleveBancaire(fournisseurDonneesReleveBancaire).Value != RightType.Update) || (param.saisieMvtUIRulesBase.DonnerDroitsAffichageTauxTVA(mouvementInfosTVA.TVAId) != RightType.Update))
                    {
                        result.Value = !result.Value;
                    }
                    else
                    {
                        result.Value = ArreterTauxTVA(mouvementInfosBase.ExerciceId, mouvementInfosTVA.TVAId, ecriture.DossierId, ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece, param.FournisseurDonneesEcriture).Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureMontantTva :
                    // Example: a non-ventilated line with statement-level VAT Update and an
                    // amount-cell right of Update gives true. Any other amount right gives false,
                    // and a ventilated line gives false without any right being checked.
                    result.Value = (estVentilee) || (ReleveBancaireEcritureRules.DonneDroitGestionTVANiveauReleveBancaire(fournisseurDonneesReleveBancaire).Value != RightType.Update)
                        ? !result.Value
                        : param.saisieMvtUIRulesBase.DonnerDroitsAffichageMontantsTVACellule(mouvement.DossierId, mouvementInfosTVA.TVAId, mouvementInfosTVA.TypeMouvementTVA, param.FournisseurDonneesEcriture).Value == RightType.Update;
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureDate1 : 
                    // Date1 and Date2 share one rule: skip if ventilated, else stop only when the
                    // date's display right for this account is Update.
                    if (estVentilee || (param.saisieMvtRulesBase.DonnerDroitAffichageDate(false, ecriture.DossierId, ecritureInfosBase.ExerciceId, mouvementInfosBase.CompteId, TypeAutreDonneeCpt.Date1, mouvementInfosSaisie.Date1, param.FournisseurDonneesEcriture)).Value != RightType.Update)
                    {
                        result.Value = !result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureDate2 :
                    if (estVentilee || (param.saisieMvtRulesBase.DonnerDroitAffichageDate(false, ecriture.DossierId, ecritureInfosBase.ExerciceId, mouvementInfosBase.CompteId, TypeAutreDonneeCpt.Date2, mouvementInfosSaisie.Date2, param.FournisseurDonneesEcriture)).Value != RightType.Update)
                    {
                        result.Value = !result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureQuantite1 :
                    // Quantite1 and Quantite2 follow the same rule as the dates, through the
                    // quantity display right.
                    if (estVentilee || (param.saisieMvtRulesBase.DonnerDroitsAffichageQte(false, ecriture.DossierId, ecritureInfosBase.ExerciceId, mouvementInfosBase.CompteId, TypeAutreDonneeCpt.Quantite1, mouvementInfosSaisie.Quantite1, param.FournisseurDonneesEcriture)).Value != RightType.Update)
                    {
                        result.Value = !result.Value;
                    }
                    break;

                case SaisieReleveBancaireColonneFocalisableEcri.EcritureQuantite2 :
                    if (estVentilee || (param.saisieMvtRulesBase.DonnerDroitsAffichageQte(false, ecriture.DossierId, ecritureInfosBase.ExerciceId, mouvementInfosBase.CompteId, TypeAutreDonneeCpt.Quantite2, mouvementInfosSaisie.Quantite2, param.FournisseurDonneesEcriture)).Value != RightType.Update)
                    {
                        result.Value = !result.Value;
                    }
                    break;
            }
            return result;
        }
        #endregion

        #region protected

        #endregion

        #region private

        /// <summary>
        /// Méthode permettant de construire un dictionnaire avec comme clef Colonne et Ordre d'affichage
        /// </summary>
        public BusinessResult<List<SaisieReleveBancaireColonneFocalisableEcri>> ConstruireOrdreAffichageColonnesreleveBancaire(ObservableCollection<DataGridColumn> collectionColonne)
        {
            BusinessResult<List<SaisieReleveBancaireColonneFocalisableEcri>> result = new BusinessResult<List<SaisieReleveBancaireColonneFocalisableEcri>>();
            result.Value = new List<SaisieReleveBancaireColonneFocalisableEcri>();
            // Both maps are reset, so the reverse map is rebuilt lazily from the new forward map
            // on its next access.
            _dictionnaireColonneIndexAffichage = null;
            _dictionnaireIndexAffichageColonne = null;
            _dictionnaireColonneIndexAffichage = new Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int>();
            // Columns are walked in ascending DisplayIndex. Example: grid columns shown at 2, 0, 1
            // are processed as 0, 1, 2, so the returned list keeps the on-screen order.
            foreach (DataGridColumn colonne in collectionColonne.OrderBy(p => p.DisplayIndex).ToList())
            {
                var colonneScenario = CorrespondanceColonneReleveBancaireDataGridFocus.GetEnumColonne(colonne);
                // Dictionary.Add throws ArgumentException if two grid columns map to the same enum
                // value.
                _dictionnaireColonneIndexAffichage.Add(colonneScenario, colonne.DisplayIndex);
                // Read-only columns still get an index, so DonnerColonneSuivante can step onto
                // them. They are left out of the returned list of editable columns.
                if (!colonne.IsReadOnly)
                {
                    result.Value.Add(colonneScenario);
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de déterminer le focus sur la premiere colonne saisissable
        /// </summary>
        public virtual BusinessResult<SaisieReleveBancaireColonneFocalisableEcri?> DonnerPremiereColonneSaisissable(MouvementFocusParam param)
        {
            SaisieReleveBancaireColonneFocalisableEcri colonne;
            // Uses the first entry enumerated from the forward map. When the map comes from
            // ConstruireOrdreAffichageColonnesreleveBancaire, entries were added in display order.
            if ((DictionnaireColonneIndexAffichage != null) && (DictionnaireColonneIndexAffichage.HasElement()))
            {
                colonne = DictionnaireColonneIndexAffichage.First().Key;
            }
            else
            {
                // Fallback when no column order is known yet: start from the operation-validity
                // column.
                colonne = SaisieReleveBancaireColonneFocalisableEcri.EcritureValiditeOperation;
            }
            // The chosen column is only a starting point. DeterminerFocusColonne, from the base
            // class, produces the result from it.
            return DeterminerFocusColonne(colonne, param); 
        }

        /// <summary>
        /// Méthode permettant de déterminer le focus sur la colonne suivante saisissable
        /// </summary>
        public override SaisieReleveBancaireColonneFocalisableEcri? DonnerColonneSuivante(SaisieReleveBancaireColonneFocalisableEcri? colonneInitiale, bool sensInverse)
        {
            SaisieReleveBancaireColonneFocalisableEcri? result = null;
            SaisieReleveBancaireColonneFocalisableEcri colonne;
            // With a known starting column, the move is relative to its display index; with none,
            // only a backward move can yield a column.
            if (colonneInitiale != null)
            {
                int indexColonneInitial;
                // A starting column that is not in the map gives null.
                if (DictionnaireColonneIndexAffichage.TryGetValue(colonneInitiale.Value, out indexColonneInitial))
                {
                    int indexColonne;
                    if (!sensInverse)
                    {
                        indexColonne = indexColonneInitial + 1;
                    }
                    else
                    {
                        indexColonne = indexColonneInitial - 1;
                    }
                    // Example: from index 3, forward looks up 4 and backward looks up 2. An index
                    // past either end, or a gap in the indexes, finds nothing and returns null.
                    if (DictionnaireIndexAffichageColonne.TryGetValue(indexColonne, out colonne))
                    {
                        result = colonne;
                    }
                }
            }
            else
            {
                if (sensInverse)
                {
                    // Backward with no starting column jumps to the highest display index, i.e.
                    // the last column. Max needs at least one key and throws
                    // InvalidOperationException on an empty map.
                    if (DictionnaireIndexAffichageColonne.TryGetValue(DictionnaireIndexAffichageColonne.Keys.Max(), out colonne))
                    {
                        result = colonne;
                    }
                }
                else
                {
                    // Forward with no starting column yields no column.
                    result = null;
                }
            }
            //Vérifier ici que la colonne déterminée par l'indexaffichage est une colonne connue.
            if (result != null && !Enum.IsDefined(typeof(SaisieReleveBancaireColonneFocalisableEcri), result))
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de déterminer le focus après l'enregistrement de la ligne en saisie relevé avec focus sur piece.
        /// </summary>
        /// <param name="fournisseur">Fournisseur</param>
        /// <returns>Colonne où doit se faire le focus</returns>
        public virtual BusinessResult<SaisieReleveBancaireColonneFocalisableEcri> DonnerColonneFocusEcriSuivante(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<SaisieReleveBancaireColonneFocalisableEcri> result = new BusinessResult<SaisieReleveBancaireColonneFocalisableEcri>();
            // Explicit cast, so the provider must also implement IFournisseurDonneesEcriture.
            BusinessResult<ParamSaisieEcritures> businessResult = ((IFournisseurDonneesEcriture)fournisseur).DonnerParamEcriture();
            // Only the return-to-editable-zone mode sends focus back to the piece number. For any
            // other mode, a failed call or a null parameter, Value stays at the enum's default
            // value.
            if (businessResult.IsSuccess && businessResult.Value != null && businessResult.Value.RetourCurseurEcriSuivante == ModeCurseurEcri.RetourSurZoneSaisissable)
            {
                result.Value = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroPiece;
            }
            // Merged after Value is set, so the caller gets the parameter call's success state
            // along with the column.
            result.Merge(businessResult);
            return result;
        }

        #region Methods_statiques

        /// <summary>
        /// Methode permettant de construire un dictionnaire avec comme clef index d'affichage et Colonne
        /// </summary>
        private static Dictionary<int, SaisieReleveBancaireColonneFocalisableEcri> ConstruireDictionnaireIndexAffichageColonne(Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int> dicoColonneIndexAffichage)
        {
            Dictionary<int, SaisieReleveBancaireColonneFocalisableEcri> result = new Dictionary<int, SaisieReleveBancaireColonneFocalisableEcri>();

            // A null or empty source gives an empty map. Through the property getter, an empty
            // result is rebuilt again on the next access.
            if ((dicoColonneIndexAffichage != null) && (dicoColonneIndexAffichage.HasElement()))
            {
                foreach (KeyValuePair<SaisieReleveBancaireColonneFocalisableEcri, int> item in dicoColonneIndexAffichage)
                {
                    // Display index becomes the key. Two columns with the same display index make
                    // Add throw ArgumentException.
                    result.Add(item.Value, item.Key);
                }
            }
            return result;
        }

        #endregion

        #region Methods_internal

        /// <summary>
        /// Methode permettant de mettre à jour l'index d'affichage en fonction des colonnes
        /// </summary>
        internal void MettreAJourOrdreColonnes(Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int> ordreColonnes)
        {
            // Keeps the caller's dictionary by reference, so later changes the caller makes to it
            // also change navigation.
            _dictionnaireColonneIndexAffichage = ordreColonnes;
            // Reading the property first may rebuild the reverse map from the new order, but the
            // Clear always leaves it empty. The getter then rebuilds it from the new forward map
            // on the next navigation call.
            DictionnaireIndexAffichageColonne.Clear();
        }

        #endregion

        #endregion

        #endregion

        #region End Methods

        #endregion
    }
}
