using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.GestionContexte;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Screen comparing the VAT balances of a return with the accounts, showing unpaid, unmatched
	/// and excluded totals. Each of those columns is hidden when its total is zero.
	/// </summary>
	public class ControleSoldeTVAModule : CalculDeclarationTVAModuleBase
	{
		#region Proprietes

		#region Publiques

		/// <summary>
		/// Montant du cumul non r??gl?? des lignes ont pour type la ligne entete
		/// </summary>
		public static readonly ViewValueProperty<ControleSoldeTVAModule, Nullable<decimal>> CumulMontantNonRegleProperty = new ViewValueProperty<ControleSoldeTVAModule, Nullable<decimal>>("CumulMontantNonRegle");
		public Nullable<decimal> CumulMontantNonRegle
		{
			get
			{
				return this.GetValue(CumulMontantNonRegleProperty);
			}
			set
			{
				this.SetValue(CumulMontantNonRegleProperty, value);
			}
		}

		/// <summary>
		/// Indique si on affiche la colonne non r??gl??.
		/// </summary>
		[DependOn("CumulMontantNonRegle")]
		public RightType ColonneNonRegleVisible
		{
			get
			{
			    // A null total is not equal to 0, so the column stays visible when no total has
			    // been computed. It is masked only when the total is exactly zero.
			    return this.CumulMontantNonRegle != 0 ? RightType.Update : RightType.Hidden;
			}
		}

		/// <summary>
		/// Montant du cumul non pointe??s des lignes ont pour type la ligne entete
		/// </summary>
		public static readonly ViewValueProperty<ControleSoldeTVAModule, Nullable<decimal>> CumulMontantNonPointeProperty = new ViewValueProperty<ControleSoldeTVAModule, Nullable<decimal>>("CumulMontantNonPointe");
		public Nullable<decimal> CumulMontantNonPointe
		{
			get
			{
				return this.GetValue(CumulMontantNonPointeProperty);
			}
			set
			{
				this.SetValue(CumulMontantNonPointeProperty, value);
			}
		}

		/// <summary>
		/// Indique si on affiche la colonne non pointe??.
		/// </summary>
		[DependOn("CumulMontantNonPointe")]
		public RightType ColonneNonPointeVisible
		{
			get
			{
                return this.CumulMontantNonPointe != 0 ? RightType.Update : RightType.Hidden;
			}
		}

		/// <summary>
		/// Montant du cumul hors taxe des lignes ont pour type la ligne entete
		/// </summary>
		public static readonly ViewValueProperty<ControleSoldeTVAModule, Nullable<decimal>> CumulMontantTvaExcluProperty = new ViewValueProperty<ControleSoldeTVAModule, Nullable<decimal>>("CumulMontantTvaExclu");
		public Nullable<decimal> CumulMontantTvaExclu
		{
			get
			{
				return this.GetValue(CumulMontantTvaExcluProperty);
			}
			set
			{
				this.SetValue(CumulMontantTvaExcluProperty, value);
			}
		}

        /// <summary>
        /// Indique si on affiche la colonne hors taxe.
        /// </summary>
        [DependOn("CumulMontantTvaExclu")]
        public RightType ColonneTvaExcluVisible
        {
            get
            {
                return this.CumulMontantTvaExclu != 0 ? RightType.Update : RightType.Hidden;
            }
        }

		/// <summary>
		/// Obtient l'instance de type <see cref="Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider"/>.
		/// </summary>
		protected ExerciceDataProvider ExerciceDataProvider
		{
			get
			{
				return this.InstanceFor(ExerciceDataProvider.Description);
			}
		}

		#endregion

		#endregion

		#region Contructeur

		/// <summary>
		/// Initialise une nouvelle instance de <see cref="ControleSoldeTVAModule"/>.
		/// </summary>
		public ControleSoldeTVAModule()
		{
			// The handler is attached to a static view instance and never detached, so the module
			// stays referenced by that static instance.
			DeclarationTVAControleSoldeView.DeclarationTVAControleSoldeViewInstance.Initialized += DeclarationTVAControleSoldeViewInstance_Initialized;
		}

		#endregion

		#region Evenements

		private void DeclarationTVAControleSoldeViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView> e)
		{
			// Re-initialisation caused only by a data provider change is skipped, which avoids
			// reloading the account on that path.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}

			// Each balance row's account is loaded from its CompteId in the current return's file
			// and financial year. The account is assigned only when the load succeeds and returns
			// a value.
			BusinessResult<Compte> resultat = this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(this.CurrentItem.DossierId, this.CurrentItem.ExerciceId, e.EntityView.CompteId);

			if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value != null)
			{
				e.EntityView.Compte = resultat.Value;
			}		
		}

		#endregion

		#region M??thodes

		#region Protected

		/// <summary>
		/// Left empty on purpose: no grouping is applied to the balance check list.
		/// </summary>
		protected override void InitialiserRegroupements(DeclarationTVAUIView entityView)
		{
		}

        /// <summary>
        /// Rattrape de la TVA: Niveau de contenu du chargement.
        /// </summary>
        protected override NiveauContenuDeclarationTVA NiveauContenuChargement
		{
			get
			{
                return NiveauContenuDeclarationTVA.Tout;
			}
		}

		/// <summary>
		/// Rattrape de la TVA: Recalculer et recharger sur mesg re??u
		/// </summary>
		protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e)
		{
		    this.Recalculer(false);
		}

		/// <summary>
		/// Rattrape de la TVA: Chargement des compl??ments de la d??claration de TVA s??lectionn??e
		/// </summary>
		/// <param name="declTvaUI">D??claration de TVA s??lectionn??e</param>
        protected override BusinessResult ChargerComplementDeclarationTVA(DeclarationTVAUI declTvaUI)
		{
			var result = new BusinessResult();

			// The service call uses the return's financial year together with the account number
			// length from the current file context.
			var resultat = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.CalculerDeclarationTVAControleSolde(declTvaUI.DossierId, declTvaUI.Id, declTvaUI.ExerciceId, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			result.Merge(resultat);

			if (result.IsSuccess && resultat.Value != null)
			{
				// The rows are appended, not replaced, so the list is expected to be empty before
				// each load.
				declTvaUI.ListeDeclarationTvaControleSolde.AddRange(resultat.Value);
				// The totals are updated only when the call succeeds, so after a failure they keep
				// the values from the previous load.
				this.CumulMontantNonRegle = RapprochementTVARules.CumulerMontantNonRegle(resultat.Value);
				this.CumulMontantNonPointe = RapprochementTVARules.CumulerMontantNonPointe(resultat.Value);
				this.CumulMontantTvaExclu = RapprochementTVARules.CumulMontantTvaExclu(resultat.Value);
			}

			return result;
		}

		/// <summary>
		/// Procede les initialisations de la fiche grand livre de la TVA.
		/// </summary>
		protected override BusinessResult<ContexteConsultationGL> InitialiserContexteConsultationGrandLivre()
		{
			// The ledger range runs from the start of the financial year that contains the return
			// date up to the return date. This requires DateDeclaration to have a value.
			BusinessResult<ContexteConsultationGL> returnResult = new BusinessResult<ContexteConsultationGL>();
			////on veut que la date de debut soit ??gale ??  la date de d??but de l'exercice
			BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExerciceParDate(this.CurrentItem.DossierId, this.CurrentItem.DateDeclaration.Value);
			returnResult.Merge(resultatExercice);

			// If no financial year is found for that date, the result carries no value and the
			// ledger context is left unset.
			if (returnResult.IsSuccess && resultatExercice.Value != null)
			{
				returnResult.Value = new ContexteConsultationGL
				                     	{
				                     		Compte = this.CurrentItem.ListeDeclarationTvaControleSolde.CurrentItem.Compte.CompteInfosBase.Compte,
				                     		DateDebutConsultation = resultatExercice.Value.DtDeb,
				                     		DateFinConsultation = this.CurrentItem.DateDeclaration
				                     	};
			}

			return returnResult;
		}

		/// <summary>
		/// Libelle de l'??criture de r??gularisation
		/// </summary>
		[DependOn("CurrentItem.EcriRegulId")]
		public string LibelleEcritureRegularisation
		{
			get
			{
				// With no current return, or no regularisation entry id, the label shows the "not
				// generated" text.
				if (this.CurrentItem != null)
				{
					if (this.CurrentItem.EcriRegulId.HasValue)
					{
						return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ControleSoldeTVAForm.EcritureGenere");
					}
				}
				return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ControleSoldeTVAForm.EcritureNonGenere");

			}
		}

		#endregion

		#endregion
	}
}
