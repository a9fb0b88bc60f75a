using System;
using System.Collections.Generic;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SuppressionEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SuppressionEmprunt
{
	public class SuppressionEmpruntVisuelView: EntityViewBase<SuppressionEmpruntVisuel>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView> SuppressionEmpruntVisuelViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static SuppressionEmpruntVisuelView()
		{
			SuppressionEmpruntVisuelViewInstance = new EntityInstanceProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView>();
			IdEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, Guid>("IdEmprunt");
			NumeroEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string>("NumeroEmprunt");
			LibelleEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string>("LibelleEmprunt");
			NumeroCompteEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string>("NumeroCompteEmprunt");
			LibelleCompteEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string>("LibelleCompteEmprunt");
			ExerciceEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string>("ExerciceEmprunt");
			DateRealisationEmpruntProperty = new EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, DateTime?>("DateRealisationEmprunt");
			IdEmpruntProperty.Changed += IdEmpruntProperty_Changed;
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdEmprunt
		{
			get { return GetValue<Guid>(IdEmpruntProperty); }
			set { SetValue<Guid>(IdEmpruntProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroEmprunt
		{
			get { return GetValue<string>(NumeroEmpruntProperty); }
			set { SetValue<string>(NumeroEmpruntProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleEmprunt
		{
			get { return GetValue<string>(LibelleEmpruntProperty); }
			set { SetValue<string>(LibelleEmpruntProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroCompteEmprunt
		{
			get { return GetValue<string>(NumeroCompteEmpruntProperty); }
			set { SetValue<string>(NumeroCompteEmpruntProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleCompteEmprunt
		{
			get { return GetValue<string>(LibelleCompteEmpruntProperty); }
			set { SetValue<string>(LibelleCompteEmpruntProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExerciceEmprunt
		{
			get { return GetValue<string>(ExerciceEmpruntProperty); }
			set { SetValue<string>(ExerciceEmpruntProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateRealisationEmprunt
		{
			get { return GetValue<DateTime?>(DateRealisationEmpruntProperty); }
			set { SetValue<DateTime?>(DateRealisationEmpruntProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, Guid> IdEmpruntProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string> NumeroEmpruntProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string> LibelleEmpruntProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string> NumeroCompteEmpruntProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string> LibelleCompteEmpruntProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, string> ExerciceEmpruntProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, DateTime?> DateRealisationEmpruntProperty;

		private static void IdEmpruntProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView, Guid> e)
		{
			BusinessResult businessResult = new BusinessResult();

			if (!e.CurrentValue.IsNullOrEmpty())
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = e.EntityView.Module.InstanceFor<EmpruntDataProvider>().KeyToEntity(e.CurrentValue);
				e.EntityView.InitialiserEmprunt(emprunt.Id, emprunt.ExerciceId, businessResult);
			}
			else
			{
				e.EntityView.Reset();
			}

			e.EntityView.ThrowBusinessResult(businessResult);
		}

		private void InitialiserEmprunt(Guid empruntId, Guid idExercice, BusinessResult businessResult)
		{
			BusinessResult businessResultOperation;
			Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = ServiceProviderHelper<IEmpruntService>.Instance.ChargerEmprunt(empruntId, EntreeComptaUIContext.DefaultContext.DossierId, idExercice, EnumCriteresEtendueEmprunt.DescriptionEmprunt | EnumCriteresEtendueEmprunt.CriteresCalculEcheancier, out businessResultOperation);
			businessResult.Merge(businessResultOperation);

			if (businessResult.IsSuccess)
			{
				if (emprunt == null) //l'entité a sans doute été supprimée en parallèle
				{
					Reset();
				}
				else
				{
					NumeroEmprunt = emprunt.Description.Numero;
					LibelleEmprunt = emprunt.Description.Libelle;
					DateRealisationEmprunt = emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation;

					//chargement de l'exercice
					BusinessResult<Exercice> businessResultLirePeriodeOperationnelle = Module.InstanceFor<ExerciceDataProvider>().ChargerExerciceExcept(EntreeComptaUIContext.DefaultContext.DossierId, emprunt.ExerciceId);
					businessResult.Merge(businessResultLirePeriodeOperationnelle);

					if (businessResult.IsSuccess)
					{
						ExerciceEmprunt = businessResultLirePeriodeOperationnelle.Value.CodeAlpha;
					}

					//chargement du compte
					InitialiserCompteEmprunt(emprunt, businessResult);
				}
			}

			EndEdit();
			Refresh();
		}

		private void InitialiserCompteEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, BusinessResult businessResult)
		{
			CompteEmprunt compteEmprunt = null;
			string compte = null;
			string libelleCompte = null;

			if (emprunt != null)
			{
				BusinessResult businessResultCompte;
				compteEmprunt = ServiceProviderHelper<ICompteEmpruntService>.Instance.ChargerCompteEmprunt(EnumCriteresEtendueCompteEmprunt.Description, emprunt.Description.CompteEmpruntId, EntreeComptaUIContext.DefaultContext.DossierId, out businessResultCompte);//On s'intérresse uniquement à la description pour l'instant
				businessResult.Merge(businessResultCompte);

				if (businessResult.IsSuccess)
				{
					List<CompteEmprunt> listeCompteEmprunt = new List<CompteEmprunt>();
					listeCompteEmprunt.Add(compteEmprunt);

					List<Guid> compteNonTrouve = new List<Guid>();

					//Récupération des libellés, non disponibles par la lecture
					BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt> businessResultCaracteristiqueCompteEmprunt = ServiceProviderHelper<IConsultationEmpruntService>.Instance.CompleteCaracteristiquesCompteRadicalPlusProche(EntreeComptaUIContext.DefaultContext.DossierId, Module.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>().IdEtalonEmpruntContrat.GetValueOrDefault(), Module.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>().DomaineEtalonEmpruntContrat, Module.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>().TypeDossier, listeCompteEmprunt, compteNonTrouve, (int)Module.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>().TailleNumeroCompte);
					businessResult.Merge(businessResultCaracteristiqueCompteEmprunt);

					if (businessResultCaracteristiqueCompteEmprunt.IsSuccessAndNotNull)
					{
						listeCompteEmprunt = businessResultCaracteristiqueCompteEmprunt.Value.ListeCompteEmprunt;
						compteEmprunt = listeCompteEmprunt[0];

						compte = compteEmprunt.CaracteristiqueCompteEmprunt.Compte;
						libelleCompte = compteEmprunt.CaracteristiqueCompteEmprunt.Libelle;
					}
				}
			}

			NumeroCompteEmprunt = compte;
			LibelleCompteEmprunt = libelleCompte;
		}

		private void Reset()
		{
			IdEmprunt = Guid.Empty;
			NumeroEmprunt = String.Empty;
			LibelleEmprunt = String.Empty;
			NumeroCompteEmprunt = String.Empty;
		}
	}
}
