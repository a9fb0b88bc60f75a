namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;

	using Lanlavik;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Windows.Input;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Data.Internal;

	using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes.Views;
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;

	using Resources = ApplicationResources;

	/// <summary>
	/// LookupModule dédié ą la sélection d'une forme standard ou standardisée.
	/// </summary>
	public class FormeLookupModule : UICustomLookupModule<FormeLookupModule, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme, EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme>, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, FormeLookupParams, FormeLookupParamsView>
	{
		#region Constructeurs
		/// <summary>
		/// Le constructeur.
		/// </summary>
		public FormeLookupModule()
			: base()
		{
			// S'abonner ŕ l'événement de changement de valeur des propriétés afin d'afficher la notification du filtre modifié.
			FormeLookupParamsView.PerimetreIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FormeLookupParams, FormeLookupParamsView, Guid?>>(ValeurFiltreProperty_Changed);
			// Both filter handlers share one generic method, so any new filter property needs the
			// same subscription to raise the notification.
			FormeLookupParamsView.TypeFormeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FormeLookupParams, FormeLookupParamsView, TypeForme?>>(ValeurFiltreProperty_Changed);
			// Hooked in the constructor so that Ok is vetoed before it runs.
			this.Manager.PreviewCommandExecuted += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);
		}

		void Manager_PreviewCommandExecuted(object sender, Windows.Data.PreviewCommandEventArgs e)
		{
			// Ok is blocked and a warning shown when nothing is selected; other commands pass
			// through untouched.
			if (e.Command.Equals(UICommands.Ok) && SelectedKeys.IsNullOrEmpty())
			{
				e.CanExecute = false;
				DialogBox.Warning(Resources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.AucuneFormeSelectionne"), MessageBoxButton.OK, MessageBoxButton.OK);
			}
		}
		#endregion

        /// <summary>
        /// Right type on the TypeForme property.
        /// </summary>
        public RightType TypeFormeRightType { get; set; }
        /// <summary>
        /// Transforme une cle primaire en entité
        /// </summary>
        /// <param name="key">Cle primaire de la forme</param>
        /// <returns>La forme correspondant à la cle</returns>
        protected override Forme KeyToEntity(IdentifiantForme key)
        {
            Forme forme = null;
            // Obsolete forms are included here, unlike in LoadEntities, so a key saved earlier
            // still resolves after its form becomes obsolete.
            BusinessResult<IEnumerable<Forme>> result = this.InstanceFor<FormeQueryDataProvider>(FormeQueryDataProvider.Description).GetEntities(new FormeQuery
            {
                UniquementFormeStructure = this.Params.Entity.UniquementFormeStructure,
                PerimetreId = this.Params.Entity.PerimetreId,
                UniquementFormeNonObsolete = false,
                UniquementFormeNonUtilisableAppli = this.Params.Entity.UniquementFormeNonUtilisableAppli,
                TypeForme = this.Params.Entity.TypeForme
            });

            if (CheckBusinessResult(result) && result.Value != null)
            {
                // A match needs perimeter, type and code all equal; code comparison is
                // case-sensitive, and the first match wins if several exist.
                forme = result.Value.FirstOrDefault(f => GuidHelper.IsEqual(f.PerimetreId, key.PerimetreId)
                    && f.TypeForme == key.TypeForme
                    && f.Code.Equals(key.Code));
            }
            return forme;
        }
        #region Implémentation de LookupModule

        /// <summary>
        /// Liste des clés correspondantes ŕ la recherche ŕ partir des valeurs des filtres.
        /// </summary>
        /// <returns>Les clés de la recherche.</returns>
        protected override IEnumerable<Forme> LoadEntities()
        {
            // The right on TypeForme is recomputed on every load from the read-only flag in the
            // params.
            if (this.Params.Entity.EstTypeFormeLectureSeule)
            {
                this.TypeFormeRightType = RightType.ReadOnly;
            }
            else
            {
                this.TypeFormeRightType = RightType.Update;
            }

            BusinessResult<IEnumerable<Forme>> enreg = this.InstanceFor<FormeQueryDataProvider>(FormeQueryDataProvider.Description).GetEntities(new FormeQuery
            {
                UniquementFormeStructure = this.Params.Entity.UniquementFormeStructure,
                PerimetreId = this.Params.Entity.PerimetreId,
                UniquementFormeNonObsolete = true,
                UniquementFormeNonUtilisableAppli = this.Params.Entity.UniquementFormeNonUtilisableAppli,
                TypeForme = this.Params.Entity.TypeForme
            });

            // Reloading applies the current filters, so the "filters modified" banner is cleared
            // whether or not the query succeeds.
            AnnulerNotificationFiltreEnModification();
            
			if (CheckBusinessResult(enreg))
			{
				return enreg.Value;
			}
			// On failure an empty list is returned rather than null.
			return new List<Forme>();
        }


        /// <summary>
        /// Transforme une entité en une cle primaire
        /// </summary>
        /// <param name="entity">Entité ŕ transformer</param>
        /// <returns>cles primaires</returns>
        protected override IdentifiantForme EntityToKey(Forme entity)
        {
			// The key fields here must match the three fields compared in KeyToEntity, or a round
			// trip would not find the form again.
			return new IdentifiantForme
			{
				PerimetreId = entity.PerimetreId,
				TypeForme = entity.TypeForme,
				Code = entity.Code
			};
        }

        /// <summary>
        /// Détermine le texte ŕ afficher en fonction de l'entité
        /// </summary>
        /// <param name="view">Ligne sélectionnée</param>
        /// <returns>Code de la forme</returns>
        protected override string ViewToText(EntityViewBase<Forme> view)
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Récupčre la valeur entrée par l'utilisateur
        /// </summary>
        /// <param name="text">Valeur entrée</param>
        /// <returns>L'enregistrement</returns>
        protected override Forme UnknownValueToNewEntity(string text)
        {
            Forme forme = null;
			// Same query as KeyToEntity, obsolete forms included, so typed codes of obsolete forms
			// are still accepted.
			BusinessResult<IEnumerable<Forme>> result = this.InstanceFor<FormeQueryDataProvider>(FormeQueryDataProvider.Description).GetEntities(new FormeQuery
			{
				UniquementFormeStructure = this.Params.Entity.UniquementFormeStructure,
				PerimetreId = this.Params.Entity.PerimetreId,
				UniquementFormeNonObsolete = false,
				UniquementFormeNonUtilisableAppli = this.Params.Entity.UniquementFormeNonUtilisableAppli,
				TypeForme = this.Params.Entity.TypeForme
			});

			if (CheckBusinessResult(result) && result.Value != null)
			{
				// Matches on code alone, case-sensitive; when several types or perimeters share a
				// code, the first one returned wins.
				forme = result.Value.FirstOrDefault(f => f.Code.Equals(text));
			}

			// With no match the existence rule is run on null to report the error through
			// CheckBusinessResult; null is still returned.
			if(forme == null)
				CheckBusinessResult(EtatUIRules.ConstrolerExistenceForme(forme));

			return forme;
        }
        #endregion Implémentation de LookupModule

        /// <summary>
        /// Efface les filtres.
        /// </summary>
        public override void ClearFilters()
        {
            base.ClearFilters();
            // The perimeter is always reset, but the type is kept when it is read-only so a fixed
            // type survives a clear.
            this.Params.PerimetreId = null;

			if (!this.Params.Entity.EstTypeFormeLectureSeule)
				this.Params.TypeForme = null;
        }

        #region Gestion des filtres de l'assistant

		/// <summary>
		/// les propriétés d'affichage de la forme panel information
		/// </summary>
		public static readonly ViewValueProperty<FormeLookupModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewValueProperty<FormeLookupModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");

		/// <summary>
		/// Surcharge de l'action du changement de valeur de propriété.
		/// </summary>
		/// <typeparam name="T">Le type des valeurs.</typeparam>
		/// <param name="sender">L'objet sender.</param>
		/// <param name="e">Les paramčtres de l'événement.</param>
		protected void ValeurFiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<FormeLookupParams, FormeLookupParamsView, T> e)
		{
			// Any change to a filter value shows the banner until the next load clears it.
			AfficherNotificationFiltreEnModification();
		}

		/// <summary>
		/// Propriété pour consulter le mode d'affichage à utiliser dans le formulaire pour le ruban d'information.
		/// </summary>
		/// <remarks>
		/// Les valeurs peuvent ętre : 
		/// DataInformationBlockDisplayMode.None -> Le bandeau d'information n'est pas affiché
		/// DataInformationBlockDisplayMode.Information -> Le bandeau d'information est affiché en infomation
		/// </remarks>
		public DataInformationBlockDisplayMode BandeauInformationDisplayMode
		{
			get { return GetValue(BandeauInformationDisplayModeProperty); }
			set { SetValue(BandeauInformationDisplayModeProperty, value); }
		}
		/// <summary>
		/// Affiche la notification sur le formulaire pour indiquer que les filtres sont en cours de modification.
		/// </summary>
		public void AfficherNotificationFiltreEnModification()
		{
			// Setting only when the value differs avoids raising a change for the same value.
			if (this.BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
			{
				this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
			}
		}
		/// <summary>
		/// Annule l'affichage de la notification sur le formulaire pour indiquer que les filtres sont en cours de modification.
		/// </summary>
		public void AnnulerNotificationFiltreEnModification()
		{
			if (this.BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
			{
				this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
			}

		}

		#endregion Gestion des filtres de l'assistant

	}
}
