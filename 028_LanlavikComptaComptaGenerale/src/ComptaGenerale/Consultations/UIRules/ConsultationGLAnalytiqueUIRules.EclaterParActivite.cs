using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Classe pour traitement des règles métier du client lourd de consultation / restitution de l'analytique en comptabilité générale (version WCF)
    /// </summary>
    /// <remarks>
    /// REVIEWED
    /// </remarks>
    public partial class ConsultationGLAnalytiqueUIRules
    {

        #region Ventilation

        /// <summary>
        /// Fonction récupérer une ventilation saisie sur la ligne mouvement précédente pour matérialiser une redistribution de ventilation.
        /// Les apports morphologiques utilisent ensuite la fonctionnalité de navigation multi lignes pour reporter une ventilation saisie sur les lignes vers le fond de grille. 
        /// REVIEWED
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne en cours dans laquelle on récupère la ventilation saisie sur la ligne mouvement précédente</param>
        /// <param name="ligneConsultationMvtUIPrec">Ligne mouvement précédente contenant la ventilation déjà saisie</param>
        /// <param name="typeMouvementStockAppro">Type mouvement stock approvisionnement de la ligne courante</param>
        /// <param name="typeVentilationStocks">Type ventilation stocks (rendu de méthode du paramétrage stock approvisionnement)</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de décimales à utiliser lors du recalcul du montant en euros</param>
        private static void RecopierVentilationLignePrecedenteMvtEnMagasin(LigneConsultationMvtUI ligneConsultationMvtUI, LigneConsultationMvtUI ligneConsultationMvtUIPrec, TypeMouvementStockAppro typeMouvementStockAppro, TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            // Nothing is copied when the previous line has no in-store percentage; the current
            // line then keeps its own split unchanged.
            if (ligneConsultationMvtUIPrec.InfosMvtStockAppro.PourcentageEnMagasin != null)
            {
                // The percentage is copied before the amount split is recalculated, because that
                // recalculation reads the percentage just set on the current line.
                ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin = ligneConsultationMvtUIPrec.InfosMvtStockAppro.PourcentageEnMagasin;
                // Always recalculates as in-store, whatever the typeMouvementStockAppro argument
                // holds; that argument is only passed on to the merged-line update below.
                MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUI.InfosMvtStockAppro, TypeMouvementStockAppro.EnMagasin, typeVentilationStocks, nbDecimalesArrondiMontant);
                
                //On met à jour l'affectation analytique
                if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(ligneConsultationMvtUIPrec.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations))
                {
                    //On duplique la ligne d'affectation analytique
                    RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(ligneConsultationMvtUIPrec.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations, ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations);

                    //Duplication de la ventilation analytique pour les lignes fusionnées
                    if (ligneConsultationMvtUI.Etat == Etat.Fusion)
                    {
                        // Each merged line receives the allocations of the current line, which now
                        // mirror those of the previous line, so the order of these two
                        // duplications matters.
                        foreach (LigneConsultationMvtUI ligneConsultationMvtUIFusionnee in ligneConsultationMvtUI.ListeLigneFusionnee)
                        {
                            RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations, ligneConsultationMvtUIFusionnee.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations);
                        }
                    }
                }
                //puis on met à jour les montants euros
                MettreAJourAffectationVentilation(false, ligneConsultationMvtUI.InfosMvtStockAppro, TypeMouvementStockAppro.EnMagasin);
                // The merged lines need the in-store percentage and amounts as well as the
                // allocations, so they are brought in line with the current line after its own
                // amounts are set.
                if (ligneConsultationMvtUI.Etat == Etat.Fusion)
                {
                    // Passes false, so the merged lines are updated as an increase of the split.
                    ReporterVentilationSurFusion(false,ligneConsultationMvtUI, typeMouvementStockAppro, typeVentilationStocks, nbDecimalesArrondiMontant);
                }
            }
        }

        /// <summary>
        /// Fonction récupérer une ventilation saisie sur la ligne mouvement précédente pour matérialiser une redistribution de ventilation.
        /// Les apports morphologiques utilisent ensuite la fonctionnalité de navigation multi lignes pour reporter une ventilation saisie sur les lignes vers le fond de grille. 
        /// REVIEWED
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne en cours dans laquelle on récupère la ventilation saisie sur la ligne mouvement précédente</param>
        /// <param name="ligneConsultationMvtUIPrec">Ligne mouvement précédente contenant la ventilation déjà saisie</param>
        private static void RecopierVentilationLignePrecedenteMvtConsomme(LigneConsultationMvtUI ligneConsultationMvtUI, LigneConsultationMvtUI ligneConsultationMvtUIPrec)
        {
            // Unlike the in-store copy, this copies no percentage; it requires the current line to
            // already hold a consumed percentage and the previous line to hold at least one
            // analytical allocation line for the consumed share.
            if (ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme != null
                && RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(ligneConsultationMvtUIPrec.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations))
            {
                //On duplique la ligne d'affectation analytique
                RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(ligneConsultationMvtUIPrec.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations, ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations);
                // Merged lines take their copy from the current line, which was filled just above,
                // so they end up with the same allocations as the previous line.
                if (ligneConsultationMvtUI.Etat == Etat.Fusion)
                {
                    //Duplication de la ventilation analytique pour les lignes fusionnées
                    foreach (LigneConsultationMvtUI ligneConsultationMvtUIFusionnee in ligneConsultationMvtUI.ListeLigneFusionnee)
                    {
                        // Copies from the current line's consumed allocations, not the previous
                        // line's, so this loop must stay after the duplication onto the current
                        // line.
                        RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations, ligneConsultationMvtUIFusionnee.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode pour reporter la ventilation sur ligne FUSION vers les lignes ligne FUSION
        /// </summary>
        /// <param name="estDiminutionVentilation">Booleen si on réel décrémente cela peut être contre passé donc ils faut l'ajouter pour les montant négatif</param>
        /// <param name="ligneConsultationMvtUIFusion">Ligne fusion</param>
        /// <param name="typeMouvementStockAppro">Type mouvement stock approvisionnement de la ligne courante</param>
        /// <param name="typeVentilationStocks">Type ventilation stocks (rendu de méthode du paramétrage stock approvisionnement)</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de décimales à utiliser lors du recalcul du montant en euros</param>
        /// REVIEWED
        public static void ReporterVentilationSurFusion(bool estDiminutionVentilation,LigneConsultationMvtUI ligneConsultationMvtUIFusion, TypeMouvementStockAppro typeMouvementStockAppro, TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            // A line with no merged list has nothing to report onto; an empty list does nothing
            // either.
            if (ligneConsultationMvtUIFusion.ListeLigneFusionnee != null)
            {
                foreach (LigneConsultationMvtUI ligneConsultationMvtUIFusionne in ligneConsultationMvtUIFusion.ListeLigneFusionnee)
                {
                    //Tout d'abord on recopie la ventilation pourcentage
                    switch (typeMouvementStockAppro)
                    {
                        // Work in progress copies only the work-in-progress percentage.
                        case TypeMouvementStockAppro.EnCours:
                            ligneConsultationMvtUIFusionne.InfosMvtStockAppro.PourcentageEnCours = ligneConsultationMvtUIFusion.InfosMvtStockAppro.PourcentageEnCours;
                            break;
                        case TypeMouvementStockAppro.EnMagasin:
                            ligneConsultationMvtUIFusionne.InfosMvtStockAppro.PourcentageEnMagasin = ligneConsultationMvtUIFusion.InfosMvtStockAppro.PourcentageEnMagasin;
                            break;
                        // Consumed takes both the work-in-progress and in-store percentages, since
                        // the consumed share is what is left once the other two are set.
                        case TypeMouvementStockAppro.Consomme:
                            ligneConsultationMvtUIFusionne.InfosMvtStockAppro.PourcentageEnCours = ligneConsultationMvtUIFusion.InfosMvtStockAppro.PourcentageEnCours;
                            ligneConsultationMvtUIFusionne.InfosMvtStockAppro.PourcentageEnMagasin = ligneConsultationMvtUIFusion.InfosMvtStockAppro.PourcentageEnMagasin;
                            break;
                        // Any enum value outside the three handled kinds is rejected before a
                        // merged line is changed.
                        default: throw new System.ComponentModel.InvalidEnumArgumentException("typeMouvementStockAppro", (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
                    }

                    //ensuite reprise de la ventilation monétaire
                    switch (typeMouvementStockAppro)
                    {
                        // This second switch must follow the first: each amount is recalculated
                        // from the percentage just copied onto the merged line.
                        case TypeMouvementStockAppro.EnCours:
                            MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUIFusionne.InfosMvtStockAppro, TypeMouvementStockAppro.EnCours, typeVentilationStocks, nbDecimalesArrondiMontant);
                            break;
                        case TypeMouvementStockAppro.EnMagasin:
                            MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUIFusionne.InfosMvtStockAppro, TypeMouvementStockAppro.EnMagasin, typeVentilationStocks, nbDecimalesArrondiMontant);
                            break;
                        case TypeMouvementStockAppro.Consomme:
                            // For consumed, both the work-in-progress and in-store amounts are
                            // recalculated, matching the two percentages copied above.
                            MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUIFusionne.InfosMvtStockAppro, TypeMouvementStockAppro.EnCours, typeVentilationStocks, nbDecimalesArrondiMontant);
                            MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUIFusionne.InfosMvtStockAppro, TypeMouvementStockAppro.EnMagasin, typeVentilationStocks, nbDecimalesArrondiMontant);
                            break;
                        default: throw new System.ComponentModel.InvalidEnumArgumentException("typeMouvementStockAppro", (int)typeMouvementStockAppro, typeof(TypeMouvementStockAppro));
                    }
                    // Allocations are updated last, once the merged line's percentages and amounts
                    // are in place; estDiminutionVentilation is passed through unchanged.
                    MettreAJourAffectationVentilation(estDiminutionVentilation, ligneConsultationMvtUIFusionne.InfosMvtStockAppro, typeMouvementStockAppro);
                }
            }
        }
        #endregion

        #region Eclater Activité

        /// <summary>
        /// Méthode pour éclater les lignes consultaitons en fonction des code activités dans les répartition analytiques
        /// </summary>
        /// <param name="coupleMvtCompte">Couple mvtui et compte</param>
        /// <param name="listeMvtUI">Liste des résultat de consultation</param>
        /// <param name="coupleMvtExercice">Couple mvtui et exercice</param>
        /// <param name="axeRegroupement">Axe regroupement</param>
        /// <param name="estGestionStock">Si c'est de la gestion stock affichage vrai</param>
        /// <param name="listeActivite">liste des activité</param>
        /// <param name="listeAxe">liste des axes</param>
        /// <param name="estEclaterPourVentilerParActivite">Indique si l'éclatement est effectué en prévision de la ventilation par activité.</param>
        /// <param name="ligneParamStocksApproGL">Ligne des paramètres GL stocks approvisionnements (pour le type de ventilation).</param>
        /// <returns>List des résultat consultation eclaté</returns>
        public BusinessResult<List<LigneConsultationMvtUI>> EclaterParActivite(Dictionary<System.Guid, Compte> coupleMvtCompte
                                                                                , List<LigneConsultationMvtUI> listeMvtUI
                                                                                , Dictionary<System.Guid, Exercice> coupleMvtExercice
                                                                                , Axe axeRegroupement
                                                                                , bool estGestionStock
                                                                                , IEnumerable<IActivite> listeActivite
                                                                                , List<Axe> listeAxe
                                                                                , bool estEclaterPourVentilerParActivite, LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            BusinessResult<List<LigneConsultationMvtUI>> result = new BusinessResult<List<LigneConsultationMvtUI>>();

            // Each split clone is mapped to its activity, or to null when its allocation has no
            // activity; clones are the keys.
            Dictionary<LigneConsultationMvtUI, IActivite> dicMvtUIEclateAvecSonActivite = new Dictionary<LigneConsultationMvtUI, IActivite>();
            // Built once before the loop, and only used by the ordered, formatted output below.
            Dictionary<string, string> coupleCodeActiviteLibelle = ObtenirCodeActiviteLibelle(axeRegroupement, listeActivite);
            
            foreach (LigneConsultationMvtUI ligneMvtUI in listeMvtUI)
            {
                // Every line must have an entry in coupleMvtExercice, otherwise the indexer throws
                // KeyNotFoundException.
                Exercice exerciceMvt = coupleMvtExercice[ligneMvtUI.Id];
                // The grouping axis is looked up by code, case-insensitive, within the entry's own
                // fiscal year, because each year has its own axis records.
                Axe axeCourantPourLigne = listeAxe.FirstOrDefault(a => a.ExerciceId.Equals(exerciceMvt.Id)
                                                        && string.Equals(a.Code, axeRegroupement.Code, System.StringComparison.OrdinalIgnoreCase));

                // Entries whose year has no matching axis are left out of the result entirely.
                if (axeCourantPourLigne != null)
                {
                    // Filtered on the axis id found for the entry's year, and rebuilt for every
                    // entry; ToDictionary throws if two activities share the same Id.
                    Dictionary<System.Guid, IActivite> dicoActivite = listeActivite
                                                                      .Where(a => GuidHelper.IsEqual(a.AxeAnalytiqueId, axeCourantPourLigne.Id))
                                                                      .ToDictionary(a => a.Id, a => a);

                    // The axis found for the entry's year is the one used to split the entry.
                    result.Merge(EclaterParActivite(exerciceMvt, coupleMvtCompte, estGestionStock, ligneMvtUI, axeCourantPourLigne, dicoActivite, dicMvtUIEclateAvecSonActivite, estEclaterPourVentilerParActivite, ligneParamStocksApproGL));
                    if (!result.IsSuccess)
                    {
                        // Stops at the first failing entry; the clones already added stay in the
                        // dictionary, but no value is set.
                        break;
                    }
                }
            }

            if (result.IsSuccess)
            {
                if (estEclaterPourVentilerParActivite)
                {
                    // When splitting ahead of a split by activity, the clones are returned without
                    // any grouping or formatting.
                    result.Value = dicMvtUIEclateAvecSonActivite.Select(o => o.Key).ToList();
                }
                else
                {
                    result.Value = OrdonnerFormaterLigneGroupe(dicMvtUIEclateAvecSonActivite, coupleCodeActiviteLibelle);
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode qui etale le mouvement en centimes en fonction du résultat analytique
        /// </summary>
        /// <param name="exerciceMvt">Exercice du mouvement</param>
        /// <param name="coupleMvtCompte">couple mvtui et compte</param>
        /// <param name="estGestionStock">Booleen de gestion stock</param>
        /// <param name="ligneMvtUI">ligne mvtui</param>
        /// <param name="axeCourant">axe courant</param>
        /// <param name="dicoActivite">Dictionnaire d'activités (key = activité Id, value = activité liée)</param>
        /// <param name="dicMvtUIEclateAvecSonActivite">liste des resultats de consultation mouvement clonné pour stoker les axes analytique</param>
        /// <param name="estAffectationAnalytiqueModifiable">Veut-on rendre l'affectation analytique modifiable</param>
        /// <returns>Résultat d'erreur</returns>
        private BusinessResult EclaterParActivite(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceMvt
                                                    , Dictionary<System.Guid, Compte> coupleMvtCompte
                                                    , bool estGestionStock
                                                    , LigneConsultationMvtUI ligneMvtUI
                                                    , Axe axeCourant
                                                    , Dictionary<System.Guid, IActivite> dicoActivite
                                                    , Dictionary<LigneConsultationMvtUI, IActivite> dicMvtUIEclateAvecSonActivite
                                                    , bool estAffectationAnalytiqueModifiable
                                                    , LigneParamStocksApproGL ligneParamStocksApproGL)

        {
            BusinessResult result = new BusinessResult();
            // Outside stock management, the whole entry is split once, with no stock movement
            // type.
            if (!estGestionStock)
            {
                result.Merge(EclaterParActivite(exerciceMvt, null, coupleMvtCompte, ligneMvtUI, axeCourant, dicoActivite, dicMvtUIEclateAvecSonActivite, estAffectationAnalytiqueModifiable, ligneParamStocksApproGL));
            }
            else
            {
                bool estMvtEclate = false;
                // Each stock share with a non-zero percentage is split on its own, so one entry
                // can yield clones for in-store, work in progress and consumed; a null percentage
                // counts as zero.
                if (ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.GetValueOrDefault() != 0)
                {
                    result.Merge(EclaterParActivite(exerciceMvt, TypeMouvementStockAppro.EnMagasin, coupleMvtCompte, ligneMvtUI, axeCourant, dicoActivite, dicMvtUIEclateAvecSonActivite, estAffectationAnalytiqueModifiable, ligneParamStocksApproGL));
                    estMvtEclate = true;
                }
       
                // Later shares are skipped once a share has failed.
                if (result.IsSuccess)
                {
                    if (ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours.GetValueOrDefault() != 0)
                    {
                        result.Merge(EclaterParActivite(exerciceMvt, TypeMouvementStockAppro.EnCours, coupleMvtCompte, ligneMvtUI, axeCourant, dicoActivite, dicMvtUIEclateAvecSonActivite, estAffectationAnalytiqueModifiable, ligneParamStocksApproGL));
                        estMvtEclate = true;
                    }
                }
          
                if (result.IsSuccess)
                {
                    if (ligneMvtUI.InfosMvtStockAppro.PourcentageConsomme.GetValueOrDefault() != 0)
                    {
                        result.Merge(EclaterParActivite(exerciceMvt, TypeMouvementStockAppro.Consomme, coupleMvtCompte, ligneMvtUI, axeCourant, dicoActivite, dicMvtUIEclateAvecSonActivite, estAffectationAnalytiqueModifiable, ligneParamStocksApproGL));
                        estMvtEclate = true;
                    }
                }
                if (result.IsSuccess)
                {
                    // When every percentage is zero or null, the entry is still split once as a
                    // whole, so it never disappears from the result.
                    if (!estMvtEclate)
                    {
                        result.Merge(EclaterParActivite(exerciceMvt, null, coupleMvtCompte, ligneMvtUI, axeCourant, dicoActivite, dicMvtUIEclateAvecSonActivite, estAffectationAnalytiqueModifiable, ligneParamStocksApproGL));
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Méthode qui etale le mouvement en fonction du résultat analytique
        /// </summary>
        /// <param name="exerciceMvt">Exercice du mouvement</param>
        /// <param name="typeMouvementStockAppro">Type mouvement stock approvisionnement de la ligne courante</param>
        /// <param name="coupleMvtCompte">Couple Ligne Compta et Compte</param>
        /// <param name="ligneMvtUI">LigneMouvement</param>
        /// <param name="axeRegroupement">L'axe à laquelle on aura les centimes</param>
        /// <param name="dicoActivite">Dictionnaire d'activités (key = activité Id, value = activité liée)</param>
        /// <param name="activiteRegroupementMvtUI">Dictionnaire de mouvement éclaté (key =Id ligne, value = activité liée)</param>
        /// <param name="estAffectationAnalytiqueModifiable">Veut-on rendre l'affectation analytique modifiable</param>
        /// <param name="ligneParamStocksApproGL">Ligne paramètres GL stocks approvisionnements</param>
        /// <returns>Résultat d'erreur</returns>
        private BusinessResult<List<LigneConsultationMvtUI>> EclaterParActivite(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceMvt
                                                                                , TypeMouvementStockAppro? typeMouvementStockAppro
                                                                                , Dictionary<System.Guid, Compte> coupleMvtCompte
                                                                                , LigneConsultationMvtUI ligneMvtUI
                                                                                , Axe axeRegroupement
                                                                                , Dictionary<System.Guid, IActivite> dicoActivite
                                                                                , Dictionary<LigneConsultationMvtUI, IActivite> activiteRegroupementMvtUI
                                                                                , bool estAffectationAnalytiqueModifiable, LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            BusinessResult<List<LigneConsultationMvtUI>> result = new BusinessResult<List<LigneConsultationMvtUI>>();
            result.Value = new List<LigneConsultationMvtUI>();

            // A null typeMouvementStockAppro selects the allocations of the whole entry instead of
            // those of one stock share.
            IEnumerable<ILigneAffectationAnalytique> affectationsMouvement = RechercherAffectationsAnalytiquesMvtUI(typeMouvementStockAppro, ligneMvtUI, axeRegroupement);

            //Utilisation d'un critère sur l'axe pour la récupération des affectations analytiques
            IEnumerable<ILigneAffectationAnalytique> affectationCompte = CompteRules.ObtenirAffectationsAnalytiques(coupleMvtCompte[ligneMvtUI.Id], axeRegroupement.Id);
            // The amount to split depends on the stock share, because each share carries only part
            // of the entry.
            TotalAffectationAnalytique partARepartir = CalculerTotalAffectationAnalytiqueARepartir(typeMouvementStockAppro, ligneMvtUI);

            BusinessResult<List<LigneAffectationAnalytiqueCalcul>> result2 = CalculerRepartitionAnaSurListeAffectation(axeRegroupement, partARepartir, affectationsMouvement
                                                                                                                     , affectationCompte, dicoActivite);

            // On failure no clone is created, and result.Value stays an empty list.
            result.Merge(result2);
            if (result.IsSuccess)
            {
                foreach (LigneAffectationAnalytiqueCalcul ligneAffectationAnalytiqueCalcul in result2.Value)
                {
                    // One clone is built for each computed allocation line, so an entry split
                    // across three activities gives three lines.
                    LigneConsultationMvtUI ligneMvtUIClonne = InitialiserMvtUIClone(typeMouvementStockAppro, ligneMvtUI, axeRegroupement);

                    if (estAffectationAnalytiqueModifiable && ligneMvtUIClonne.InfosMvtStockAppro != null)
                    {
                        // Allocations on an entry from a closed fiscal year are never made
                        // editable.
                        ligneMvtUIClonne.InfosMvtStockAppro.EstModifiable = !(exerciceMvt.EtatExerciceId == Periodes.Enumerations.EtatExercice.Clos);
                    }
                    // Add throws ArgumentException if this clone is already a key.
                    activiteRegroupementMvtUI.Add(ligneMvtUIClonne, ligneAffectationAnalytiqueCalcul.ActiviteId != null ? dicoActivite[ligneAffectationAnalytiqueCalcul.ActiviteId.Value] : null);
                    // Whether the entry is a credit is decided by MontantCredit not being null.
                    ValoriserMvtUIEclateActiviteCentPourCent(typeMouvementStockAppro, ligneMvtUIClonne, ligneMvtUI.MontantCredit != null, ligneAffectationAnalytiqueCalcul, activiteRegroupementMvtUI[ligneMvtUIClonne], axeRegroupement, ligneParamStocksApproGL);
                    // The clone is also kept in this method's own list, besides the shared
                    // dictionary filled above.
                    result.Value.Add(ligneMvtUIClonne);
                }
            }

            return result;
        }

        #endregion Eclater Activité
    }
}
