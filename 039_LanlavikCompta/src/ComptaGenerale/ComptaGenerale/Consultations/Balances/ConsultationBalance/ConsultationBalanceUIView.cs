namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Rights;

    partial class ConsultationBalanceUIView
    {
        /// <summary>
        /// Shared by every instance; while this state is active on the module,
        /// RecalculSousTotauxIntermediaire does not start again, so adding and removing rows cannot
        /// trigger a nested recalculation.
        /// </summary>
        private static State _etatMajSousTotal = new State( "MAJSOUSTOTAL" );
        #region Champs Privé

        /// <summary>
        /// Listes des paramétrages de sous totaux dont l'intervalle de compte est de taille variable (abstraction de la taille des numéros de comptes dans l'intervalle).
        /// </summary>
        private Dictionary<string, Dictionary<int, ParamSousTotalBalance>> _listeOptimiseeParamIntervalle = new Dictionary<string, Dictionary<int, ParamSousTotalBalance>>();

        /// <summary>
        /// Loaded lazily on first read; stays null after a failed load, so the next read calls the
        /// service again.
        /// </summary>
        private List<ParamSousTotalBalance> _listeParamSsTotal;

        /// <summary>
        /// Sous-totaux (compte total) de la consultation.
        /// </summary>
        private List<CompteConsultationBalanceUI> _listeCptTotal = new List<CompteConsultationBalanceUI>();
        #endregion Champs Privé


        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationBalance.ConsultationBalanceUIView"/>.
        /// </summary>
        public ConsultationBalanceUIView()
        {
            // Subscribes to a static property descriptor, so the handler fires for selection
            // changes on any account view, and the static event keeps this instance reachable.
            EntityViewBase<CompteConsultationBalanceUI>.IsSelectedProperty.Changed += IsSelectedProperty_Changed;
        }
        #endregion Constructeurs


        #region Propriétés

        /// <summary>
        /// Propriété state pour signaler que le calcul en cour est lié aux sous-totaux
        /// </summary>
        public static State EtatMajSousTotal
        {
            get
            {
                return _etatMajSousTotal;
            }
        }

        /// <summary>
        /// Liste des paramétrages de sous totaux appliqués à la balance
        /// </summary>
        private List<ParamSousTotalBalance> ListeParamSsTotal
        {
            get
            {
                // Only a successful result is cached; a failed call leaves the field null and the
                // getter returns null.
                if ( _listeParamSsTotal == null )
                {
                    var balanceService = Lanlavik.ServiceModel.ServiceProviderHelper<IBalanceService>.Instance;
                    var result = balanceService.ChargerParamVisuelBalance( EntreeComptaUIContext.GetContext( Module ).DossierId, Module.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TypeDossier );

                    if( CheckBusinessResult( result ) )
                    {
                        _listeParamSsTotal = result.Value;
                    }
                }

                return _listeParamSsTotal;
            }
        }
        #endregion Propriétés


        #region Gestion evenement

        /// <summary>
        /// Méthode appelée au changement d'état de la sélection d'un compte
        /// </summary>
        private void IsSelectedProperty_Changed( object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CompteConsultationBalanceUI, EntityViewBase<CompteConsultationBalanceUI>, bool> e )
        {
            // Read-only when several rows are selected with a subtotal line as the current item,
            // when there is no module, or when a situation period is chosen.
            bool lectureSeule = ( ( Comptes.SelectedItems.HasMoreOneElement() && Comptes.CurrentItem != null
                                  && Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault() )
                               || Module == null
                               || !( Module as IConsultationBalanceModule ).Filtres.PeriodeSituationId.IsNullOrEmpty() );

            this.DroitCommentaire = RightTypeHelper.ReadOnlyToRightType( lectureSeule );
        }
        #endregion Gestion evenement


        #region Calcul

        /// <summary>
        /// Recalcule le compte Total de la liste des sous-totaux après modification des montants de la balance.
        /// </summary>
        public void RecalculSousTotauxIntermediaire( bool doitGererFiscalGestion )
        {
            // Runs only if no subtotal update is already in progress, no edit is being cancelled,
            // and the filters ask for subtotals.
            if ( !Module.States.IsActive( EtatMajSousTotal ) && !IsCancelingEdit && ( Module as IConsultationBalanceModule ).Filtres.EstInclusSousTotaux )
            {
                Module.States.Include( EtatMajSousTotal );

                // The finally block always clears the state, even if the recalculation throws, so
                // later calls are not blocked.
                try
                {
                    // Only the filtered rows are visited, so subtotals reflect the rows currently
                    // visible.
                    int nbrCpt = Comptes.FilteredCount;
                    if ( Comptes.HasElement() && nbrCpt > 0 )
                    {
                        int tailleNumCpt = Module.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).TailleNumeroCompte;

                        // Initialisation de la liste des sous totaux.
                        ConsultationBalanceUIRules.InitialiserListeSsTotaux( ListeParamSsTotal, _listeOptimiseeParamIntervalle, _listeCptTotal, tailleNumCpt );

                        // Subtotal rows are collected first and removed after the loop; removing
                        // them during the loop would shift the indexes read by GetItemView.
                        List<CompteConsultationBalanceUIView> listeSsTotTrouves = new List<CompteConsultationBalanceUIView>();

                        // RECALCUL DES SOUS-TOTAUX
                        for ( int j = 0; j < nbrCpt; j++ )
                        {
                            // Verification que l'objet n'est pas un sous total.
                            CompteConsultationBalanceUIView rowView = Comptes.GetItemView( j );
                            // Existing subtotal rows are left out of the sums so they are not
                            // counted twice.
                            if ( !rowView.EstLigneSousTotal.GetValueOrDefault() )
                            {
                                ConsultationBalanceUIRules.CalculerSsTotaux( _listeOptimiseeParamIntervalle, _listeCptTotal, rowView.Entity, tailleNumCpt, doitGererFiscalGestion );
                            }
                            else
                            {
                                listeSsTotTrouves.Add( Comptes.GetItemView( j ) );
                            }
                        }

                        // Suppression des ss totaux dans la balance.
                        if ( listeSsTotTrouves.HasElement() )
                        {
                            // Removal goes through the entity list rather than the view, and the
                            // view is refreshed afterwards.
                            for ( int i = 0; i < listeSsTotTrouves.Count; i++ )
                            {
                                this.Entity.Comptes.Remove( listeSsTotTrouves[i].Entity );
                            }
                        }

                        // Affichage des ss totaux dans la balance.
                        if ( _listeCptTotal.Count > 0 )
                        {
                            // Subtotals are added back only when the first sort key is the account
                            // code; otherwise they stay out of the balance after removal.
                            TrierSsTotaux( _listeCptTotal );
                        }

                        try
                        {
                            // Any pending edit is committed before the refresh, because refreshing
                            // during an edit can raise a validation error.
                            if ( Comptes.IsEditing )
                                Comptes.EndEdit();

                            Refresh( ComptesProperty );
                            Comptes.MoveCurrentToFirst();
                        }
                        catch ( Lanlavik.Data.ValidationViewException ex )
                        {
                            // A validation failure during the refresh is shown as a business error
                            // instead of being thrown, and the subtotal state is still cleared.
                            var result = new Lanlavik.Data.BusinessResult();
                            result.AddError( COBusinessErrorKinds.DonneeIncorrecte, ex.Message );
                            this.CheckBusinessResult( result );
                        }
                    }
                }
                finally
                {
                    Module.States.Exclude( EtatMajSousTotal );
                }
            }
        }

        /// <summary>
        /// On rajoute les ss total de sorte que l'affichage du tri reste cohérent ( en fonction que le tri soit sur le code compte)
        /// </summary>
        private void TrierSsTotaux( List<CompteConsultationBalanceUI> listeCptTotal )
        {
            // With no sort, or a primary sort on another column, no subtotal row is added.
            if ( Comptes.SortDescriptions.Count > 0 )
            {
                if ( Comptes.SortDescriptions[0].PropertyName.Equals( "CompteCode", StringComparison.OrdinalIgnoreCase ) )
                {
                    for ( int i = 0; i < listeCptTotal.Count; i++ )
                    {
                        // Seuls les ss totaux ayant des mouvements sont rajoutés.
                        if ( listeCptTotal[i].PNbMvts != 0 )
                        {
                            // Called before the row is added, with the whole list and the current
                            // index.
                            ConsultationBalanceUIRules.AfficherSsTotNull( listeCptTotal, i );
                            this.Entity.Comptes.Add( listeCptTotal[i] );
                        }
                    }
                }
            }
        }
        #endregion Calcul
    }
}
