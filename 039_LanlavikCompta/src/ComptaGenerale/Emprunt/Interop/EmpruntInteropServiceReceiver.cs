/*
 * Answers string commands sent from the native side of the interop bridge, each carrying
 * SOAP-serialized arguments, by opening loan and loan-account lookups, loan entry forms, or
 * computing data for loan reports. Every call first sets the result to an empty string and then
 * runs the one branch whose command name matches exactly; a branch overwrites the result with a
 * serialized entity or attaches a BusinessResult. The edition helpers read dossier settings
 * through a lazily created ObjectContext and bracket their service calls with
 * ManagerPreferenceEmprunt.AllouerFonctions and DesallouerFonctions. One field holds partially
 * released loans only while the entry flow shows its loan lookup, and the lookup's Initialize
 * handler reads it to filter that list.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	/// <summary>
	/// Receives calls from the native world through the CallFromNativeWorld override inherited from
	/// CONativeObjectBase and keeps per-instance state: an object context, a lookup helper for
	/// loans and a temporary list used while filtering that lookup.
	/// </summary>
	public class EmpruntInteropServiceReceiver : CONativeObjectBase
	{
		private Lanlavik.ComponentModel.ObjectContext _context;

		private LookupHelper _lookupHelperEmprunt;

		private List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> _empruntsPartiellementDebloques;

		/// <summary>
		/// Creates the ObjectContext on first use with a null argument and reuses it afterwards, so
		/// every InstanceFor call in this class resolves providers from the same context.
		/// </summary>
		private Lanlavik.ComponentModel.ObjectContext Context
		{
			get
			{
				if (this._context == null)
				{
					this._context = new Lanlavik.ComponentModel.ObjectContext(null);
				}
				return this._context;
			}
		}

		/// <summary>
		/// Built on first access as a single-selection loan lookup with an empty preselection list;
		/// the constructor reads it, so the instance exists before any command runs and the
		/// Initialize subscription is keyed to this exact helper object.
		/// </summary>
		private LookupHelper LookupHelperEmprunt
		{
			get
			{
				if (this._lookupHelperEmprunt == null)
				{
					this._lookupHelperEmprunt = LookupHelper.CreateHelper();
					this._lookupHelperEmprunt.KindId = "Emprunts.EmpruntLookupModal";
					this._lookupHelperEmprunt.SelectedKeys = new List<Guid>();
					this._lookupHelperEmprunt.IsMultiSelection = false;
				}
				return this._lookupHelperEmprunt;
			}
		}

		public EmpruntInteropServiceReceiver()
		{
			// Registers the Initialize handler for the lookup events tied to LookupHelperEmprunt
			// only; other lookup helpers created per command below are not filtered by it.
			UILookupModuleBase<Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups.EmpruntLookupModule, Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.EmpruntPourListeVisuel, Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.EmpruntPourListeVisuel>, Guid, Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.ListeEmpruntParams, Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.ListeEmpruntParams>>.LookupEvents[this.LookupHelperEmprunt].Initialize += new EventHandler<InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.ListeEmpruntParams>>(EmpruntInteropServiceReceiver_Initialize);
		}

		/// <summary>
		/// Runs when the loan lookup module initializes; if the temporary list holds loans, it
		/// becomes the lookup's Emprunts parameter, otherwise the parameters are left as the module
		/// built them.
		/// </summary>
		private void EmpruntInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.ListeEmpruntParams> e)
		{
			if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>(this._empruntsPartiellementDebloques))
			{
				e.Params.Emprunts = this._empruntsPartiellementDebloques;
			}
		}

		/// <summary>
		/// Dispatches on e.Command with ordinal, case-sensitive comparison. The first three
		/// commands form an if/else-if chain and the rest are separate ifs, but since each compares
		/// against a different literal at most one branch runs per call.
		/// </summary>
		protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
		{
			// Default answer when a branch ends early or its lookup is cancelled: the native side
			// receives an empty string rather than a serialized entity.
			e.Result = string.Empty;
			if (string.Equals(e.Command, "OuvrirListeEmprunt", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EngagementsInteropEntity entity;
				// The argument carries the currently selected loan; its Id preselects the lookup
				// and also decides whether a new choice was made.
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EngagementsInteropEntity>(e.Arguments, out entity);
				LookupHelper lookupHelper = LookupHelper.CreateHelper();
				lookupHelper.KindId = "Emprunts.EmpruntLookupModal";
				lookupHelper.IsMultiSelection = false;
				// An empty Guid means nothing is selected yet, so the lookup opens with no
				// preselection and SelectedKeys is left as the helper created it.
				if (!entity.Id.IsEqual(Guid.Empty))
				{
					lookupHelper.SelectedKeys = new List<Guid>();
					lookupHelper.SelectedKeys.Add(entity.Id);
				}
				EmpruntDataProvider dataProvider = lookupHelper.InstanceFor<EmpruntDataProvider>(EmpruntDataProvider.Description);
				// The provider's cache is cleared before showing the list so the lookup and the
				// later KeyToEntity call read loans fresh from storage.
				dataProvider.ClearCache();
				IList list = lookupHelper.Show();
				// Cancelling, or picking the loan that was already selected, returns with the
				// empty-string result, so the native side keeps its current values.
				if (list.Count == 0 || (Guid)list[0] == entity.Id)
				{
					return;
				}
				BusinessResult result;
				// The provider is queried with default list parameters before resolving the key;
				// when this reports violations, the result is set to null and the BusinessResult
				// goes back to the caller.
				dataProvider.GetEntities(new Lanlavik.Compta.ComptaGenerale.Emprunt.Liste.ListeEmpruntParams(), out result);
				if (result.HasViolations())
				{
					e.Result = null;
					e.BusinessResult = result;
					return;
				}
				// Only Id, Numero and Libelle are updated on the deserialized entity; any other
				// fields it carried are sent back as received.
				Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = dataProvider.KeyToEntity((Guid)list[0]);
				entity.Id = (Guid)list[0];
				entity.Numero = emprunt.Description.Numero;
				entity.Libelle = emprunt.Description.Libelle;
				e.Result = SoapFormater.Serialize(entity);
			}
			else if (string.Equals(e.Command, "ObtenirDescriptionEmprunt", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EngagementsInteropEntity entity;
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EngagementsInteropEntity>(e.Arguments, out entity);
				BusinessResult result;
				// Loads the loan by Id for the current dossier with the SaisieEmprunts criteria
				// set; the BusinessResult of this load is not returned to the native side.
				Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = ServiceProviderHelper<IEmpruntService>.Instance.ChargerEmprunt(entity.Id, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, default(Guid?), Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt.SaisieEmprunts, out result);
				// When no loan is found the result stays an empty string; when found, a fresh
				// entity with only Numero and Libelle is serialized, so its Id is left at the
				// type's default.
				if (emprunt != null)
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EngagementsInteropEntity engagementsInteropEntity = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EngagementsInteropEntity();
					engagementsInteropEntity.Numero = emprunt.Description.Numero;
					engagementsInteropEntity.Libelle = emprunt.Description.Libelle;
					e.Result = SoapFormater.Serialize(engagementsInteropEntity);
				}
			}
			else if (string.Equals(e.Command, "ObtenirLibelleEnumeresEmprunt", StringComparison.Ordinal))
			{
				// Builds, for each loan enumeration, a list of localized labels read with
				// EnumHelper.GetResourceString; items hold only the label, so a label's position
				// in its list is the only link back to its value.
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresInteropEntity enumeresInteropEntity = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresInteropEntity();
				enumeresInteropEntity.BaseCalcul = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				// Enum.GetValues returns values sorted by their underlying numeric values, so that
				// is the order the labels are sent in; reordering enum members without changing
				// their values does not change the output.
				foreach (EnumBaseCalculEmprunt value in Enum.GetValues(typeof(EnumBaseCalculEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<EnumBaseCalculEmprunt>(value)
					};
					enumeresInteropEntity.BaseCalcul.Add(item);
				}
				enumeresInteropEntity.Categorie = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt value2 in Enum.GetValues(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item2 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt>(value2)
					};
					enumeresInteropEntity.Categorie.Add(item2);
				}
				enumeresInteropEntity.ModeAmortissement = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (EnumModeAmortissementEmprunt value3 in Enum.GetValues(typeof(EnumModeAmortissementEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item3 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<EnumModeAmortissementEmprunt>(value3)
					};
					enumeresInteropEntity.ModeAmortissement.Add(item3);
				}
				enumeresInteropEntity.ModeRemboursement = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.EnumModeRemboursementEmprunt value4 in Enum.GetValues(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumModeRemboursementEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item4 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumModeRemboursementEmprunt>(value4)
					};
					enumeresInteropEntity.ModeRemboursement.Add(item4);
				}
				enumeresInteropEntity.Periodicite = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (EnumPeriodiciteEmprunt value5 in Enum.GetValues(typeof(EnumPeriodiciteEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item5 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<EnumPeriodiciteEmprunt>(value5)
					};
					enumeresInteropEntity.Periodicite.Add(item5);
				}
				enumeresInteropEntity.StatutEcheance = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStatutEcheanceEmprunt value6 in Enum.GetValues(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStatutEcheanceEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item6 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStatutEcheanceEmprunt>(value6)
					};
					enumeresInteropEntity.StatutEcheance.Add(item6);
				}
				enumeresInteropEntity.TypeDiffere = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (EnumTypeDiffereEmprunt value7 in Enum.GetValues(typeof(EnumTypeDiffereEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item7 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<EnumTypeDiffereEmprunt>(value7)
					};
					enumeresInteropEntity.TypeDiffere.Add(item7);
				}
				enumeresInteropEntity.TypePaiement = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (EnumTypePaiementEmprunt value8 in Enum.GetValues(typeof(EnumTypePaiementEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item8 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<EnumTypePaiementEmprunt>(value8)
					};
					enumeresInteropEntity.TypePaiement.Add(item8);
				}
				enumeresInteropEntity.TypeTaux = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.EnumTypeTauxEmprunt value9 in Enum.GetValues(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumTypeTauxEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item9 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumTypeTauxEmprunt>(value9)
					};
					enumeresInteropEntity.TypeTaux.Add(item9);
				}
				enumeresInteropEntity.TypeCharge = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity>();
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.EnumTypeChargeEmprunt value10 in Enum.GetValues(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumTypeChargeEmprunt)))
				{
					Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity item10 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.EnumeresItemInteropEntity
					{
						Libelle = Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumTypeChargeEmprunt>(value10)
					};
					enumeresInteropEntity.TypeCharge.Add(item10);
				}
				// All ten lists are filled before a single serialization, so the native side
				// receives every enumeration's labels in one call.
				e.Result = SoapFormater.Serialize(enumeresInteropEntity);
			}
			// Single-account lookup: opens the loan-account list, preselecting the current account
			// when its Id is not empty, and answers only when a different account is picked and
			// resolves.
			if (string.Equals(e.Command, "OuvrirListeCptEmprunt", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity entity;
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity>(e.Arguments, out entity);
				LookupHelper lookupHelper2 = LookupHelper.CreateHelper();
				lookupHelper2.KindId = "Emprunts.CompteEmpruntLookupModal";
				lookupHelper2.IsMultiSelection = false;
				if (!entity.Id.IsEqual(Guid.Empty))
				{
					lookupHelper2.SelectedKeys = new List<Guid>();
					lookupHelper2.SelectedKeys.Add(entity.Id);
				}
				// The cast with "as" yields null when Show returns something other than a
				// List<Guid>; that case is handled like a cancellation and leaves the empty-string
				// result.
				List<Guid> list2 = lookupHelper2.Show() as List<Guid>;
				// Picking the account that was already selected is treated like cancelling, so
				// nothing is sent back.
				if (list2 != null && list2.Count != 0 && !list2[0].IsEqual(entity.Id))
				{
					BusinessResult result2;
					// KeyToEntity reports through result2, which is not passed on; a key that does
					// not resolve only leaves the result empty.
					Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt compteEmprunt = lookupHelper2.InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description).KeyToEntity(list2[0], out result2);
					if (compteEmprunt != null)
					{
						entity.Id = list2[0];
						entity.Cpt = compteEmprunt.CaracteristiqueCompteEmprunt.Compte;
						e.Result = SoapFormater.Serialize(entity);
					}
				}
			}
			if (string.Equals(e.Command, "OuvrirListeMultiCptEmprunt", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity entity2;
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity>(e.Arguments, out entity2);
				LookupHelper lookupHelper3 = LookupHelper.CreateHelper();
				lookupHelper3.KindId = "Emprunts.CompteEmpruntLookupModal";
				// Multi-account lookup: every account Id already in the argument is preselected,
				// so the user edits the existing selection rather than starting over.
				lookupHelper3.IsMultiSelection = true;
				lookupHelper3.SelectedKeys = new List<Guid>();
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity cpt in entity2.Comptes)
				{
					lookupHelper3.SelectedKeys.Add(cpt.Id);
				}
				List<Guid> list3 = lookupHelper3.Show() as List<Guid>;
				// A null list means the lookup returned no List<Guid>; the caller then gets the
				// empty-string result and its selection is left unchanged.
				if (list3 == null)
				{
					return;
				}
				// The incoming list is emptied and rebuilt from the lookup's keys, so accounts the
				// user unticked disappear from the answer.
				entity2.Comptes.Clear();
				foreach (Guid item11 in list3)
				{
					BusinessResult result3;
					// Each selected key is resolved individually; keys that do not resolve are
					// dropped, and the entries added carry only the Id, not the account number or
					// label.
					Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt compte = lookupHelper3.InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description).KeyToEntity(item11, out result3);
					if (compte != null)
					{
						Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity item12 = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity
						{
							Id = item11
						};
						entity2.Comptes.Add(item12);
					}
				}
				e.Result = SoapFormater.Serialize(entity2);
			}
			if (string.Equals(e.Command, "ObtenirListeCptEmprunt", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity entity3;
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity>(e.Arguments, out entity3);
				BusinessResult result5;
				// Delegates to ObtenirListeCompteEmpruntPourEdition; a null result leaves the
				// empty string in place.
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity comptesInteropEntity = ObtenirListeCompteEmpruntPourEdition(entity3, out result5);
				if (comptesInteropEntity != null)
				{
					e.Result = SoapFormater.Serialize(comptesInteropEntity);
				}
				// The BusinessResult is attached in every case so the native side can show
				// warnings or errors even when no data was produced.
				e.BusinessResult = result5;
			}
			if (string.Equals(e.Command, "OuvrirSaisieEmprunt", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop entity4;
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop>(e.Arguments, out entity4);
				BusinessResult result6;
				// Same entry flow as the command below, but with confirmation set to true, so a
				// creation is asked for before the entry form opens.
				Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop ecritureInterop = OuvrirSaisieEmprunt(entity4, true, out result6);
				if (ecritureInterop != null)
				{
					e.Result = SoapFormater.Serialize(ecritureInterop);
				}
				e.BusinessResult = result6;
			}
			if (string.Equals(e.Command, "OuvrirSaisieEmpruntSansConfirmation", StringComparison.Ordinal))
			{
				Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop entity5;
				SoapFormater.DeserializeString<Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop>(e.Arguments, out entity5);
				BusinessResult result7;
				// Without confirmation the creation dialog is skipped; the modification and
				// partial-release prompts in OuvrirSaisieEmprunt are still shown.
				Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop ecritureInterop2 = OuvrirSaisieEmprunt(entity5, false, out result7);
				if (ecritureInterop2 != null)
				{
					e.Result = SoapFormater.Serialize(ecritureInterop2);
				}
				e.BusinessResult = result7;
			}
			if (string.Equals(e.Command, "ObtenirDonneesCalculeesPourEditionEmprunt", StringComparison.Ordinal))
			{
				InfosEditionInteropCollectionContainerEmprunt entity6;
				SoapFormater.DeserializeString<InfosEditionInteropCollectionContainerEmprunt>(e.Arguments, out entity6);
				BusinessResult result8;
				EditionInteropCollectionContainerEmprunt value11 = ObtenirDonneesCalculeesPourEdition(entity6, out result8);
				// The container is serialized even when the BusinessResult holds violations, so
				// the native side must check the attached result before using the data.
				e.Result = SoapFormater.Serialize(value11);
				e.BusinessResult = result8;
			}
			if (string.Equals(e.Command, "ObtenirDonneesSimulationPourEditionEmprunt", StringComparison.Ordinal))
			{
				InfosEditionInteropCollectionContainerEmprunt entity7;
				SoapFormater.DeserializeString<InfosEditionInteropCollectionContainerEmprunt>(e.Arguments, out entity7);
				BusinessResult result9;
				EditionInteropCollectionContainerSimulationEmprunt value12 = ObtenirDonneesSimulationPourEdition(entity7, out result9);
				e.Result = SoapFormater.Serialize(value12);
				e.BusinessResult = result9;
			}
			if (string.Equals(e.Command, "ObtenirDonneesControlesEcartsPourEditionEmprunt", StringComparison.Ordinal))
			{
				InfosEditionInteropCollectionContainerEmprunt entity8;
				SoapFormater.DeserializeString<InfosEditionInteropCollectionContainerEmprunt>(e.Arguments, out entity8);
				// This command returns no BusinessResult; a null container from a failed
				// fiscal-year lookup is still serialized.
				EditionEmpruntControlesEcartsInterop value13 = ObtenirDonneesCloturePourEditionEmprunt(entity8);
				e.Result = SoapFormater.Serialize(value13);
			}
		}

		/// <summary>
		/// Builds the closing-gap report: per charge account, module charges against ledger
		/// charges, and per radical, module capital movements against ledger ones. Returns null
		/// only when the fiscal year containing DateFinExercice cannot be loaded; otherwise the
		/// container is returned, with empty item lists when preferences or the computation fail.
		/// </summary>
		private EditionEmpruntControlesEcartsInterop ObtenirDonneesCloturePourEditionEmprunt(InfosEditionInteropCollectionContainerEmprunt criteres)
		{
			EditionEmpruntControlesEcartsInterop editionEmpruntControlesEcartsInterop = new EditionEmpruntControlesEcartsInterop();
			editionEmpruntControlesEcartsInterop.DonneesEcartCloture = new EditionEmpruntClotureInteropCollectionContainer();
			editionEmpruntControlesEcartsInterop.DonneesEcartCloture.Items = new List<EditionEmpruntClotureInterop>();
			editionEmpruntControlesEcartsInterop.DonneesEcartSynthese = new EditionEmpruntSyntheseInteropCollectionContainer();
			editionEmpruntControlesEcartsInterop.DonneesEcartSynthese.Items = new List<EditionEmpruntSyntheseInterop>();
			FiltreExercice filtreEntite = new FiltreExercice
			{
				DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId
			};
			// The fiscal year is located by the requested end date; its Id and its own start and
			// end dates drive the service call and the report parameters, not the requested dates
			// alone.
			BusinessResult<Exercice> businessResult = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreEntite, criteres.DateFinExercice);
			// A failed result and a successful one with no fiscal year are both answered with
			// null.
			if (!BusinessResultHelperCompta.IsSuccess(businessResult) || businessResult.Value == null)
			{
				return null;
			}
			FiltresConsultationEmprunt filtres = new FiltresConsultationEmprunt
			{
				DateDebut = criteres.DateDebutExercice,
				DateFin = criteres.DateFinExercice,
				Simulation = criteres.Simulation,
				DateFinExerciceReference = businessResult.Value.DtFin
			};
			// Each flag adds one category; when none is set the Categories list stays as the
			// filter object created it.
			if (criteres.CategorieEntreprise)
			{
				filtres.Categories.Add(EnumCategorieEmprunt.Entreprise);
			}
			if (criteres.CategorieAssocie)
			{
				filtres.Categories.Add(EnumCategorieEmprunt.Associe);
			}
			if (criteres.CategoriePersonnel)
			{
				filtres.Categories.Add(EnumCategorieEmprunt.Personnel);
			}
			EnumStadeRemboursementEmprunt stadeRemboursement;
			// Maps the integer stage sent by the native side: 0 gives Differe, 1 gives Amorti, and
			// 2 or any other value gives Encours, so an unexpected code quietly means Encours.
			switch (criteres.StadeRemboursement)
			{
			case 0:
				stadeRemboursement = EnumStadeRemboursementEmprunt.Differe;
				break;
			case 1:
				stadeRemboursement = EnumStadeRemboursementEmprunt.Amorti;
				break;
			case 2:
				stadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
				break;
			default:
				stadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
				break;
			}
			filtres.StadeRemboursement = stadeRemboursement;
			filtres.CompteDebut = criteres.CompteDebut;
			filtres.CompteFin = criteres.CompteFin;
			// AllouerFonctions is paired with DesallouerFonctions in the finally block, so the
			// preference functions are released even when a service call throws.
			ManagerPreferenceEmprunt.AllouerFonctions();
			try
			{
				BusinessResult resultat = new BusinessResult();
				// The preference synthesis for the current dossier is loaded first; its Value is
				// passed to the closing computation, so the computation is skipped unless this
				// load succeeds.
				BusinessResult<CO_PrefEmprunt> businessResult2 = ServiceProviderHelper<IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
				resultat.Merge(businessResult2);
				if (resultat.IsSuccess)
				{
					List<InfoChargeClotureEmprunt> listeCharges;
					List<RadicalConsultationEmprunt> listeRadicaux;
					// One service call fills both output lists: listeRadicaux for the capital
					// synthesis and listeCharges for the charge lines, computed for the loaded
					// fiscal year, the current dossier's settings, the analytic label right and
					// the filters built above.
					resultat.Merge(ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirDonneeCloturePourEdition(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, businessResult.Value.Id, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, businessResult2.Value, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation, ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette), filtres, out listeRadicaux, out listeCharges));
					if (BusinessResultHelperCompta.IsSuccess(resultat))
					{
						// listeCharges may come back null, in which case the closing section stays
						// empty while the radical synthesis is still built.
						if (listeCharges != null)
						{
							foreach (InfoChargeClotureEmprunt infoChargeClotureEmprunt in listeCharges)
							{
								// Charges are grouped by account number with an ordinal,
								// case-sensitive match, so two charge records on the same account
								// produce one report line.
								EditionEmpruntClotureInterop ligneCloture = editionEmpruntControlesEcartsInterop.DonneesEcartCloture.Items.Find((EditionEmpruntClotureInterop e) => string.Equals(e.Compte, infoChargeClotureEmprunt.CompteChge));
								if (ligneCloture == null)
								{
									// The first record for an account creates the line; TypeCharge
									// is taken from that first record only, even if later records
									// on the same account have another type.
									ligneCloture = new EditionEmpruntClotureInterop
									{
										Compte = infoChargeClotureEmprunt.CompteChge,
										ChargeDebut = infoChargeClotureEmprunt.MontantChgeDebut.GetValueOrDefault(),
										ChargePeriode = infoChargeClotureEmprunt.MontantChgePayee.GetValueOrDefault(),
										ChargeRetard = infoChargeClotureEmprunt.MontantChgeReportee.GetValueOrDefault(),
										CCA = infoChargeClotureEmprunt.MontantChgeCA.GetValueOrDefault(),
										CAP = infoChargeClotureEmprunt.MontantChgeAP.GetValueOrDefault(),
										ChargeNette = infoChargeClotureEmprunt.MontantChgeNette.GetValueOrDefault(),
										ChargeComptabilite = infoChargeClotureEmprunt.MontantChgeComptable.GetValueOrDefault(),
										Ecart = infoChargeClotureEmprunt.MontantEcart.GetValueOrDefault(),
										TypeCharge = (int)infoChargeClotureEmprunt.TypeCharge
									};
									CompteEmpruntDataProvider compteEmpruntDataProvider = new CompteEmpruntDataProvider();
									// The account label is read from the dossier's default fiscal
									// year by account number; a new CompteEmpruntDataProvider is
									// created for each new account line.
									BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> businessResultCompte = compteEmpruntDataProvider.CompteDataProvider.ChargerCompteParNumero(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, infoChargeClotureEmprunt.CompteChge);
									if (businessResultCompte.IsSuccess && businessResultCompte.Value != null && businessResultCompte.Value.CompteInfosExercice.Libelle != null)
									{
										ligneCloture.Libelle = businessResultCompte.Value.CompteInfosExercice.Libelle;
									}
									else
									{
										// When the account cannot be loaded or has no label, the
										// line gets an empty label rather than null.
										ligneCloture.Libelle = string.Empty;
									}
									editionEmpruntControlesEcartsInterop.DonneesEcartCloture.Items.Add(ligneCloture);
								}
								else
								{
									// Later records on an existing account add their amounts, with
									// missing values counted as zero: for example, paid charges of
									// 100 and 50 on account X give a ChargePeriode of 150 on a
									// single line.
									ligneCloture.ChargeDebut += infoChargeClotureEmprunt.MontantChgeDebut.GetValueOrDefault();
									ligneCloture.ChargePeriode += infoChargeClotureEmprunt.MontantChgePayee.GetValueOrDefault();
									ligneCloture.ChargeRetard += infoChargeClotureEmprunt.MontantChgeReportee.GetValueOrDefault();
									ligneCloture.CCA += infoChargeClotureEmprunt.MontantChgeCA.GetValueOrDefault();
									ligneCloture.CAP += infoChargeClotureEmprunt.MontantChgeAP.GetValueOrDefault();
									ligneCloture.ChargeNette += infoChargeClotureEmprunt.MontantChgeNette.GetValueOrDefault();
									ligneCloture.ChargeComptabilite += infoChargeClotureEmprunt.MontantChgeComptable.GetValueOrDefault();
									ligneCloture.Ecart += infoChargeClotureEmprunt.MontantEcart.GetValueOrDefault();
								}
							}
						}
						// Each radical produces exactly one synthesis line, with no grouping.
						foreach (RadicalConsultationEmprunt radical in listeRadicaux)
						{
							EditionEmpruntSyntheseInterop ligneSynthese = new EditionEmpruntSyntheseInterop();
							ligneSynthese.Radical = radical.Code;
							ligneSynthese.Libelle = radical.Libelle;
							ligneSynthese.CapitalDebutModule = radical.ValeursModuleEmprunt.MontantCapitalDebut;
							ligneSynthese.EmpruntNouveauMontantModule = radical.ValeursModuleEmprunt.MontantNouveauxFinancements;
							ligneSynthese.CapitalRembourseMontantModule = radical.ValeursModuleEmprunt.MontantRemboursements;
							ligneSynthese.CapitalFinMontantModule = radical.ValeursModuleEmprunt.MontantCapitalFin;
							ligneSynthese.CapitalDebutComptabilite = radical.ValeursModuleComptabiliteGenerale.MontantCapitalDebut;
							ligneSynthese.EmpruntNouveauMontantComptabilite = radical.ValeursModuleComptabiliteGenerale.MontantNouveauxFinancements;
							ligneSynthese.CapitalRembourseMontantComptabilite = radical.ValeursModuleComptabiliteGenerale.MontantRemboursements;
							ligneSynthese.CapitalFinMontantComptabilite = radical.ValeursModuleComptabiliteGenerale.MontantCapitalFin;
							// Each gap is ledger minus module: a module closing capital of 1000
							// against a ledger closing capital of 950 gives a CapitalFinEcart of
							// -50.
							ligneSynthese.CapitalDebutEcart = ligneSynthese.CapitalDebutComptabilite - ligneSynthese.CapitalDebutModule;
							ligneSynthese.EmpruntNouveauEcart = ligneSynthese.EmpruntNouveauMontantComptabilite - ligneSynthese.EmpruntNouveauMontantModule;
							ligneSynthese.CapitalRembourseEcart = ligneSynthese.CapitalRembourseMontantComptabilite - ligneSynthese.CapitalRembourseMontantModule;
							ligneSynthese.CapitalFinEcart = ligneSynthese.CapitalFinMontantComptabilite - ligneSynthese.CapitalFinMontantModule;
							editionEmpruntControlesEcartsInterop.DonneesEcartSynthese.Items.Add(ligneSynthese);
						}
						// The cumul parameters span the loaded fiscal year's own start and end
						// dates and disable GestionCumulCreditANouveau.
						editionEmpruntControlesEcartsInterop.Parametrage = new ParamCumulMouvement
						{
							DateDebut = businessResult.Value.DtDeb,
							DateFin = businessResult.Value.DtFin,
							GestionCumulCreditANouveau = false,
							TypeJournauxExclus = new ListeTypeJournauxExclus(),
							IntervallesComptesExclus = new ListeIntervallesComptesExclus(),
							IntervallesComptes = new ListeIntervallesComptes()
						};
						editionEmpruntControlesEcartsInterop.Parametrage.IntervallesComptesExclus.Items = new List<int>();
						// The excluded interval list receives a single fixed value; the
						// journal-type exclusion list is created empty.
						editionEmpruntControlesEcartsInterop.Parametrage.IntervallesComptesExclus.Items.Add(121);
						editionEmpruntControlesEcartsInterop.Parametrage.TypeJournauxExclus.Items = new List<string>();
						editionEmpruntControlesEcartsInterop.Parametrage.IntervallesComptes.Items = new List<IntervalleComptes>();
						// One account interval with empty start and end bounds is sent as the only
						// interval.
						editionEmpruntControlesEcartsInterop.Parametrage.IntervallesComptes.Items.Add(new IntervalleComptes
						{
							CompteDebut = "",
							CompteFin = ""
						});
						// Read while the preference functions are still allocated, before the
						// finally block releases them.
						editionEmpruntControlesEcartsInterop.ListeRadicauxExclus = ManagerPreferenceEmprunt.Instance.EntitePreference.ListeRadicalNonControle;
					}
				}
			}
			finally
			{
				ManagerPreferenceEmprunt.DesallouerFonctions();
			}
			// Reached after preference or computation failures too, then carrying empty lists and
			// no Parametrage.
			return editionEmpruntControlesEcartsInterop;
		}

		/// <summary>
		/// Decides between modifying an existing loan and creating a new one from a native
		/// accounting entry. Returns an entry holding the saved loan's label, number and amount
		/// only when a new loan is created and saved; a modification, a cancellation or an error
		/// returns null, and service violations are merged into br.
		/// </summary>
		private Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop OuvrirSaisieEmprunt(Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop ecriture, bool confirmation, out BusinessResult br)
		{
			// Cleared at the start so the lookup's Initialize handler does not filter with loans
			// left from an earlier call.
			this._empruntsPartiellementDebloques = null;
			br = new BusinessResult();
			Guid empruntId = Guid.Empty;
			bool modifCreation = false;
			// modifCreation is still false here, so the last argument is true; the fiscal-year Id
			// is chosen from the dossier's fiscal years using the entry's piece date as both
			// dates.
			Guid id = CalculAnalytiqueRules.DeterminerExerciceIdEmpruntsContrats(this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId).Value, ecriture.DatePiece, ecriture.DatePiece, !modifCreation);
			// A first line with a number means the entry refers to a specific loan; an entry with
			// no lines, or a first line without a number, goes to the partial-release search
			// instead.
			if (ecriture.Items.Count > 0 && !string.IsNullOrEmpty(ecriture.Items[0].Numero))
			{
				BusinessResult result;
				Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = ServiceProviderHelper<IEmpruntService>.Instance.ChargerEmpruntParNumero(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, id, ecriture.Items[0].Numero, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt.CriteresDeBase, out result);
				// Violations from the load are merged into br and stop the flow before any dialog
				// is shown.
				if (result.HasViolations())
				{
					br.Merge(result);
					return null;
				}
				if (emprunt != null)
				{
					// When the numbered loan exists, the user must accept opening it for
					// modification; refusing ends the flow with null.
					if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntForm.ModificationEmprunt")) != MessageBoxResult.OK)
					{
						return null;
					}
					modifCreation = true;
					empruntId = emprunt.Id;
				}
			}
			else
			{
				BusinessResult result2;
				// Loads the dossier's loans with their capital releases so partially released
				// loans can be offered before a new loan is created.
				List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> list = ServiceProviderHelper<IEmpruntService>.Instance.ChargerListeEmpruntAvecDeblocage(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt.SaisieEmpruntEdition, out result2);
				if (result2.HasViolations())
				{
					br.Merge(result2);
					return null;
				}
				// The list is filled only within this try block and cleared in the finally, so the
				// Initialize handler sees it only while the lookup below is open.
				this._empruntsPartiellementDebloques = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>();
				try
				{
					foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt item in list)
					{
						// Sums the accounting amounts of each loan's capital releases, counting
						// missing amounts as zero.
						decimal d = default(decimal);
						foreach (DeblocageCapitalEmprunt deblocagesCapital in item.CriteresCalculEcheancier.DeblocagesCapital)
						{
							d += deblocagesCapital.DeblocageCapitalComptable.Montant.GetValueOrDefault();
						}
						// A loan is partially released when that sum is below the borrowed amount:
						// for example, releases of 4000 and 3000 on a 10000 loan total 7000, so
						// the loan is kept.
						if (d < item.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte)
						{
							this._empruntsPartiellementDebloques.Add(item);
						}
					}
					// The lookup is offered only when at least one loan qualifies and the user
					// confirms; otherwise the flow continues to creation.
					if (this._empruntsPartiellementDebloques != null && this._empruntsPartiellementDebloques.Count > 0 && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntForm.Deblocage")) == MessageBoxResult.OK)
					{
						// This shared lookup helper triggers the Initialize handler, which
						// restricts the list to the loans collected above.
						IList list2 = this.LookupHelperEmprunt.Show();
						// Cancelling the lookup ends the whole flow with null; the finally block
						// still clears the list.
						if (list2.Count == 0)
						{
							return null;
						}
						modifCreation = true;
						empruntId = (Guid)list2[0];
					}
				}
				finally
				{
					// Clearing here also runs on the early return above, so a later use of the
					// lookup is not filtered by this call.
					this._empruntsPartiellementDebloques = null;
				}
			}
			if (modifCreation)
			{
				// The modification form opens with the loan and the fiscal-year Id computed above,
				// and the method returns null, so the native side gets no entry back.
				UIFormProxy<Lanlavik.Compta.ComptaGenerale.Emprunt.ModificationEmpruntFormProxy>.Instance.ShowPourUnEmpruntAvecExercice(empruntId, null, id);
				return null;
			}
			MessageBoxResult messageBoxResult = MessageBoxResult.OK;
			// Without confirmation the result stays OK and the entry form opens directly.
			if (confirmation)
			{
				messageBoxResult = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntForm.CreationEmprunt"));
			}
			if (messageBoxResult == MessageBoxResult.OK)
			{
				// Prefills from the first line. An entry with no lines opens the form with an
				// empty line in its place.
				Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.MouvementInterop premiereLigne = ecriture.Items.Count > 0 ? ecriture.Items[0] : new Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.MouvementInterop();
				Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.ParametresSaisieEmprunt parametresSaisieEmprunt = new Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.ParametresSaisieEmprunt
				{
					Libelle = premiereLigne.Libelle,
					Numero = premiereLigne.Numero,
					OrganismePreteur = string.Empty,
					Compte = premiereLigne.Compte,
					DateRealisation = ecriture.DatePiece,
					MontantEmprunte = premiereLigne.Montant,
					SimulationEstCochee = ecriture.Situation,
					SimulationEstModifiable = ecriture.Situation
				};
				// ShowModal blocks until the form closes; the form writes back into the same
				// parameters object, including SuccesEnregistrement and the possibly edited
				// values.
				UIFormProxy<SaisieEmpruntFormProxy>.Instance.ShowModal(parametresSaisieEmprunt);
				// Only a successful save produces an entry; closing the form without saving falls
				// through to null.
				if (parametresSaisieEmprunt.SuccesEnregistrement)
				{
					// The returned entry has exactly one line built from the values as saved in
					// the form, not from the incoming entry.
					Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop ecritureInterop2 = new Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.EcritureInterop();
					ecritureInterop2.Items = new List<Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.MouvementInterop>();
					ecritureInterop2.Items.Add(new Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture.MouvementInterop());
					ecritureInterop2.Items[0].Libelle = parametresSaisieEmprunt.Libelle;
					ecritureInterop2.Items[0].Numero = parametresSaisieEmprunt.Numero;
					// A missing borrowed amount is sent back as zero.
					ecritureInterop2.Items[0].Montant = parametresSaisieEmprunt.MontantEmprunte.GetValueOrDefault();
					return ecritureInterop2;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the account list for a report from the dossier's loan accounts, filtered either
		/// by an account-number range or by explicit Ids, then completes each account with its
		/// closest radical and sorts it. Returns null on a failed load, a null list or a failed
		/// completion.
		/// </summary>
		private Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity ObtenirListeCompteEmpruntPourEdition(Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity entity, out BusinessResult br)
		{
			br = new BusinessResult();
			List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> list = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>();
			BusinessResult result;
			List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> list2 = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Emprunt.ICompteEmpruntService>.Instance.ChargerListeCompteEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueCompteEmprunt.CriteresPartiels, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, out result);
			// Any error in the load returns null immediately; warnings alone are merged into br
			// and processing continues.
			if (result.AllErrors().Count != 0)
			{
				return null;
			}
			br.Merge(result);
			if (list2 == null)
			{
				return null;
			}
			List<Guid> list3;
			BusinessResult<ConteneurCaracteristiqueCompteEmprunt> businessResult;
			// ModeSelection 0 is the range mode; any other value selects by Id.
			if (entity.ModeSelection == 0)
			{
				// Range mode reads the first two entries of Comptes as the lower and upper bounds.
				string value = entity.Comptes[0].Cpt;
				string value2 = entity.Comptes[1].Cpt;
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt item in list2)
				{
					// Bounds are inclusive and compared with the current culture: with bounds
					// "164" and "168", account "1641" is kept while "1680" sorts after "168" and
					// is dropped.
					if (string.Compare(item.CaracteristiqueCompteEmprunt.Compte, value, StringComparison.CurrentCulture) >= 0 && string.Compare(item.CaracteristiqueCompteEmprunt.Compte, value2, StringComparison.CurrentCulture) <= 0)
					{
						list.Add(item);
					}
				}
			}
			else
			{
				foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity cpt in entity.Comptes)
				{
					// Ids with no matching account are skipped, and the result follows the order
					// of the requested Ids until the sort below.
					Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt compteEmprunt = list2.Find((Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt c) => c.Id.IsEqual(cpt.Id));
					if (compteEmprunt != null)
					{
						list.Add(compteEmprunt);
					}
				}
			}
			list3 = new List<Guid>();
			// list3 is passed as a new empty list; the service completes the chosen accounts and
			// returns them together with the closest radical of each account.
			businessResult = ServiceProviderHelper<IConsultationEmpruntService>.Instance.CompleteCaracteristiquesCompteRadicalPlusProche(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, list, list3, (int)this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			br.Merge(businessResult);
			// A failed completion, or one returning no value, returns null after its messages were
			// merged into br.
			if (!businessResult.IsSuccessAndNotNull)
			{
				return null;
			}
			// The accounts are taken from the service's returned container rather than the
			// filtered list, then sorted by CompteEmpruntRules before mapping.
			list = businessResult.Value.ListeCompteEmprunt;
			CompteEmpruntRules.TrierListeComptes(list);
			Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity comptesInteropEntity = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.ComptesInteropEntity();
			comptesInteropEntity.Comptes = new List<Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity>();
			foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt item2 in list)
			{
				Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity compteInteropEntity = new Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel.CompteInteropEntity
				{
					Id = item2.Id,
					Cpt = item2.CaracteristiqueCompteEmprunt.Compte,
					Libelle = item2.CaracteristiqueCompteEmprunt.Libelle,
					CptCapital = item2.CompteCapital,
					CptChgeInt = item2.CompteChgeInteret,
					CptChgeAPInt = item2.CompteChgeAPInteret,
					CptChgeCAInt = item2.CompteChgeCAInteret,
					CptChgeAss = item2.CompteChgeAssurance,
					CptChgeAPAss = item2.CompteChgeAPAssurance,
					CptChgeCAAss = item2.CompteChgeCAAssurance,
					CptChgeAPFrais = item2.CompteChgeAPFrais,
					CptChgeCAFrais = item2.CompteChgeCAFrais,
					CptBanque = item2.CompteBanque,
					CptAttente = item2.CompteAttente,
					Categorie = (int)item2.CaracteristiqueCompteEmprunt.CategorieEmprunt.GetValueOrDefault(),
					ModeRemboursement = (int)item2.CaracteristiqueCompteEmprunt.ModeRemboursementEmprunt.GetValueOrDefault(),
					GenerationEcriture = item2.CaracteristiqueCompteEmprunt.GenerationEcriture.GetValueOrDefault(),
					AnaObligatoire = item2.CaracteristiqueCompteEmprunt.AnalytiqueObligatoire.GetValueOrDefault(),
					ArretSurZoneAna = item2.CaracteristiqueCompteEmprunt.ArretSurZoneAnalytique.GetValueOrDefault()
				};
				// The radical is matched on the exact account-number string; the first match in
				// the service's list is used.
				CompteRadicalPlusProcheConsultationEmprunt compteRadicalPlusProcheConsultationEmprunt = businessResult.Value.ListeCompteRadicalPlusProcheConsultationEmprunt.Find((CompteRadicalPlusProcheConsultationEmprunt rad) => string.Equals(rad.Compte, item2.CaracteristiqueCompteEmprunt.Compte));
				if (compteRadicalPlusProcheConsultationEmprunt != null)
				{
					compteInteropEntity.Radical = compteRadicalPlusProcheConsultationEmprunt.Radical;
					compteInteropEntity.LibelleRadical = compteRadicalPlusProcheConsultationEmprunt.LibelleRadical;
				}
				else
				{
					// Accounts without a matching radical get the localized "Aucun" text in both
					// the radical and its label.
					string @string = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ConsultationEmpruntForm" + "." + "Aucun");
					compteInteropEntity.Radical = @string;
					compteInteropEntity.LibelleRadical = @string;
				}
				// NRepart is 1 only when at least one analytic assignment parameter has assignment
				// lines; an account with no parameters, or only empty ones, gets 0.
				if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ParamSaisieAffectation>(item2.AnalytiqueCompteEmprunt))
				{
					if (item2.AnalytiqueCompteEmprunt.Where((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ParamSaisieAffectation a) => !Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>(a.ListeLigneAffectationAnalytique)).Any())
					{
						compteInteropEntity.NRepart = 1;
					}
					else
					{
						compteInteropEntity.NRepart = 0;
					}
				}
				else
				{
					compteInteropEntity.NRepart = 0;
				}
				// This method sets NRepartEtalon to false for every account it returns.
				compteInteropEntity.NRepartEtalon = false;
				comptesInteropEntity.Comptes.Add(compteInteropEntity);
			}
			return comptesInteropEntity;
		}

		/// <summary>
		/// Computes per-loan report figures for the requested fiscal year: outstanding capital,
		/// maturity buckets, last rates, charges by type, released capital and schedule totals. The
		/// container is returned even when the BusinessResult holds violations; it then lacks the
		/// loans that were not processed.
		/// </summary>
		private EditionInteropCollectionContainerEmprunt ObtenirDonneesCalculeesPourEdition(InfosEditionInteropCollectionContainerEmprunt entiteInfos, out BusinessResult br)
		{
			br = new BusinessResult();
			// Every amount copied below from the calculated data or the schedule is rounded to
			// this dossier-wide number of decimals.
			int nombreDecimalesArrondiMontant = this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
			EditionInteropCollectionContainerEmprunt editionInteropCollectionContainerEmprunt = new EditionInteropCollectionContainerEmprunt();
			editionInteropCollectionContainerEmprunt.Items = new List<EditionInteropEmprunt>();
			ManagerPreferenceEmprunt.AllouerFonctions();
			try
			{
				List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> liste;
				List<DonneesCalculeesEmpruntConsultationEmprunt> liste2;
				// Builds the same category list and stage mapping as the closing report: no flags
				// leaves the list empty, and stage codes other than 0 and 1 mean Encours.
				List<EnumCategorieEmprunt> list = new List<EnumCategorieEmprunt>();
				if (entiteInfos.CategorieEntreprise)
				{
					list.Add(EnumCategorieEmprunt.Entreprise);
				}
				if (entiteInfos.CategorieAssocie)
				{
					list.Add(EnumCategorieEmprunt.Associe);
				}
				if (entiteInfos.CategoriePersonnel)
				{
					list.Add(EnumCategorieEmprunt.Personnel);
				}
				EnumStadeRemboursementEmprunt stadeRemboursement;
				switch (entiteInfos.StadeRemboursement)
				{
				case 0:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Differe;
					break;
				case 1:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Amorti;
					break;
				case 2:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
					break;
				default:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
					break;
				}
				DateTime dateDebutExercice = entiteInfos.DateDebutExercice;
				DateTime dateFinExercice = entiteInfos.DateFinExercice;
				FiltreExercice filtreEntite = new FiltreExercice
				{
					DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId
				};
				// The fiscal year containing the requested end date is loaded and its result
				// merged into br; its Id is passed to the charge computation.
				BusinessResult<Exercice> businessResult = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreEntite, entiteInfos.DateFinExercice);
				br.Merge(businessResult);
				// The reference date is the fiscal year's end, replaced by the dossier's situation
				// date when one is set; it bounds the schedule data below.
				DateTime date = businessResult.Value.DtFin;
				DateTime? dateSituation = this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation;
				if (dateSituation.HasValue)
				{
					date = dateSituation.Value;
				}
				// In simulation the computation range is widened from the first returned start
				// date to DateTime.MaxValue, while the requested start and end dates are still
				// passed separately as the report period.
				if (entiteInfos.Simulation)
				{
					BusinessResult<DateTime[]> businessResultDates = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirDatesDebutExercicesNMoins3ANPlus10(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, businessResult.Value, date);
					br.Merge(businessResultDates);
					dateDebutExercice = businessResultDates.Value[0];
					dateFinExercice = DateTime.MaxValue;
				}
				BusinessResult<CO_PrefEmprunt> businessResult2 = ServiceProviderHelper<IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
				br.Merge(businessResult2);
				// br.IsSuccess covers every result merged so far, so a failed fiscal-year or
				// preference load skips the whole computation and returns an empty container.
				if (br.IsSuccess)
				{
					// Computes the charges and, through the out lists, the loans (liste) and their
					// calculated values (liste2) for the chosen categories and stage.
					BusinessResult<List<InfoChargeClotureEmprunt>> businessResult3 = ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirChargesPassageEcritures(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, businessResult.Value.Id, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, businessResult2.Value, dateDebutExercice, dateFinExercice, entiteInfos.DateDebutExercice, entiteInfos.DateFinExercice, entiteInfos.Simulation, false, out liste, out liste2, list, stadeRemboursement);
					br.Merge(businessResult3);
					BusinessResult result;
					// Schedule figures are read from the requested start date up to the reference
					// date, with DateTime.MinValue as the last date argument.
					List<EditionEcheancierEmprunt> donneesEditionEcheancier = ServiceProviderHelper<IEmpruntService>.Instance.ObtenirDonneesEcheancierPourEditionEmprunt(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, entiteInfos.DateDebutExercice, date, DateTime.MinValue, out result);
					br.Merge(result);
					// Any violation merged from the charge or schedule calls leaves the container
					// without items.
					if (!br.HasViolations())
					{
						foreach (InfosEditionInteropEmprunt infosEdition in entiteInfos.ListeIdEmprunt)
						{
							// Requested loans that the computation did not return are skipped and
							// produce no report item.
							Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = liste.Find((Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt e) => e.Id.IsEqual(infosEdition.IdEmprunt));
							if (emprunt == null)
							{
								continue;
							}
							// In the three-slot arrays index 0 holds interest, 1 insurance and 2
							// other fees, matching the three charge types filled below; four-slot
							// arrays add capital at index 3.
							EditionInteropEmprunt edition = new EditionInteropEmprunt
							{
								IdEmprunt = emprunt.Id,
								ChargesAPayer = new decimal[3],
								ChargesComptables = new decimal[3],
								ChargesConstateesAvance = new decimal[3],
								ChargesDebut = new decimal[3],
								ChargesExercice = new decimal[3],
								DernierTaux = new decimal[3],
								MontantPourCCACAP = new decimal[3],
								MontantTotalEcheances = new decimal[3],
								EcheancesExercice = new decimal[4],
								RemboursementsAnterieurs = new decimal[4],
								RemboursementsN = new decimal[4],
								RemboursementsRetard = new decimal[4],
								EcheancesAnterieures = new decimal[5]
							};
							// The item is added before it is filled, so a loan without calculated
							// data still appears with zero amounts.
							editionInteropCollectionContainerEmprunt.Items.Add(edition);
							// When no calculated data exists for the loan, the capital, rate,
							// installment and CCA/CAP fields keep their defaults, but charges and
							// schedule figures are still filled.
							DonneesCalculeesEmpruntConsultationEmprunt donnees = liste2.Find((DonneesCalculeesEmpruntConsultationEmprunt e) => e.Id.IsEqual(emprunt.Id));
							if (donnees != null)
							{
								edition.CapitalRestantDu = donnees.CapitalRestantDu.ArrondirMontant(nombreDecimalesArrondiMontant);
								// Only one of the two sets of maturity-bucket fields is filled per
								// loan, chosen by EstEmpruntMoins1An; the other set keeps its
								// default values.
								if (Lanlavik.Compta.ComptaGenerale.Emprunt.EmpruntRules.EstEmpruntMoins1An(emprunt))
								{
									edition.EcheancesNPlus1PourEmpruntMoins1An = donnees.MontantCapitalMoins1An.ArrondirMontant(nombreDecimalesArrondiMontant);
									edition.Echeances1A5PourEmpruntMoins1An = donnees.MontantCapital1A5ans.ArrondirMontant(nombreDecimalesArrondiMontant);
									edition.EcheancesApresNPlus5PourEmpruntMoins1An = donnees.MontantCapitalPlus5Ans.ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								else
								{
									edition.EcheancesNPlus1PourEmpruntPlus1An = donnees.MontantCapitalMoins1An.ArrondirMontant(nombreDecimalesArrondiMontant);
									edition.Echeances1A5PourEmpruntPlus1An = donnees.MontantCapital1A5ans.ArrondirMontant(nombreDecimalesArrondiMontant);
									edition.EcheancesApresNPlus5PourEmpruntPlus1An = donnees.MontantCapitalPlus5Ans.ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								// Missing rates are counted as zero and then rounded like amounts,
								// with the dossier's decimal count.
								edition.DernierTaux[0] = donnees.TauxInteretsCourantPourDerniereEcheancePeriode.GetValueOrDefault().ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.DernierTaux[1] = donnees.TauxAssurancesCourantPourDerniereEcheancePeriode.GetValueOrDefault().ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.DernierTaux[2] = donnees.TauxAutresFraisCourantPourDerniereEcheancePeriode.GetValueOrDefault().ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.TotalCapitauxSouscritsPeriodeN = donnees.ValeursModuleEmprunt.MontantNouveauxFinancements.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsN[0] = donnees.EcheancesRealisees.MontantInterets.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsN[1] = donnees.EcheancesRealisees.MontantAssurances.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsN[2] = donnees.EcheancesRealisees.MontantAutresFrais.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsN[3] = donnees.EcheancesRealisees.MontantCapital.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsRetard[0] = donnees.EcheancesRetard.MontantInterets.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsRetard[1] = donnees.EcheancesRetard.MontantAssurances.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsRetard[2] = donnees.EcheancesRetard.MontantAutresFrais.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.RemboursementsRetard[3] = donnees.EcheancesRetard.MontantCapital.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.EcheancesExercice[0] = donnees.EcheancesPrevues.MontantInterets.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.EcheancesExercice[1] = donnees.EcheancesPrevues.MontantAssurances.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.EcheancesExercice[2] = donnees.EcheancesPrevues.MontantAutresFrais.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.EcheancesExercice[3] = donnees.EcheancesPrevues.MontantCapital.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.DateDerniereEcheanceAvantFinExercice = donnees.DateDerniereEcheancePeriodeInteret.GetValueOrDefault();
								edition.DatePremiereEcheanceApresFinExercice = donnees.DateProchaineEcheanceInteret.GetValueOrDefault();
								// Interest paid in advance uses the next installment's interest;
								// any other payment type uses the last installment of the period.
								if (emprunt.CriteresCalculEcheancier.CriteresSimples.TypePaiementInterets == EnumTypePaiementEmprunt.Avance)
								{
									edition.MontantPourCCACAP[0] = donnees.MontantProchaineEcheanceInterets.GetValueOrDefault(decimal.Zero).ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								else
								{
									edition.MontantPourCCACAP[0] = donnees.MontantDerniereEcheancePeriodeInterets.GetValueOrDefault(decimal.Zero).ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								// Insurance and other fees get a CCA/CAP amount only when their
								// management flag is true; a null or false flag leaves the slot at
								// zero.
								bool? gestionAssurances = emprunt.CriteresCalculEcheancier.GestionAssurances;
								if (gestionAssurances.GetValueOrDefault())
								{
									EnumTypePaiementEmprunt? typePaiement = emprunt.CriteresCalculEcheancier.Assurance.CriteresSimples.TypePaiement;
									EnumTypePaiementEmprunt enumTypePaiementEmprunt = EnumTypePaiementEmprunt.Avance;
									// A null payment type is not Avance, so it falls to the
									// last-installment amount.
									if (typePaiement.GetValueOrDefault() == enumTypePaiementEmprunt && typePaiement.HasValue)
									{
										edition.MontantPourCCACAP[1] = donnees.MontantProchaineEcheanceAssurances.GetValueOrDefault(decimal.Zero).ArrondirMontant(nombreDecimalesArrondiMontant);
									}
									else
									{
										edition.MontantPourCCACAP[1] = donnees.MontantDerniereEcheancePeriodeAssurances.GetValueOrDefault(decimal.Zero).ArrondirMontant(nombreDecimalesArrondiMontant);
									}
								}
								gestionAssurances = emprunt.CriteresCalculEcheancier.GestionAutresFrais;
								if (gestionAssurances.GetValueOrDefault())
								{
									EnumTypePaiementEmprunt? typePaiement2 = emprunt.CriteresCalculEcheancier.AutresFrais.CriteresSimples.TypePaiement;
									EnumTypePaiementEmprunt enumTypePaiementEmprunt2 = EnumTypePaiementEmprunt.Avance;
									if (typePaiement2.GetValueOrDefault() == enumTypePaiementEmprunt2 && typePaiement2.HasValue)
									{
										edition.MontantPourCCACAP[2] = donnees.MontantProchaineEcheanceAutresFrais.GetValueOrDefault(decimal.Zero).ArrondirMontant(nombreDecimalesArrondiMontant);
									}
									else
									{
										edition.MontantPourCCACAP[2] = donnees.MontantDerniereEcheancePeriodeAutresFrais.GetValueOrDefault(decimal.Zero).ArrondirMontant(nombreDecimalesArrondiMontant);
									}
								}
							}
							// Each charge type is looked up separately for this loan; a type with
							// no record leaves its slot at zero through the helper below.
							InfoChargeClotureEmprunt infoChargeClotureEmprunt = businessResult3.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(emprunt.Id) && e.TypeCharge == EnumTypeChargeEmprunt.Interet);
							ObtenirChargesEmpruntSelonType(edition, 0, infoChargeClotureEmprunt);
							infoChargeClotureEmprunt = businessResult3.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(emprunt.Id) && e.TypeCharge == EnumTypeChargeEmprunt.Assurance);
							ObtenirChargesEmpruntSelonType(edition, 1, infoChargeClotureEmprunt);
							infoChargeClotureEmprunt = businessResult3.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(emprunt.Id) && e.TypeCharge == EnumTypeChargeEmprunt.AutreFrais);
							ObtenirChargesEmpruntSelonType(edition, 2, infoChargeClotureEmprunt);
							// Reset to zero first so loans without release management report no
							// released capital.
							edition.MontantCapitalDebloque = decimal.Zero;
							// Releases dated on or before the requested end date are summed:
							// releases of 4000 before the end and 2000 after it give 4000.
							if (emprunt.CriteresCalculEcheancier.CriteresSimples.GestionDeblocages)
							{
								edition.MontantCapitalDebloque = (from d in emprunt.CriteresCalculEcheancier.DeblocagesCapital
								where d.DeblocageCapitalComptable.Date.IsLessThanOrEqualTo(entiteInfos.DateFinExercice)
								select d.DeblocageCapitalComptable.Montant.GetValueOrDefault()).Sum().ArrondirMontant(nombreDecimalesArrondiMontant);
							}
							// The schedule entry is found by loan Id and its totals, earlier
							// repayments and earlier installments are copied with rounding.
							EditionEcheancierEmprunt editionEcheancierEmprunt = donneesEditionEcheancier.Find((EditionEcheancierEmprunt e) => e.IdEmprunt.IsEqual(emprunt.Id));
							edition.DateDerniereEcheancePrevue = editionEcheancierEmprunt.DateDerniereEcheancePrevue;
							edition.MontantTotalEcheances[0] = editionEcheancierEmprunt.MontantTotalEcheances[0].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.MontantTotalEcheances[1] = editionEcheancierEmprunt.MontantTotalEcheances[1].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.MontantTotalEcheances[2] = editionEcheancierEmprunt.MontantTotalEcheances[2].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.RemboursementsAnterieurs[0] = editionEcheancierEmprunt.RemboursementsAnterieurs[0].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.RemboursementsAnterieurs[1] = editionEcheancierEmprunt.RemboursementsAnterieurs[1].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.RemboursementsAnterieurs[2] = editionEcheancierEmprunt.RemboursementsAnterieurs[2].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.RemboursementsAnterieurs[3] = editionEcheancierEmprunt.RemboursementsAnterieurs[3].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesAnterieures[0] = editionEcheancierEmprunt.EcheancesAnterieures[0].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesAnterieures[1] = editionEcheancierEmprunt.EcheancesAnterieures[1].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesAnterieures[2] = editionEcheancierEmprunt.EcheancesAnterieures[2].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesAnterieures[3] = editionEcheancierEmprunt.EcheancesAnterieures[3].ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesAnterieures[4] = editionEcheancierEmprunt.EcheancesAnterieures[4].ArrondirMontant(nombreDecimalesArrondiMontant);
							// Copied without rounding, unlike the schedule amounts above.
							edition.InteretsCapitalisesN = editionEcheancierEmprunt.InteretsCapitalisesN;
						}
					}
				}
			}
			finally
			{
				ManagerPreferenceEmprunt.DesallouerFonctions();
			}
			return editionInteropCollectionContainerEmprunt;
		}

		/// <summary>
		/// Copies one charge record into slot indice of the five charge arrays, without rounding;
		/// the arrays must have more than indice elements.
		/// </summary>
		private static void ObtenirChargesEmpruntSelonType(EditionInteropEmprunt editionEmprunt, int indice, InfoChargeClotureEmprunt infoChargeCloture)
		{
			// A null record leaves all five slots as they were, which is zero for freshly created
			// arrays.
			if (infoChargeCloture != null)
			{
				editionEmprunt.ChargesAPayer[indice] = infoChargeCloture.MontantChgeAP.GetValueOrDefault();
				editionEmprunt.ChargesConstateesAvance[indice] = infoChargeCloture.MontantChgeCA.GetValueOrDefault();
				editionEmprunt.ChargesExercice[indice] = infoChargeCloture.MontantChgeNette.GetValueOrDefault();
				editionEmprunt.ChargesComptables[indice] = infoChargeCloture.MontantChgeComptable.GetValueOrDefault();
				editionEmprunt.ChargesDebut[indice] = infoChargeCloture.MontantChgeDebut.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Computes a multi-year simulation per loan: installments and net charges for fourteen
		/// consecutive periods, earlier charges, and installments and charges after the last
		/// period. CAP and CCA amounts are carried from one period to the next in a ChargeExercice
		/// per loan, so periods must be processed in order.
		/// </summary>
		private EditionInteropCollectionContainerSimulationEmprunt ObtenirDonneesSimulationPourEdition(InfosEditionInteropCollectionContainerEmprunt entiteInfos, out BusinessResult br)
		{
			br = new BusinessResult();
			int nombreDecimalesArrondiMontant = this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
			EditionInteropCollectionContainerSimulationEmprunt editionInteropCollectionContainerSimulationEmprunt = new EditionInteropCollectionContainerSimulationEmprunt();
			editionInteropCollectionContainerSimulationEmprunt.Items = new List<EditionInteropSimulationEmprunt>();
			ManagerPreferenceEmprunt.AllouerFonctions();
			try
			{
				List<EnumCategorieEmprunt> list = new List<EnumCategorieEmprunt>();
				if (entiteInfos.CategorieEntreprise)
				{
					list.Add(EnumCategorieEmprunt.Entreprise);
				}
				if (entiteInfos.CategorieAssocie)
				{
					list.Add(EnumCategorieEmprunt.Associe);
				}
				if (entiteInfos.CategoriePersonnel)
				{
					list.Add(EnumCategorieEmprunt.Personnel);
				}
				EnumStadeRemboursementEmprunt stadeRemboursement;
				switch (entiteInfos.StadeRemboursement)
				{
				case 0:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Differe;
					break;
				case 1:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Amorti;
					break;
				case 2:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
					break;
				default:
					stadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
					break;
				}
				BusinessResult result;
				List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> list2;
				List<DonneesCalculeesEmpruntConsultationEmprunt> list3;
				BusinessResult<List<InfoChargeClotureEmprunt>> businessResult;
				// Holds one ChargeExercice per requested loan; its CAP and CCA values are updated
				// after each period and read by the next one.
				List<ChargeExercice> list4 = new List<ChargeExercice>();
				FiltreExercice filtreEntite = new FiltreExercice
				{
					DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId
				};
				// The fiscal year containing the requested end date gives both the Id used by
				// every charge computation and, with the situation date, the reference date.
				BusinessResult<Exercice> businessResult2 = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreEntite, entiteInfos.DateFinExercice);
				br.Merge(businessResult2);
				DateTime date = businessResult2.Value.DtFin;
				DateTime? dateSituation = this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation;
				if (dateSituation.HasValue)
				{
					date = dateSituation.Value;
				}
				// The returned array is read at indices 0 to 14; period i runs from Value[i] to
				// the day before Value[i + 1].
				BusinessResult<DateTime[]> businessResult3 = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirDatesDebutExercicesNMoins3ANPlus10(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, businessResult2.Value, date);
				br.Merge(businessResult3);
				// Schedule data starts at Value[3] and runs to the reference date, with Value[14]
				// as the last date argument.
				List<EditionEcheancierEmprunt> donneesEditionEcheancier = ServiceProviderHelper<IEmpruntService>.Instance.ObtenirDonneesEcheancierPourEditionEmprunt(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, businessResult3.Value[3], date, businessResult3.Value[14], out result);
				br.Merge(result);
				// Violations at this point return the container before any items are created.
				if (br.HasViolations())
				{
					return editionInteropCollectionContainerSimulationEmprunt;
				}
				FiltreExercice filtreEntite2 = new FiltreExercice
				{
					DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId
				};
				DateTime dateAnneeNMoins1;
				// Looks up the fiscal year containing the day before Value[0], to start the period
				// that precedes the first simulated one.
				BusinessResult<Exercice> businessResult4 = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreEntite2, businessResult3.Value[0].AddDays(-1.0));
				br.Merge(businessResult4);
				// br.IsSuccess includes every earlier merge; when it fails or no fiscal year
				// exists, the start falls back to one year before Value[0].
				if (br.IsSuccess && businessResult4.Value != null)
				{
					dateAnneeNMoins1 = businessResult4.Value.DtDeb;
				}
				else
				{
					dateAnneeNMoins1 = businessResult3.Value[0].AddYears(-1);
				}
				BusinessResult<CO_PrefEmprunt> businessResult5 = ServiceProviderHelper<IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
				br.Merge(businessResult5);
				// A failed preference load returns the still-empty container.
				if (!br.IsSuccess)
				{
					return editionInteropCollectionContainerSimulationEmprunt;
				}
				// Computes charges for the period just before the first simulated one, from
				// dateAnneeNMoins1 to the day before Value[0]; its CAP and CCA seed the carried
				// values.
				businessResult = ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirChargesPassageEcritures(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, businessResult2.Value.Id, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, businessResult5.Value, businessResult3.Value[0], DateTime.MaxValue, dateAnneeNMoins1, businessResult3.Value[0].AddDays(-1.0), entiteInfos.Simulation, false, out list2, out list3, list, stadeRemboursement);
				br.Merge(businessResult);
				// Creates one result item per requested Id, even for loans the later computations
				// do not return.
				foreach (InfosEditionInteropEmprunt item in entiteInfos.ListeIdEmprunt)
				{
					// Fourteen period rows are allocated as jagged arrays; each row is created
					// inside the loop only when the loan is found for that period, otherwise it
					// stays null.
					EditionInteropSimulationEmprunt editionSimulation = new EditionInteropSimulationEmprunt
					{
						IdEmprunt = item.IdEmprunt,
						EcheancesNMoins3ANPlus10 = new decimal[14][],
						ChargesNMoins3ANPlus10 = new decimal[14][],
						EcheancesApresNPlus10 = new decimal[4],
						ChargesApresNPlus10 = new decimal[3],
						ChargesAnterieures = new decimal[3]
					};
					editionInteropCollectionContainerSimulationEmprunt.Items.Add(editionSimulation);
					ChargeExercice chargeExercice = new ChargeExercice
					{
						Id = item.IdEmprunt
					};
					// Only the AP and CA amounts are kept from this first computation; a missing
					// record leaves that charge type's carried values as ChargeExercice
					// initialized them.
					InfoChargeClotureEmprunt infoCharge = businessResult.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(item.IdEmprunt) && e.TypeCharge == EnumTypeChargeEmprunt.Interet);
					if (infoCharge != null)
					{
						chargeExercice.ChargeInterets.MontantCAP = infoCharge.MontantChgeAP.GetValueOrDefault();
						chargeExercice.ChargeInterets.MontantCCA = infoCharge.MontantChgeCA.GetValueOrDefault();
					}
					infoCharge = businessResult.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(item.IdEmprunt) && e.TypeCharge == EnumTypeChargeEmprunt.Assurance);
					if (infoCharge != null)
					{
						chargeExercice.ChargeAssurances.MontantCAP = infoCharge.MontantChgeAP.GetValueOrDefault();
						chargeExercice.ChargeAssurances.MontantCCA = infoCharge.MontantChgeCA.GetValueOrDefault();
					}
					infoCharge = businessResult.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(item.IdEmprunt) && e.TypeCharge == EnumTypeChargeEmprunt.AutreFrais);
					if (infoCharge != null)
					{
						chargeExercice.ChargeFrais.MontantCAP = infoCharge.MontantChgeAP.GetValueOrDefault();
						chargeExercice.ChargeFrais.MontantCCA = infoCharge.MontantChgeCA.GetValueOrDefault();
					}
					list4.Add(chargeExercice);
				}
				// Fourteen periods, i from 0 to 13, each using Value[i] and Value[i + 1].
				for (int i = 0; i <= 13; i++)
				{
					// Each period keeps the computation start at Value[0] and the end at
					// DateTime.MaxValue, and narrows only the report period; list2 and list3 are
					// replaced on every iteration.
					BusinessResult<List<InfoChargeClotureEmprunt>> businessResult6 = ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirChargesPassageEcritures(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, businessResult2.Value.Id, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, businessResult5.Value, businessResult3.Value[0], DateTime.MaxValue, businessResult3.Value[i], businessResult3.Value[i + 1].AddDays(-1.0), entiteInfos.Simulation, false, out list2, out list3, list, stadeRemboursement);
					br.Merge(businessResult6);
					// br accumulates every period's result, so once a period fails, that period
					// and all later ones are skipped for every loan.
					if (br.IsSuccess)
					{
						foreach (InfosEditionInteropEmprunt item2 in entiteInfos.ListeIdEmprunt)
						{
							EditionInteropSimulationEmprunt edition = editionInteropCollectionContainerSimulationEmprunt.Items.Find((EditionInteropSimulationEmprunt e) => e.IdEmprunt.IsEqual(item2.IdEmprunt));
							// Loans not returned for this period are skipped, leaving that
							// period's row null for them.
							Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = list2.Find((Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt e) => e.Id.IsEqual(item2.IdEmprunt));
							if (emprunt == null)
							{
								continue;
							}
							DonneesCalculeesEmpruntConsultationEmprunt donnees = list3.Find((DonneesCalculeesEmpruntConsultationEmprunt e) => e.Id.IsEqual(item2.IdEmprunt));
							ChargeExercice chargeEdition = list4.Find((ChargeExercice e) => e.Id.IsEqual(item2.IdEmprunt));
							// Installment slots follow interest, insurance, other fees and
							// capital.
							edition.EcheancesNMoins3ANPlus10[i] = new decimal[4];
							edition.EcheancesNMoins3ANPlus10[i][0] = donnees.EcheancesPrevues.MontantInterets.ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesNMoins3ANPlus10[i][1] = donnees.EcheancesPrevues.MontantAssurances.ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesNMoins3ANPlus10[i][2] = donnees.EcheancesPrevues.MontantAutresFrais.ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.EcheancesNMoins3ANPlus10[i][3] = donnees.EcheancesPrevues.MontantCapital.ArrondirMontant(nombreDecimalesArrondiMontant);
							edition.ChargesNMoins3ANPlus10[i] = new decimal[3];
							InfoChargeClotureEmprunt infoChargeClotureEmprunt = businessResult6.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(emprunt.Id) && e.TypeCharge == EnumTypeChargeEmprunt.Interet);
							if (infoChargeClotureEmprunt != null)
							{
								edition.ChargesNMoins3ANPlus10[i][0] = infoChargeClotureEmprunt.MontantChgeNette.GetValueOrDefault().ArrondirMontant(nombreDecimalesArrondiMontant);
								// When the record has no opening charge, the net charge is
								// adjusted with the amounts carried from the previous period: net
								// 500, previous CAP 80 and previous CCA 20 give 500 - 80 + 20 =
								// 440.
								if (!infoChargeClotureEmprunt.MontantChgeDebut.HasValue)
								{
									edition.ChargesNMoins3ANPlus10[i][0] = edition.ChargesNMoins3ANPlus10[i][0] - chargeEdition.ChargeInterets.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition.ChargeInterets.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								// The period's own AP and CA amounts overwrite the carried values
								// only after the adjustment above has used the previous ones.
								chargeEdition.ChargeInterets.MontantCAP = infoChargeClotureEmprunt.MontantChgeAP.GetValueOrDefault();
								chargeEdition.ChargeInterets.MontantCCA = infoChargeClotureEmprunt.MontantChgeCA.GetValueOrDefault();
							}
							infoChargeClotureEmprunt = businessResult6.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(emprunt.Id) && e.TypeCharge == EnumTypeChargeEmprunt.Assurance);
							if (infoChargeClotureEmprunt != null)
							{
								edition.ChargesNMoins3ANPlus10[i][1] = infoChargeClotureEmprunt.MontantChgeNette.GetValueOrDefault().ArrondirMontant(nombreDecimalesArrondiMontant);
								if (!infoChargeClotureEmprunt.MontantChgeDebut.HasValue)
								{
									edition.ChargesNMoins3ANPlus10[i][1] = edition.ChargesNMoins3ANPlus10[i][1] - chargeEdition.ChargeAssurances.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition.ChargeAssurances.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								chargeEdition.ChargeAssurances.MontantCAP = infoChargeClotureEmprunt.MontantChgeAP.GetValueOrDefault();
								chargeEdition.ChargeAssurances.MontantCCA = infoChargeClotureEmprunt.MontantChgeCA.GetValueOrDefault();
							}
							infoChargeClotureEmprunt = businessResult6.Value.Find((InfoChargeClotureEmprunt e) => e.EmpruntId.IsEqual(emprunt.Id) && e.TypeCharge == EnumTypeChargeEmprunt.AutreFrais);
							if (infoChargeClotureEmprunt != null)
							{
								edition.ChargesNMoins3ANPlus10[i][2] = infoChargeClotureEmprunt.MontantChgeNette.GetValueOrDefault().ArrondirMontant(nombreDecimalesArrondiMontant);
								if (!infoChargeClotureEmprunt.MontantChgeDebut.HasValue)
								{
									edition.ChargesNMoins3ANPlus10[i][2] = edition.ChargesNMoins3ANPlus10[i][2] - chargeEdition.ChargeFrais.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition.ChargeFrais.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
								}
								chargeEdition.ChargeFrais.MontantCAP = infoChargeClotureEmprunt.MontantChgeAP.GetValueOrDefault();
								chargeEdition.ChargeFrais.MontantCCA = infoChargeClotureEmprunt.MontantChgeCA.GetValueOrDefault();
							}
							// Earlier charges are computed once, at period index 2, using CAP and
							// CCA just updated for that period.
							if (i == 2)
							{
								EditionEcheancierEmprunt editionEcheancierEmprunt = donneesEditionEcheancier.Find((EditionEcheancierEmprunt e) => e.IdEmprunt.IsEqual(item2.IdEmprunt));
								decimal valueToRound = editionEcheancierEmprunt.EcheancesAnterieures[0];
								decimal valueToRound2 = editionEcheancierEmprunt.EcheancesAnterieures[1];
								decimal valueToRound3 = editionEcheancierEmprunt.EcheancesAnterieures[2];
								// Earlier installments plus CAP minus CCA: earlier interest of
								// 1000, CAP 80 and CCA 20 give 1060.
								edition.ChargesAnterieures[0] = valueToRound.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition.ChargeInterets.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) - chargeEdition.ChargeInterets.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.ChargesAnterieures[1] = valueToRound2.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition.ChargeAssurances.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) - chargeEdition.ChargeAssurances.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
								edition.ChargesAnterieures[2] = valueToRound3.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition.ChargeFrais.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) - chargeEdition.ChargeFrais.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
							}
						}
					}
				}
				// Runs after all periods, so the carried CAP and CCA are those of the last period
				// processed for each loan.
				foreach (InfosEditionInteropEmprunt item3 in entiteInfos.ListeIdEmprunt)
				{
					EditionInteropSimulationEmprunt edition = editionInteropCollectionContainerSimulationEmprunt.Items.Find((EditionInteropSimulationEmprunt e) => e.IdEmprunt.IsEqual(item3.IdEmprunt));
					EditionEcheancierEmprunt editionEcheancierEmprunt2 = donneesEditionEcheancier.Find((EditionEcheancierEmprunt e) => e.IdEmprunt.IsEqual(item3.IdEmprunt));
					ChargeExercice chargeEdition2 = list4.Find((ChargeExercice e) => e.Id.IsEqual(item3.IdEmprunt));
					edition.EcheancesApresNPlus10[0] = editionEcheancierEmprunt2.EcheancesApresNPlus10[0].ArrondirMontant(nombreDecimalesArrondiMontant);
					edition.EcheancesApresNPlus10[1] = editionEcheancierEmprunt2.EcheancesApresNPlus10[1].ArrondirMontant(nombreDecimalesArrondiMontant);
					edition.EcheancesApresNPlus10[2] = editionEcheancierEmprunt2.EcheancesApresNPlus10[2].ArrondirMontant(nombreDecimalesArrondiMontant);
					edition.EcheancesApresNPlus10[3] = editionEcheancierEmprunt2.EcheancesApresNPlus10[3].ArrondirMontant(nombreDecimalesArrondiMontant);
					// Charges after the last period are the installments minus carried CAP plus
					// carried CCA: 300 - 40 + 10 gives 270.
					edition.ChargesApresNPlus10[0] = edition.EcheancesApresNPlus10[0] - chargeEdition2.ChargeInterets.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition2.ChargeInterets.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
					edition.ChargesApresNPlus10[1] = edition.EcheancesApresNPlus10[1] - chargeEdition2.ChargeAssurances.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition2.ChargeAssurances.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
					edition.ChargesApresNPlus10[2] = edition.EcheancesApresNPlus10[2] - chargeEdition2.ChargeFrais.MontantCAP.ArrondirMontant(nombreDecimalesArrondiMontant) + chargeEdition2.ChargeFrais.MontantCCA.ArrondirMontant(nombreDecimalesArrondiMontant);
				}
			}
			finally
			{
				ManagerPreferenceEmprunt.DesallouerFonctions();
			}
			return editionInteropCollectionContainerSimulationEmprunt;
		}
	}
}
