using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using System.Globalization;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Reflection;
using Lanlavik.Windows.Controls;
using Lanlavik.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Module basé sur l'affichage d'un tableau permettant la saisie du plan comptable
    /// </summary>
    public abstract class SaisiePlanComptableTableauModuleBase : CFGIPListAvecFiltreModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, FiltrePlanComptable, FiltrePlanComptableView>
    {
        #region Champ(s) statique(s)

        /// <summary>Propriété de dépendance du mode d'affichage du bandeau d'information.</summary>
        public static readonly ViewBase<ListOfEntities<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisiePlanComptableTableauModuleBase, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty =
        new ViewBase<ListOfEntities<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisiePlanComptableTableauModuleBase, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");

        /// <summary>
        /// Propriété d'état de sélection du bouton déplier du filtre.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisiePlanComptableTableauModuleBase, bool> EstFiltreDeplieProperty =
        new ViewBase<ListOfEntities<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisiePlanComptableTableauModuleBase, bool>("EstFiltreDeplie");
        #endregion

        #region Propriétés

        /// <summary>
        /// Titre de la fenêtre 
        /// </summary>
        public abstract string TitreFenetre { get; }

        /// <summary>
        /// Affichage du bandeau information (furtif ou normal)
        /// </summary>
        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get { return GetValue(BandeauInformationDisplayModeProperty); }
            set { SetValue(BandeauInformationDisplayModeProperty, value); }
        }

        /// <summary>
        /// Caractérise si le filtre est déplié
        /// </summary>
        public bool EstFiltreDeplie
        {
            get { return GetValue(EstFiltreDeplieProperty); }
            set { SetValue(EstFiltreDeplieProperty, value); }
        }

        /// <summary>
        /// Titre du filtre.
        /// </summary>
        [DependOn("EstFiltreDeplie")]
        public string TitreFiltre
        {
            get
            {
                // An unfolded filter shows no title; the bounds are only summarised in the title
                // once the filter is folded.
                if (EstFiltreDeplie)
                {
                    return string.Empty;
                }
                return string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTVA.TitreFiltre"),
                   Filtres.ObtenirCompte(Filtres.CompteDebutId), Filtres.ObtenirCompte(Filtres.CompteFinId));
            }
        }

        ///<summary>
        /// Permet de savoir si les modifications apportées aux comptes sont autorisées.
        ///</summary>
        public RightType ModificationComptesAutorisee
        {
            // Edits are allowed only while the default fiscal year is open; any other state gives
            // read-only rights.
            get { return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.EtatExerciceId == EtatExercice.Ouvert ? RightType.Update : RightType.ReadOnly; }
        }

        /// <summary>
        /// Exercice par défaut du dossier
        /// </summary>
        protected Exercice Exercice
        {
            get { return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut; }
        }

        /// <summary>
        /// Le nouveau dossier activé
        /// </summary>
        protected Guid DossierId
        {
            get { return UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId; }
        }

        #endregion

        #region Constructeur(s)

        /// <summary>
        /// Constructeur de la classe SaisiePlanComptable.
        /// </summary>
        protected SaisiePlanComptableTableauModuleBase()
        {
            // The load and save commands of the manager are routed to the filter and to
            // EnregistrerPlanComptable, so the grid never loads or saves on its own path.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
            // These handlers are attached to static view properties, so every filter change
            // switches the information banner to its discreet mode until the filter is applied
            // again.
            FiltrePlanComptableView.CompteDebutIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, Guid?>>(ValeurFiltreProperty_Changed<Guid?>);
            FiltrePlanComptableView.CompteFinIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, Guid?>>(ValeurFiltreProperty_Changed<Guid?>);
            FiltrePlanComptableView.ComptesAuxiliairesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, bool?>>(ValeurFiltreProperty_Changed<bool?>);
            FiltrePlanComptableView.AccepteCodeTVAProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, bool?>>(ValeurFiltreProperty_Changed<bool?>);
            FiltrePlanComptableView.MouvementesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, bool?>>(ValeurFiltreProperty_Changed<bool?>);
            FiltrePlanComptableView.ComptesCentralisateursProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, bool?>>(ValeurFiltreProperty_Changed<bool?>);
        }

        #endregion

        #region Méthode(s)

        #region Evènements

        /// <summary>
        /// Chargement du tableau avec les données (User).
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Argument de l'événement.</param>
        void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Loading always goes through the filter, so the grid only ever holds the accounts
            // within the current bounds.
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Enregistrement des informations du tableau (User).
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Argument de l'événement.</param>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The save only succeeds if both the service write and the cache refresh report no
            // error.
            e.Success = CheckBusinessResult(this.EnregistrerPlanComptable());
        }

        /// <summary>
        /// Initialisation du module avec les filtres par défaut.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // The default load runs before the filter is unfolded, so the first display already
            // holds the accounts of the default filter.
            Manager.LoadExecutedDefault(this);
            this.EstFiltreDeplie = true;
        }

        #endregion


        /// <summary>Renvoie une instance du filtre</summary>
        /// <returns></returns>
        protected override FiltrePlanComptable CreerFiltreEntity()
        {
            FiltrePlanComptable filtrePC = new FiltrePlanComptable();
            // The default filter needs the current file and default fiscal year, so those contexts
            // must already exist when the filter is created.
            InitialiserFiltreDefaut(filtrePC);
            return filtrePC;
        }

        /// <summary>
        /// Renvoie les filtres à leur valeur initiale.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            base.ReinitialiserFiltre();
            // The base reset is followed by the defaults, so a reset returns to the same bounds as
            // the first display.
            this.InitialiserFiltreDefaut(this.Filtres.Entity);
            this.Filtres.Refresh();
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Filtre les comptes du plan comptable à la période choisie.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // Applying the filter puts the banner back to normal, which ends the discreet notice
            // shown while filter values were being edited.
            base.AppliquerFiltre();
            //Affecter la valeur normal au bandeau.
            BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
            // The finally block turns the wait status off even when loading throws.
            Wait.EnableWaitStatus();
            try
            {
                //Chargement du tableau du plan comptable
                ChargerPlanComptable();
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Donne le niveau de contenu qui doit être rempli lors du chargement des comptes.
        /// </summary>
        /// <returns></returns>
        protected virtual NiveauContenuCompte DonnerNiveauContenuCompte()
        {
            return NiveauContenuCompte.All;
        }

        /// <summary>
        /// Chargement de la liste des comptes concernés par le filtre saisi. 
        /// </summary>
        public void ChargerPlanComptable()
        {
            //Chargement du SaisieParametragePCCompteUI
            BusinessResult<List<SaisieCompte>> result = ServiceProviderHelper<ICompteService>.Instance.ChargerListeSaisieCompte(Filtres.UpdatingEntity, DonnerNiveauContenuCompte(), false, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            // On a failed or empty result the grid keeps its previous rows.
            if (CheckBusinessResult(result) && result.Value != null)
            {
                BusinessResult<List<SaisieParametragePCCompteUI>> resultUI = SaisieParametragePCCompteUITransformation.SaisieCompteVersSaisieParametragePCCompteUI(result.Value, false, null);
                if (CheckBusinessResult(resultUI) && resultUI.Value != null)
                {
                    //Chargement du SaisieParametragePCCompteUI
                    CurrentEntities.LoadFrom(resultUI.Value);
                    //On met le premier item courant (pour gerer l'historique)
                    CurrentItems.MoveCurrentToFirst();
                }
            }
        }

        /// <summary>
        /// Initialisation du filtre par défaut de la saisie du plan comptable
        /// </summary>
        /// <param name="filtrePC">Le filtre</param>
        protected virtual void InitialiserFiltreDefaut(FiltrePlanComptable filtrePC)
        {
            // By default only accounts with movements are shown and auxiliary accounts are hidden.
            filtrePC.Mouvementes = true;
            filtrePC.ComptesAuxiliaires = false;
            filtrePC.DossierId = DossierId;
            filtrePC.ExerciceId = Exercice.Id;

            //Chargement de la liste des comptes
            var liste = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(filtrePC.DossierId, filtrePC.ExerciceId);

            //Renseigne les préfixes besoins 
            if (CheckBusinessResult(liste) && !liste.Value.IsNullOrEmpty())
            {
                // The accounts are sorted by account number, so the first and last give the widest
                // range, for example 101000 to 709000.
                List<Compte> listeCompte = liste.Value.OrderBy(x => x.CompteInfosBase.Compte).ToList();

                // On renseigne les comptes de début et fin du filtre  (Prendre le premier,puis Prendre le dernier)  
                filtrePC.CompteDebutId = listeCompte.First().Id;
                // With no account in the year, both bounds stay unset.
                filtrePC.CompteFinId = listeCompte.Last().Id;
            }
        }

        /// <summary>
        /// Méthode appelée par AjouterTiersUIController pour sauvegarder le plan comptable.
        /// </summary>
        /// <returns></returns>
        public BusinessResult EnregistrerPlanComptable()
        {
            List<SaisieCompte> listeSaisieCompte =
                SaisieParametragePCCompteUITransformation.SaisieParametragePCCompteUIVersSaisieCompte(ModifiedEntities.ToList());

            // The last flag tells the service whether the default fiscal year is closed.
            BusinessResult resultat =
            ServiceProviderHelper<ICompteService>.Instance.EnregistrerListeSaisieCompte(DonnerNiveauContenuCompte(), listeSaisieCompte, Equals(Exercice.EtatExerciceId, EtatExercice.Clos), Filtres.ExerciceId);

            // The cache is only refreshed once the write has succeeded, so a failed save leaves
            // the cache as it was.
            if (resultat.IsSuccess)
            {
                BusinessResult resultMiseAJourCache = MettreAJourCacheCompte(listeSaisieCompte);
                resultat.Merge(resultMiseAJourCache);
            }
            return resultat;
        }

        /// <summary>
        /// Met à jour le cache des comptes en modifiant les comptes qui ont elu enregistrés
        /// </summary>
        /// <param name="listeSaisieCompte">Liste des saisiescompte enregistrée</param>
        /// <returns>BusinessResult</returns>
        private BusinessResult MettreAJourCacheCompte(List<SaisieCompte> listeSaisieCompte)
        {
            BusinessResult result = new BusinessResult();
            //On recupère le cache des comptes
            CompteDataProvider compteDataProvider = InstanceFor<CompteDataProvider>(CompteDataProvider.Description);

            FiltreExercice filtrePeriode = new FiltreExercice();
            filtrePeriode.DossierId = Filtres.DossierId;
            // Every fiscal year of the file is queried, whatever its state, because saved accounts
            // may be cached under any of them.
            filtrePeriode.EtatExercice = null;

            BusinessResult<List<Exercice>> listeExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtrePeriode);
            result.Merge(listeExercice);

            if (result.IsSuccess && listeExercice.Value != null)
            {
                //On recupère la liste des exercices ids pour le cache
                BusinessResult<List<Exercice>> listeExercicesEnCache = compteDataProvider.ObtenirListeExerciceIdEnCache(Filtres.DossierId, listeExercice.Value);
                result.Merge(listeExercicesEnCache);

                // Only the years already cached are refreshed; years that are not cached are left
                // to load fresh later.
                if (result.IsSuccess && !listeExercicesEnCache.Value.IsNullOrEmpty())
                {
                    //On cherche dans chacun des exercice les comptes concernés
                    foreach (Exercice exercice in listeExercicesEnCache.Value)
                    {
                        // With nothing saved, no query is sent for any year.
                        if (listeSaisieCompte.HasElement())
                        {
                            //On fait une requete pour récupérer les comptes par id pour maj du cache
                            List<Guid> listeCompteId = listeSaisieCompte.Select(s => s.Compte.Id).ToList();

                            // Accounts are read back from the service for each year, so the cache
                            // receives their stored state at cache level rather than the edited
                            // rows.
                            BusinessResult<List<Compte>> listeCompteDB = ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompteParId(Filtres.DossierId, exercice.Id, listeCompteId, CompteRules.DonnerNiveauContenuCache());
                            result.Merge(listeCompteDB);

                            //Mise à jour du cache
                            if (result.IsSuccess && listeCompteDB.Value != null && listeCompteDB.Value.Count > 0)
                            {
                                FiltreVisuelCompte queryCompte = new FiltreVisuelCompte()
                                {
                                    FiltreCompte = new FiltreCompte()
                                    {
                                        DossierId = Filtres.DossierId,
                                        ExerciceId = exercice.Id,
                                    }
                                };

                                // The refreshed accounts are added to the query cache of that year
                                // under a filter holding only the file and the year.
                                BusinessResult resultAjout = compteDataProvider.AjouterListeCompteDansQueryCache(listeCompteDB.Value, queryCompte);
                                result.Merge(resultAjout);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Affiche le bandeau d'information en mode furtif pour indiquer que le filtre comptable a été modifé.
        /// </summary>
        public void AfficherNotificationFiltreEnModification()
        {
            //Regle : Si la valeur n'est pas modifiée, c'est pas la peine de rafficher le bandeau.
            if (this.BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
            {
                // The mode is only set when it changes, so the banner is not shown again on every
                // keystroke.
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// Cette méthode sert à la gestion de l'information du bandeau posé dans le filtre
        /// </summary>
        /// <typeparam name="T">Le typeparam.</typeparam>
        /// <param name="sender">The sender.</param>
        /// <param name="e">L'argument de l'événement.</param>
        void ValeurFiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<FiltrePlanComptable, FiltrePlanComptableView, T> e)
        {
            // Gestion du cas de null pour le compte debut et fin 
            if (e.CurrentValue == null)
            {
                // A cleared value is marked handled so an empty start or end account is accepted;
                // the notice is still shown.
                e.Handled = true;
            }
            AfficherNotificationFiltreEnModification();
        }

        #endregion
    }
}
