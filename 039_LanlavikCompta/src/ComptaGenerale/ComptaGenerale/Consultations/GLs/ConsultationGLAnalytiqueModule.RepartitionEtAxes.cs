/*
 * Handles the stock-and-supply analytic distribution and axis data of the analytic general-ledger
 * consultation module. It computes the total to distribute for a distribution context, finds which
 * stock movement type (in store, in progress, consumed) an affectation view belongs to, and
 * rebuilds a line's resulting affectation on the stock axis. It resolves the linked store and
 * in-progress accounts of the current account, and turns edited consultation lines into
 * distribution, free-movement, movement and merge records to save. The axes per exercice and the
 * closed stock exercices are cached in instance fields after their first successful load. Changing
 * the current account reloads the stock parameter line, the normal side and the linked accounts,
 * in that order.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte, IConsultationMvtUIIntegration
    {
        #region Méthodes publiques
        /// <summary>
        /// Complète le contexte de répartition pour la gestion des stocks appros en fonction du mode analytique courant pour eviter d'appeler des services inutilement dans le cas du mode detail
        /// </summary>
        /// <param name="contexteSaisieRepartition">Le contexte de saisie à remplir</param>
        /// <param name="listeLigneConsultationMvtUI">La liste des mouvements à ventiler</param>
        /// <param name="typeMouvementStockAppro">Le type de mouvement pour le module stock</param>
        private void CompleterContexteRepartition(IInformationsRepartitionAnalytiqueUI contexteSaisieRepartition, IEnumerable<LigneConsultationMvtUI> listeLigneConsultationMvtUI, TypeMouvementStockAppro? typeMouvementStockAppro)
        {

            // In cumulated mode the context receives the sum of all given lines. In detailed mode
            // it receives the single first line, weighted by its percentage for the movement type.
            // Any other mode leaves TotalARepartir untouched.
            if (ModeAffichageCourant == ModeAffichageGLAnalytique.Cumule)
            {
                // Null debit or credit amounts count as zero in the sums. For example, lines with
                // debit 100 and null, and credit null and 40, give 100 and 40. The last argument,
                // 3, is passed the same way in both branches.
                contexteSaisieRepartition.TotalARepartir = RepartitionAnalytiqueRules.CalculerTotalARepartirMouvement(
                                    listeLigneConsultationMvtUI.Sum(l => l.MontantDebit.GetValueOrDefault()),
                                    listeLigneConsultationMvtUI.Sum(l => l.MontantCredit.GetValueOrDefault()),
                                    listeLigneConsultationMvtUI.Sum(l => l.Quantite1),
                                    listeLigneConsultationMvtUI.Sum(l => l.Quantite2),
                                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                    3);
            }
            else if (ModeAffichageCourant == ModeAffichageGLAnalytique.Detaille)
            {
                // First() throws on an empty sequence, so detailed mode needs at least one line.
                // Any lines after the first are ignored.
                LigneConsultationMvtUI ligneUniqueMvt = listeLigneConsultationMvtUI.First();
                // typeMouvementStockAppro.Value throws when the type is null, so detailed mode
                // needs a type. GetTypeStockAppros returns null in cumulated mode, which matches
                // the cumulated branch not reading it.
                decimal? pourcentageActuel = InfosMvtStockApproUIRules.DonnerPourcentagePourTypeMvtStock(ligneUniqueMvt.InfosMvtStockAppro, typeMouvementStockAppro.Value);
                // Same computation as the cumulated branch, with the line's own values plus the
                // percentage that applies to the chosen stock movement type.
                contexteSaisieRepartition.TotalARepartir = RepartitionAnalytiqueRules.CalculerTotalARepartirMouvement(
                                    ligneUniqueMvt.MontantDebit.GetValueOrDefault(),
                                    ligneUniqueMvt.MontantCredit.GetValueOrDefault(),
                                    ligneUniqueMvt.Quantite1,
                                    ligneUniqueMvt.Quantite2,
                                    pourcentageActuel,
                                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                    3);
            }
        }

        /// <summary>
        /// Détermine le type de mouvement stock appro correspondant à la vue d'affectation analytique source
        /// </summary>
        private TypeMouvementStockAppro? GetTypeStockAppros(AffectationAnalytiqueMvtUIView viewSource)
        {
            // In cumulated mode no movement type is resolved, whatever the view.
            if (ModeAffichageCourant == ModeAffichageGLAnalytique.Cumule)
            {
                return null;
            }
            // Only a view whose parent is an InfosMvtStockApproUIView can carry a stock movement
            // type. Any other parent, or a null one, yields null.
            if ((viewSource.ParentView as InfosMvtStockApproUIView) == null)
            {
                return null;
            }
            // The cast is safe here because the 'as' test above has already succeeded.
            InfosMvtStockApproUIView infosMvtStockApproUIView = (InfosMvtStockApproUIView)viewSource.ParentView;
            // The source view is compared against each of the parent's three affectation slots in
            // turn, and the first match decides the type.
            if (object.Equals(infosMvtStockApproUIView.AffectationAnalytiqueEnMagasin, viewSource))
            {
                return TypeMouvementStockAppro.EnMagasin;
            }
            else
            {
                if (object.Equals(infosMvtStockApproUIView.AffectationAnalytiqueEnCours, viewSource))
                {
                    return TypeMouvementStockAppro.EnCours;
                }
                else
                {
                    if (object.Equals(infosMvtStockApproUIView.AffectationAnalytiqueConsomme, viewSource))
                    {
                        return TypeMouvementStockAppro.Consomme;
                    }
                }
            }
            // Reached when the view belongs to the parent but matches none of the three slots.
            return null;

        }

        /// <summary>
        /// Met à jour le ViewModel lié et ses entités avec l'affectation analytique résultante déjà calculée
        /// </summary>
        private void CalculerAffectationResultante(LigneConsultationMvtUIView ligneMvt)
        {
            // The exercice comes from the line's entry, so the axis and activities are looked up
            // for the exercice the line belongs to.
            Guid exerciceId = DataProvider.GetEcriture(ligneMvt.EcritureId).ExerciceId;
            Guid axeStockApprosId = DonnerAxeStockApprosId(exerciceId);
            // The line must already hold an affectation on the stock-and-supply axis, otherwise
            // the method throws rather than creating one.
            AffectationAnalytiqueMvtUIView affectationAnalytiqueMvtUIView = ligneMvt.AffectationsAnalytique.FirstOrDefault(aff => aff.AxeId.IsEqual(axeStockApprosId));
            if (affectationAnalytiqueMvtUIView == null)
            {
                throw new InvalidOperationException("AffectationAnalytiqueMvtUIView non trouvé pour l'axe des StocksAppros");
            }
            // If loading the activities fails, CheckBusinessResult handles the error and the view
            // is left unchanged.
            BusinessResult<IEnumerable<Activite>> activitiesResult = ChargerListeActivite(DossierId, exerciceId, axeStockApprosId);
            if (CheckBusinessResult(activitiesResult))
            {
                // The result is computed from the line's updating entity, the stock axis and the
                // activities of that exercice.
                BusinessResult<List<LigneAffectationAnalytique>> resultCalculAffectation = ConsultationGLAnalytiqueUIRules.CalculerAffectationResultante(ligneMvt.UpdatingEntity, axeStockApprosId, activitiesResult.Value);
                if (CheckBusinessResult(resultCalculAffectation))
                {
                    // Clearing and refilling replaces the view's affectation lines completely, and
                    // only when the computation succeeded. A failure keeps the previous lines.
                    affectationAnalytiqueMvtUIView.ListeAffectations.Clear();
                    affectationAnalytiqueMvtUIView.ListeAffectations.AddRangeEntity(resultCalculAffectation.Value);
                }
            }
        }

        /// <summary>
        /// Met à jour le compte lié aux comptes de gestion des stocks appros.
        /// Le CompteLieStockMagasinId = compte de contrepartie 
        /// Le CompteLieStockEnCoursId = compte de contrepartie
        /// </summary>
        private void ValoriserCompteLieStockAppro(FiltreConsultationMvtView filtres)
        {
            // This result collects the errors of both account lookups, and it is only reported at
            // the end.
            BusinessResult businessResult = new BusinessResult();

            Guid? compteLieStockMagasinId = null;
            Guid? compteLieStockEnCoursId = null;
            bool compteEstMagasin = false;
            // With stock management on and a parameter line known, the current account counts as a
            // store account only if it is the first candidate account that falls in the parameter
            // line's interval. Otherwise the 'show linked accounts' filter decides, and a null
            // filter value counts as false.
            if (filtres.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee == true
                && LigneParamStocksApproGLCompte != null)
            {
                // The interval is built with a single detail taken from the parameter line's start
                // and end accounts.
                IEnumerable<Compte> comptes = DonnerListeCompteCandidatNavigation();

                List<IntervalleCompte> intervalleFiltreComptesMagasin = new List<IntervalleCompte>();
                intervalleFiltreComptesMagasin.Add(
                    new IntervalleCompte()
                    {
                        ListeIntervalle = new List<IntervalleDetail>()
                        {
                            new IntervalleDetail()
                            {
                                CompteDebut = LigneParamStocksApproGLCompte.CompteDebutIntervalle,
                                CompteFin = LigneParamStocksApproGLCompte.CompteFinIntervalle,
                                Ordre = 0
                            }
                        }
                    });
                //Est ce qu'au moins un compte du filtre est dans un intervalle de compte Magasin 
                Compte compteMagasin = IntervalleRules.FiltrerParIntervalle(
                    comptes.ToList(),
                    intervalleFiltreComptesMagasin).FirstOrDefault();

                // Worked case: if candidates A and B both fall in the interval and A comes first,
                // the flag is true only while the current account is A, and false for B.
                compteEstMagasin = compteMagasin != null && compteMagasin.Id.Equals(Compte.Id);
            }
            else
            {
                compteEstMagasin = filtres.FiltresGrandLivre.AfficherMouvementsComptesLies ?? false;
            }

            // Both linked ids stay null unless the account qualifies and a parameter line exists.
            if (compteEstMagasin && LigneParamStocksApproGLCompte != null)
            {
                // The account number length of the current file is passed to each lookup along
                // with the account number from the parameter line.
                short? tailleCompte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
                // IdentifiantExerciceP.Value throws if no exercice is set.
                BusinessResult<Guid?> compteLieStockMagasinsResult = CompteDataProvider.ObtenirCompteId(filtres.DossierId, IdentifiantExerciceP.Value, LigneParamStocksApproGLCompte.CompteMagasin, tailleCompte);
                businessResult.Merge(compteLieStockMagasinsResult);
                // The success test applies to the merged result, so a failure on the store lookup
                // also keeps the in-progress id null, even when the second lookup succeeds.
                if (businessResult.IsSuccess)
                {
                    compteLieStockMagasinId = compteLieStockMagasinsResult.Value;
                }
                BusinessResult<Guid?> compteLieStockCoursResult = CompteDataProvider.ObtenirCompteId(filtres.DossierId, IdentifiantExerciceP.Value, LigneParamStocksApproGLCompte.CompteEnCours, tailleCompte);
                businessResult.Merge(compteLieStockCoursResult);
                if (businessResult.IsSuccess)
                {
                    compteLieStockEnCoursId = compteLieStockCoursResult.Value;
                }
            }
            // Both properties are always overwritten, so a previous account's linked ids never
            // remain after a call.
            CompteLieStockMagasinId = compteLieStockMagasinId;
            CompteLieStockEnCoursId = compteLieStockEnCoursId;
            // Errors are reported here and not returned to the caller.
            CheckBusinessResult(businessResult);
        }

        private List<RepartitionAnalytiqueGenerique> ObtenirResultantesAEnregistrer(Dictionary<LigneConsultationMvtUI, IEnumerable<AffectationAnalytiqueMvtUI>> listeMouvementAvecAffectationsModifiees)
        {
            // Builds one distribution per modified affectation, so a line with two changed axes
            // gives two entries, each tied to the line id and its entry's file and exercice, with
            // GL as provenance.
            List<RepartitionAnalytiqueGenerique> repartitionAnalytiqueGeneriqueAAjouter = new List<RepartitionAnalytiqueGenerique>();
            foreach (var paireMouvementAffectation in listeMouvementAvecAffectationsModifiees)
            {
                // Entry data is fetched once per line and shared by all of that line's
                // affectations.
                EcritureConsultationMvtUI ecriture = DataProvider.GetEcriture(paireMouvementAffectation.Key.EcritureId);
                foreach (AffectationAnalytiqueMvtUI affectation in paireMouvementAffectation.Value)
                {
                    repartitionAnalytiqueGeneriqueAAjouter.Add(RepartitionAnalytiqueRules.ConstruireRepartitionAnalytique(ecriture.DossierId,
                                                                                                                    ecriture.ExerciceId,
                                                                                                                    paireMouvementAffectation.Key.Id,
                                                                                                                    affectation.ListeAffectations,
                                                                                                                    ProvenanceRepartitionAnalytique.GL));
                }
            }
            return repartitionAnalytiqueGeneriqueAAjouter;
        }

        private void ObtenirMvtLibreStockApproAEnregistrer(IEnumerable<LigneConsultationMvtUI> entitesAjoutees, IEnumerable<LigneConsultationMvtUI> entitesModifiees, IEnumerable<LigneConsultationMvtUI> entitesSupprimees, List<MouvementLibreStockAppro> listeMouvementLibreStockApproAjouteOuModifieOut, List<Guid> listeMouvementLibreStockApproIdSupprimeOut)
        {
            // Only lines whose state is Suppression are kept from each input. Added and modified
            // lines go into the same output list, and deleted lines contribute only their ids.
            foreach (LigneConsultationMvtUI ligneConsultationMvtUI in entitesAjoutees.Where(l => l.Etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.Etat.Suppression))
            {
                EcritureConsultationMvtUI ecriture = DataProvider.GetEcriture(ligneConsultationMvtUI.EcritureId);
                listeMouvementLibreStockApproAjouteOuModifieOut.Add(ConsultationMvtUITransformation.ConvertirLigneConsultationEnMvtLibreStockAppro(ligneConsultationMvtUI, ecriture));
            }
            foreach (LigneConsultationMvtUI ligneConsultationMvtUI in entitesModifiees.Where(l => l.Etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.Etat.Suppression))
            {
                EcritureConsultationMvtUI ecriture = DataProvider.GetEcriture(ligneConsultationMvtUI.EcritureId);
                listeMouvementLibreStockApproAjouteOuModifieOut.Add(ConsultationMvtUITransformation.ConvertirLigneConsultationEnMvtLibreStockAppro(ligneConsultationMvtUI, ecriture));
            }
            // The output lists belong to the caller and are appended to, never cleared.
            listeMouvementLibreStockApproIdSupprimeOut.AddRange(entitesSupprimees.Where(l => l.Etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.Etat.Suppression).Select(l => l.Id));
        }
        private List<MouvementStockAppro> ObtenirMvtStockApproAEnregistrer(IEnumerable<LigneConsultationMvtUI> lignesInfosMvtStockApproModifie)
        {
            // Every given line is converted, with no filtering on state, and each uses its own
            // entry's data.
            List<MouvementStockAppro> listeMouvementLibreStockApproAMettreAJour = new List<MouvementStockAppro>();
            foreach (LigneConsultationMvtUI ligneConsultationMvtUI in lignesInfosMvtStockApproModifie)
            {
                EcritureConsultationMvtUI ecriture = DataProvider.GetEcriture(ligneConsultationMvtUI.EcritureId);
                listeMouvementLibreStockApproAMettreAJour.Add(ConsultationMvtUITransformation.ConvertirLigneConsultationEnMvtStockAppro(ligneConsultationMvtUI, ecriture));
            }
            return listeMouvementLibreStockApproAMettreAJour;
        }

        private static void ObtenirDonneesFusionApproAEnregistrer(IEnumerable<LigneConsultationMvtUI> entitesAjoutees, IEnumerable<LigneConsultationMvtUI> entitesSupprimees, List<DonneesFusion> listeDonneesFusionAjouteOut, List<DonneesFusion> listeDonneesFusionSupprimeOut)
        {
            // Only lines in the Creation state produce merge data, both for additions and for
            // deletions.
            foreach (LigneConsultationMvtUI ligneConsultationMvtUI in entitesAjoutees.Where(l => l.Etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.Etat.Creation))
            {
                listeDonneesFusionAjouteOut.Add(ConsultationMvtUITransformation.ConvertirLigneConsultationEnDonneesFusion(ligneConsultationMvtUI));
            }
            foreach (LigneConsultationMvtUI ligneConsultationMvtUI in entitesSupprimees.Where(l => l.Etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.Etat.Creation))
            {
                listeDonneesFusionSupprimeOut.Add(ConsultationMvtUITransformation.ConvertirLigneConsultationEnDonneesFusion(ligneConsultationMvtUI));
            }
        }

        /// <summary>
        /// Donne la liste des axes de l'exercice, mise en cache par exercice
        /// </summary>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <returns>La liste des axes</returns>
        public IEnumerable<Axe> DonnerListeAxe(Guid exerciceId)
        {
            // The dictionary is created lazily, so the cache persists across calls for the
            // module's lifetime.
            if (this._dicAxesParExercice == null)
            {
                this._dicAxesParExercice = new Dictionary<Guid, IEnumerable<Axe>>();
            }
            IEnumerable<Axe> axes = new List<Axe>();
            // A cached exercice returns the same axis sequence each time, with no reload.
            if (this._dicAxesParExercice.ContainsKey(exerciceId))
            {
                axes = this._dicAxesParExercice[exerciceId];
            }
            else
            {
                // On failure nothing is cached and an empty list is returned, so the next call for
                // that exercice retries the load.
                BusinessResult<IEnumerable<Axe>> resultListeAxes = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, DossierId, exerciceId);
                if (CheckBusinessResult(resultListeAxes))
                {
                    this._dicAxesParExercice.Add(exerciceId, resultListeAxes.Value);
                    axes = resultListeAxes.Value;
                    // After the axes load, activities for the same exercice are requested too. The
                    // return value of that call is not used here.
                    InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActiviteAsync(null, DossierId, exerciceId);
                }
            }
            return axes;
        }

        /// <summary>
        /// Exercice sur lequel le module stock est clos.
        /// </summary>
        private bool EstModuleStockClos(Guid exerciceId)
        {
            // The list of closed exercices is loaded once, on first use, for the whole file.
            if (_listeExerciceModuleStockClos == null)
            {

                // The filter asks for exercices whose stock state is closed.
                BusinessResult<List<Exercice>> resultListeExerciceModuleStockClos = ExerciceDataProvider.ChargerListeExercice(new FiltreExercice() { DossierId = DossierId, EtatExerciceStock = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.FiltreEtatExercice.Clos });
                if (CheckBusinessResult(resultListeExerciceModuleStockClos))
                {
                    this._listeExerciceModuleStockClos = resultListeExerciceModuleStockClos.Value.Select(exo => exo.Id).ToList();
                }
            }
            // If the load failed the list stays null, so the method returns false and the next
            // call tries again.
            return this._listeExerciceModuleStockClos != null && this._listeExerciceModuleStockClos.Contains(exerciceId);
        }


        /// <summary>
        /// Le RightType du code de la devise 
        /// </summary>
        public override RightType DroitColonneCodeDevise
        {
            get
            {
                // Each of the four currency column rights returns this same value whatever the
                // module's state.
                return RightType.None;
            }
        }
        /// <summary>
        /// Le RightType du taux de change
        /// </summary>
        public override RightType DroitColonneTauxChange
        {
            get
            {
                return RightType.None;
            }
        }
        /// <summary>
        /// Le RightType du montant debit en devise
        /// </summary>
        public override RightType DroitColonneMontantDebitDevise
        {
            get
            {
                return RightType.None;
            }
        }
        /// <summary>
        /// Le RightType du montant credit en devise
        /// </summary>
        public override RightType DroitColonneMontantCreditDevise
        {
            get
            {
                return RightType.None;
            }
        }

        /// <summary>
        /// Méthode permettant de changer de compte courant.
        /// </summary>
        /// <param name="compte">Nouvelle compte courant.</param>
        /// <returns>Une instance de <see cref="BusinessResult"/>.</returns>
        public BusinessResult ChangerContexteCompteCourant(Compte compte)
        {
            BusinessResult result = new BusinessResult();

            // Le changement d'identifiant recharge le compte consulté (OnCompteIdChanged).
            CompteId = compte.Id;
            // The parameter line must be set before ValoriserCompteLieStockAppro runs below,
            // because that method reads it to find the interval and linked account numbers.
            LigneParamStocksApproGLCompte = ParamStocksApproGLRules.ObtenirLigneParamStocksApproGL(ParamStockApproGL, compte.CompteInfosBase.Compte);

            // This reads Compte after CompteId has changed, so the normal side is computed for the
            // new account.
            BusinessResult<SensMontant> resultSens = ConsultationGLAnalytiqueUIRules.ObtenirSensNormalCompte(Compte, this);
            result.Merge(resultSens);
            // On failure SensNormalCompte keeps its previous value, and the error is returned in
            // the result.
            if (result.IsSuccess)
            {
                SensNormalCompte = resultSens.Value;
            }

            // Les comptes liés (magasin, en-cours) sont ceux du nouveau compte.
            ValoriserCompteLieStockAppro(Filtres);
            // The returned result covers only the normal-side lookup. Linked-account errors are
            // already reported inside ValoriserCompteLieStockAppro.
            return result;
        }

        #endregion Méthodes publiques
    }
}
