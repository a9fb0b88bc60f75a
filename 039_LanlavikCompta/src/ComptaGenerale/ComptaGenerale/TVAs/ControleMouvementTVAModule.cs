using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Screen listing the VAT postings behind the selected return; it loads the detailed VAT data
	/// level and recalculates on refresh, on received notifications and on F5.
	/// </summary>
	public class ControleMouvementTVAModule : CalculDeclarationTVAModuleBase
	{
		#region Contructeur

		/// <summary>
		/// Initialise une nouvelle instance de <see cref="ControleMouvementTVAModule"/>.
		/// </summary>
		public ControleMouvementTVAModule()
		{
			// The handler is never removed here, so the manager keeps this module alive for as
			// long as the manager itself lives.
			Manager.RefreshExecuted += Manager_RefreshExecuted;
		}

		private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
		{
			// The false argument is passed in every recalculation path of this module, so refresh,
			// notification and F5 all behave the same way.
			this.Recalculer(false);
		}

		#endregion

		#region Propri??t??s

        #region Publiques

		/// <summary>
		/// Niveau de contenu du chargement.
		/// </summary>
        protected override NiveauContenuDeclarationTVA NiveauContenuChargement
		{
			get
			{
                return NiveauContenuDeclarationTVA.Tout;
			}
		}

        #endregion

		#endregion

		#region M??thodes

        #region Protected

		/// <summary>
		/// Recalculer et recharger sur mesg re??u
		/// </summary>
		protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e)
		{
			this.Recalculer(false);
		}

		/// <summary>
		/// Chargement des compl??ments de la d??claration de TVA s??lectionn??e
		/// </summary>
		/// <param name="declTvaUI">D??claration de TVA s??lectionn??e</param>
        protected override BusinessResult ChargerComplementDeclarationTVA(DeclarationTVAUI declTvaUI)
		{
			BusinessResult result = new BusinessResult();

            // The account number length comes from the current file context so that account labels
            // in the result are formatted to the same width as the rest of the application.
            BusinessResult<List<MouvementTVAControle>> resultat = ServiceProviderHelper<IControleTVAService>.Instance.ChargerListeControleMouvementTVA(declTvaUI.DossierId, declTvaUI.Id, (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte);
			result.Merge(resultat);

			// The list from the service is kept only when the call succeeded and the list has at
			// least one row; otherwise the property is reset below.
			if (result.IsSuccess && (!EnumerableHelper.IsNullOrEmpty(resultat.Value)))
			{
				declTvaUI.ListeMouvementTVAControle = resultat.Value;
				return result;
			}

			// A failed or empty load still leaves an empty list rather than null, so the view and
			// the command checks can rely on a non-null collection.
			declTvaUI.ListeMouvementTVAControle = new List<MouvementTVAControle>();

			return result;
		}

		/// <summary>
		/// Procede l'initialisation des tris.
		/// </summary>
		/// <param name="entityView">View courante.</param>
		protected override void InitialiserTris(DeclarationTVAUIView entityView)
		{
			List<SortDescription> listTris = new List<SortDescription>();

			// Rows sort by account label and then by document date, so each account's postings
			// stay together in date order.
			listTris.Add(new SortDescription(MouvementTVAControleView.LibelleCompteProperty.Name, ListSortDirection.Ascending));
			listTris.Add(new SortDescription(MouvementTVAControleView.DatePieceProperty.Name, ListSortDirection.Ascending));

			entityView.ListeMouvementTVAControle.SortDescriptions.AddRange(listTris);

			// The cursor is moved to the first row so the ledger and entry commands have a current
			// row as soon as the list shows.
			entityView.ListeMouvementTVAControle.MoveCurrentToFirst();
		}

		/// <summary>
		/// Procede les initialisations de la fiche grand livre.
		/// </summary>
		protected override BusinessResult<ContexteConsultationGL> InitialiserContexteConsultationGrandLivre()
		{
			// The ledger opens on the current row's account, from the day after the previous VAT
			// reference date up to the return date. For example, a reference date of 31 March
			// gives a range starting 1 April. If either date is null, its default value is used.
			BusinessResult<ContexteConsultationGL> returnResult = new BusinessResult<ContexteConsultationGL>
			{
				Value = new ContexteConsultationGL
				{
                    Compte = this.CurrentItem.ListeMouvementTVAControle.CurrentItem.Compte.CompteInfosBase.Compte,
					DateDebutConsultation = this.CurrentItem.DateRefTvaAvantDeclaration.GetValueOrDefault().AddDays(1),
					DateFinConsultation = this.CurrentItem.DateDeclaration.GetValueOrDefault(),
				},
			};

			return returnResult;
		}

		#endregion

		#endregion

		#region Commandes

        #region Consulter ??criture

        /// <summary>
        /// Commande pour activer la consulation de l'??criture appel?? dans la fiche
        /// </summary>
        public ViewCommand ConsulterEcritureCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ConsulterEcritureCommandProperty);
            }
        }

        /// <summary>
        /// D??finition de la propri??t?? au module permettant de consulter l'??criture
        /// </summary>
        public static readonly ViewCommandProperty<ControleMouvementTVAModule> ConsulterEcritureCommandProperty = new ViewCommandProperty<ControleMouvementTVAModule>("ConsulterEcritureCommand", ConsulterEcritureCommandProperty_Execute);

        /// <summary>
        /// Traitement au d??clenchement de la commande de consultation d'une ??criture comptable
        /// </summary>
        /// <param name="sender">L'interface utilisateur qui a d??clench?? la commande</param>
        /// <param name="e">Les donn??es envoy??es avec la commande</param>
        private static void ConsulterEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleMouvementTVAModule> e)
        {
            // The entry dialog is only opened when there is a current return, a non-empty list and
            // a selected row, because the entry and movement ids are read from that row.
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementTVAControle != null && e.EntityView.CurrentItem.ListeMouvementTVAControle.Count > 0 && e.EntityView.CurrentItem.ListeMouvementTVAControle.CurrentItem != null)
            {
                // The entry opens in the VAT screen display mode, and any error in the returned
                // result is reported through the view.
                e.EntityView.CheckBusinessResult(SaisieEcrituresFormManager.ShowDialog(e.EntityView.CurrentItem.DossierId, e.EntityView.CurrentItem.ListeMouvementTVAControle.CurrentItem.EcritureId, e.EntityView.CurrentItem.ListeMouvementTVAControle.CurrentItem.MouvementId, e.EntityView as IObjectProvider, ModeAffichageSaisieEcriture.Modification));
            }
        }

        #endregion

        #region Modifier ??criture

        /// <summary>
        /// Commande pour activer la modification de l'??criture appel?? dans la fiche
        /// </summary>
        public ViewCommand ModifierEcritureCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ModifierEcritureCommandProperty);
            }
        }

        /// <summary>
        /// D??finition de la propri??t?? au module permettant de modifier l'??criture
        /// </summary>
        public static readonly ViewCommandProperty<ControleMouvementTVAModule> ModifierEcritureCommandProperty = new ViewCommandProperty<ControleMouvementTVAModule>("ModifierEcritureCommand", ModifierEcritureCommandProperty_Execute);

        /// <summary>
        /// Traitement au d??clenchement de la commande de modification d'une ??criture comptable
        /// </summary>
        /// <param name="sender">L'interface utilisateur qui a d??clench?? la commande</param>
        /// <param name="e">Les donn??es envoy??es avec la commande</param>
        private static void ModifierEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleMouvementTVAModule> e)
        {
            // This uses the same guard as the view command, because the row's entry and movement
            // ids are required to open the edit screen.
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementTVAControle != null && e.EntityView.CurrentItem.ListeMouvementTVAControle.Count > 0 && e.EntityView.CurrentItem.ListeMouvementTVAControle.CurrentItem != null)
            {
                // modification d'une ??criture comptable
                SaisieEcrituresFormManager.ShowModification(e.EntityView.CurrentItem.DossierId, e.EntityView.CurrentItem.ListeMouvementTVAControle.CurrentItem.EcritureId, e.EntityView.CurrentItem.ListeMouvementTVAControle.CurrentItem.MouvementId, e.EntityView);
            }
        }

        #endregion

        #region Recalculer

        /// <summary>
        /// Commande de recalcul des donn??es dans l'module.
        /// </summary>
        public ViewCommand RecalculerCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(RecalculerCommandProperty);
            }
        }

        /// <summary>
        /// Propri??t?? commande de recalcul des donn??es dans l'module.
        /// </summary>
        public static readonly ViewCommandProperty<ControleMouvementTVAModule> RecalculerCommandProperty = new ViewCommandProperty<ControleMouvementTVAModule>("RecalculerCommand", RecalculerCommandProperty_Execute, new ExtendedKeyGesture(System.Windows.Input.Key.F5));

		/// <summary>
		/// F5 is bound to this command in its property definition.
		/// </summary>
		private static void RecalculerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleMouvementTVAModule> e)
		{
			e.EntityView.Recalculer(false);
		}

        #endregion

		#endregion
	}
}
