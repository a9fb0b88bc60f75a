/*
 * Wraps an EtablissementEntrepriseUI entity in an editable view for an establishment form. Entity
 * fields are exposed through static property descriptors, and the static constructor attaches
 * input limits and handlers to them once for every instance: change handlers, default values,
 * initialization and validation. Changing handlers can veto a proposed value, for example a
 * partner address with no partners or a declined headquarters prompt, or they record date-order
 * errors. Changed handlers derive dependent values such as the APE label, or a correspondence
 * address copied from a chosen partner. RightType properties computed from
 * TypeAdresseCorrespondance, EstSiegeSocial and EstPrincipal tell the form which fields to show,
 * lock or hide. Copy methods pull identity, contact, address and registration data from an
 * EntrepriseUIView or AssocieUIView, either with SetValueWithoutEdit or through the property
 * setters inside BeginEdit, EndEdit and Refresh.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.Entreprises;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.Client;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Rights;
	using System;
	using System.Collections.Generic;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.ComponentModel;
	using System.Linq.Expressions;
	using System.Windows;

	/// <summary>
	/// View sur l'entité <see cref="EtablissementEntrepriseUI"/> 
	/// </summary>
	public class EtablissementEntrepriseUIView : EntityViewBase<EtablissementEntrepriseUI>
	{

		#region Properties

		/// <summary>
		/// Instance-level descriptor. The static constructor hooks SetDefaultValues, Initialized
		/// and Validating on it, so those three handlers apply to every view of this type rather
		/// than to one field.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView> EtablissementEntrepriseUIViewInstance = new EntityInstanceProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView>();
		
		/// <summary>
		/// Entity key. Both creation paths give it a fresh Guid:
		/// EtablissementEntrepriseUIViewInstance_SetDefaultValues and
		/// CreerEntiteEtablissementParDefaut.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Guid> IdProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Guid>("Id");
		
		/// <summary>
		/// Capped at 80 characters and required by the Validating handler. The copy methods fill it
		/// either with the company denomination or with a name built from Nom and Prenom.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> DenominationProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("Denomination");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> NomCommercialProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("NomCommercial");
		
		/// <summary>
		/// Its Changing handler compares a UI-entered value against DateCessation;
		/// DateCessationProperty below does the mirror check against DateCreation.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>> DateCreationProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>>("DateCreation");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>> DateCessationProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>>("DateCessation");
		
		/// <summary>
		/// At most five digits. Siret concatenates it after Siren, and only when both are
		/// non-empty.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> NICProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("NIC");
		
		/// <summary>
		/// Its Changed handler keeps CodeAPELibelle and, when a label is found, LibelleActivite in
		/// step with the code.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> CodeAPEProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("CodeAPE");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> LibelleActiviteProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("LibelleActivite");
		
		/// <summary>
		/// Nullable flag behind NatureEtablissement and EstEtablissementPrincipalRightType; both
		/// treat null like false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<bool>> EstPrincipalProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<bool>>("EstPrincipal");
		
		/// <summary>
		/// Setting it to true asks the user for confirmation first.
		/// DonneesIdentiquesSiegeSocialRightType turns ReadOnly only while it is true.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<bool>> EstSiegeSocialProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<bool>>("EstSiegeSocial");
		
		/// <summary>
		/// Reference to a nested AdresseView. The Adresse property exposes it with a getter only,
		/// so callers edit its fields rather than replace it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseProperty = new EntityReferenceProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView>("Adresse");
		
		/// <summary>
		/// Chooses between IdemAdrSiegeSocial, Associe and Autre. The four RightType properties
		/// declared DependOn TypeAdresseCorrespondance read it to show, lock or hide the
		/// correspondence address and the partner lookup.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance?> TypeAdresseCorrespondanceProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance?>("TypeAdresseCorrespondance");
		
		/// <summary>
		/// Partner whose address feeds AdresseCorrespondance. Its Changed handler performs the copy
		/// each time a non-empty id is set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.Guid>> IdAssocieAdresseCorrespondanceProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.Guid>>("IdAssocieAdresseCorrespondance");
		
		/// <summary>
		/// Second nested address, separate from Adresse. Each creation path gives it its own
		/// instance, and it is filled from a partner by
		/// IdAssocieAdresseCorrespondanceProperty_Changed or
		/// RecopieDonneesAdresseCorrespondanceAssocie.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseCorrespondanceProperty = new EntityReferenceProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView>("AdresseCorrespondance");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> TelephoneFixeProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("TelephoneFixe");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> TelephonePortableProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("TelephonePortable");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> EmailProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("Email");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> FaxProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("Fax");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> SiteWebProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>("SiteWeb");
		
		/// <summary>
		/// Receives a new Guid on both creation paths; none of the copy methods in this class
		/// writes it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Guid> CoordonneesIdProperty = new EntityValueProperty<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Guid>("CoordonneesId");


		/// <summary>
		/// Code APE + Libellé APE
		/// </summary>
		public static readonly ViewBase<EtablissementEntrepriseUI>.ViewValueProperty<EtablissementEntrepriseUIView, string> CodeAPELibelleProperty = new ViewValueProperty<EtablissementEntrepriseUIView, string>("CodeAPELibelle");
		/// <summary>
		/// Siren
		/// </summary>
		public static readonly ViewBase<EtablissementEntrepriseUI>.ViewValueProperty<EtablissementEntrepriseUIView, string> SirenProperty = new ViewValueProperty<EtablissementEntrepriseUIView, string>("Siren");
		/// <summary>
		/// Type de droits sur les établissements
		/// </summary>
		public static readonly ViewBase<EtablissementEntrepriseUI>.ViewValueProperty<EtablissementEntrepriseUIView, RightType> EtablissementsRightTypeProperty = new ViewValueProperty<EtablissementEntrepriseUIView, RightType>("EtablissementsRightType");
		#endregion

		/// <summary>
		/// A static constructor runs once for the type before first use, so the limits and handlers
		/// below are set once and shared by all instances instead of being attached again for each
		/// view.
		/// </summary>
		static EtablissementEntrepriseUIView()
		{

			// Denomination and NomCommercial share the same 80-character cap.
			DenominationProperty.MaxLength = 80;

			// Unlike Denomination, NomCommercial gets no check in the Validating handler, so it
			// may stay empty.
			NomCommercialProperty.MaxLength = 80;

			// Changing runs before the value is stored, which lets DateCreationProperty_Changing
			// report an error against the proposed date rather than the current one.
			DateCreationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>>>(DateCreationProperty_Changing);

			// Mirror of the DateCreation hook; the two handlers together keep cessation from
			// preceding creation, whichever date is edited second.
			DateCessationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>>>(DateCessationProperty_Changing);

			// Five characters drawn only from the digit list; a letter or space typed here is
			// filtered out.
			NICProperty.MaxLength = 5;
			// The string lists the characters that may be typed. The Email setup below switches
			// the mode to Unauthorized, so its list means the opposite.
			NICProperty.FilterChar = "0123456789";

			// Same five-character length as the NIC.
			CodeAPEProperty.MaxLength = 5;
			// Only digits, upper-case letters and the three symbols are accepted; lower-case
			// letters are not in the list.
			CodeAPEProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
			// Changed rather than Changing: the lookup needs the new code already stored, and
			// nothing here should veto it.
			CodeAPEProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string>>(CodeAPEProperty_Changed);

			// This 40-character cap is also the length CodeAPEProperty_Changed truncates an APE
			// label to before writing LibelleActivite.
			LibelleActiviteProperty.MaxLength = 40;

			// Hooked on Changing so that answering No in the confirmation dialog can cancel the
			// new value before it lands.
			EstSiegeSocialProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<bool>>>(EstSiegeSocialProperty_Changing);

			// Changing so that choosing Associe can be refused when no partner exists.
			TypeAdresseCorrespondanceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance?>>(TypeAdresseCorrespondanceProperty_Changing);

			// Changed so that the partner lookup uses the id already stored on the view.
			IdAssocieAdresseCorrespondanceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.Guid>>>(IdAssocieAdresseCorrespondanceProperty_Changed);

			// Phone numbers are digits only, up to 15 characters; spaces, dots and a leading plus
			// sign cannot be typed.
			TelephoneFixeProperty.MaxLength = 15;
			TelephoneFixeProperty.FilterChar = "0123456789";

			TelephonePortableProperty.MaxLength = 15;
			TelephonePortableProperty.FilterChar = "0123456789";

			// 90 characters; this is the only contact field whose filter forbids characters
			// instead of allowing them.
			EmailProperty.MaxLength = 90;
			// The separator ';' cannot be typed in the email.
			string valeurCaractereFiltrageEmailEnregistre = ";";
			// Only the separator is listed, and the mode set next turns this into a deny list.
			EmailProperty.FilterChar = valeurCaractereFiltrageEmailEnregistre;
			// With Unauthorized, every character except those in FilterChar may be typed, so
			// letters, digits, '@' and '.' all pass.
			EmailProperty.FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Unauthorized;

			// Fax follows the same 15-digit rule as the two telephone fields.
			FaxProperty.MaxLength = 15;
			FaxProperty.FilterChar = "0123456789";

			// SiteWeb gets a length cap only, with no character filter.
			SiteWebProperty.MaxLength = 45;

			// Fills a freshly created entity with ids, flags, two address objects and the default
			// correspondence type.
			EtablissementEntrepriseUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView>>(EtablissementEntrepriseUIViewInstance_SetDefaultValues);
			// After an entity is loaded, derives CodeAPELibelle from the stored APE code.
			EtablissementEntrepriseUIViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView>>(EtablissementEntrepriseUIViewInstance_Initialized);
			// Checks that Denomination is filled before the entity is accepted.
			EtablissementEntrepriseUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView>>(EtablissementEntrepriseUIViewInstance_Validating);
		}
		
		/// <summary>
		/// Gère la validation du changement du type d'adresse : l'adresse de correspondance ne peut être un associé que s'il existe au moins un associé
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void TypeAdresseCorrespondanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, TypeAdresseCorrespondance?> e)
		{
			// A null proposal clears the type and is accepted without any lookup.
			if (e.ProposedValue.HasValue)
			{
				// Only Associe triggers the partner query; IdemAdrSiegeSocial and Autre are
				// accepted as proposed.
				if (e.ProposedValue.Value == Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.Associe)
				{
					// Loads the whole partner list through the module's AssocieDataProvider each
					// time Associe is chosen, only to test whether it is empty.
					BusinessResult<IEnumerable<Associe>> listeResult = e.EntityView.Module.InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).ChargerListeAssocie();
					// Both conditions must hold. If the load itself fails, CheckBusinessResult
					// returns false and the Associe choice is kept.
					if (e.EntityView.CheckBusinessResult(listeResult) && EnumerableHelper.IsNullOrEmpty(listeResult.Value))
					{
						// A warning with the AucunAssocie key explains the refusal. CancelValue
						// then keeps the previous type, so the partner lookup and address rights
						// do not switch to their Associe state.
						e.BusinessResult.AddWarning(BusinessErrorKinds.Empty, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AucunAssocie");
						e.CancelValue = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Remplit les coordonnées de l'adresse de correspondance à partir de l'associé de l'adresse
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void IdAssocieAdresseCorrespondanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Guid?> e)
		{
			// A null or empty id does nothing. The correspondence address keeps whatever it held
			// before, including data copied from an earlier partner.
			if (!GuidHelper.IsNullOrEmpty(e.CurrentValue))
			{
				// A failed lookup or a null partner also leaves the address untouched.
				BusinessResult<Associe> associe = e.EntityView.Module.InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).DonnerAssocieParId(e.CurrentValue.Value);
				if (e.EntityView.CheckBusinessResult(associe))
				{
					if (associe.Value != null)
					{
						// Source address picked according to the partner's denomination type.
						Adresse adresse;
						
						// Company partners (a company or a sole trader) give their
						// headquarters address. Any other partner gives the natural person's
						// address. The chosen Entreprise or PersonnePhysique description is
						// assumed to be present.
						if (associe.Value.TypeDenomination == TypeDenomination.Societe || associe.Value.TypeDenomination == TypeDenomination.EntrepriseIndividuelle)
						{
							// Company and sole-trader partners contribute their registered office
							// address.
							adresse = associe.Value.Entreprise.Description.AdresseSiegeSocial;
						}
						else
						{
							// Any other denomination type reads the natural person's own address.
							adresse = associe.Value.PersonnePhysique.Description.Adresse;
						}
						
						// Edit sur adresse de correspondance
						e.EntityView.AdresseCorrespondance.BeginEdit();
						// Colonne Ville
						e.EntityView.AdresseCorrespondance.IdVille = "";
						// The city and postal-code identifiers are blanked before the new postal
						// code is resolved, so ids from the previous address are not left paired
						// with the new one.
						e.EntityView.AdresseCorrespondance.ComplementIdVille = "";
						// Cleared for the same reason as the two city identifiers above.
						e.EntityView.AdresseCorrespondance.ComplementIdCodePostal = "";
						// ProvinceId is reset too; Province text is copied later only if the
						// postal code resolves.
						e.EntityView.AdresseCorrespondance.ProvinceId = "";
						// The INSEE code and postal code are written before the lookup, so they
						// are set even if the resolution below fails.
						e.EntityView.AdresseCorrespondance.CodeInseeCommune = adresse.CodeInseeCommune;
						// This postal code is also the key passed to DonneIdCodePostal on the next
						// line.
						e.EntityView.AdresseCorrespondance.CodePostal = adresse.CodePostal;
						// Receives the outcome of the postal-code resolution on the next line.
						BusinessResult resultatCodePostal;
						// IdCodePostal is recomputed from the text postal code through
						// CFGIPAdresseDataProvider instead of being copied from the source
						// address.
						e.EntityView.AdresseCorrespondance.IdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCodePostal(adresse.CodePostal, out resultatCodePostal);
						
						// When the resolution fails, only the blanked ids, INSEE code and postal
						// code have changed. Street, department, country and the other fields keep
						// their previous values.
						if (e.EntityView.CheckBusinessResult(resultatCodePostal))
						{
							// Colonne Adresse Postale
							e.EntityView.AdresseCorrespondance.Complement = adresse.Complement;
							// Postal box, Cedex and distribution office come straight from the
							// partner's address.
							e.EntityView.AdresseCorrespondance.BoitePostale = adresse.BoitePostale;
							// Copied only when the postal code resolved, like every field in this
							// block.
							e.EntityView.AdresseCorrespondance.Cedex = adresse.Cedex;
							// Distribution office postal code; CommuneBureauDistrib is not among
							// the fields copied here.
							e.EntityView.AdresseCorrespondance.CodePostalBureauDistrib = adresse.CodePostalBureauDistrib;
							// Department text is copied as is, not derived from the postal code.
							e.EntityView.AdresseCorrespondance.Departement = adresse.Departement;
							// The correspondence address takes over the source address Id, so both
							// carry the same identifier afterwards.
							e.EntityView.AdresseCorrespondance.Id = adresse.Id;
							// Country comes from the partner's address.
							e.EntityView.AdresseCorrespondance.Pays = adresse.Pays;
							// Province text is copied, while ProvinceId was blanked above.
							e.EntityView.AdresseCorrespondance.Province = adresse.Province;
							// Street line of the partner's address.
							e.EntityView.AdresseCorrespondance.LibelleAdresse = adresse.LibelleAdresse;
							// Commune text; the city ids above were blanked, not re-resolved.
							e.EntityView.AdresseCorrespondance.Commune = adresse.Commune;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Validation de l'entité établissement
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void EtablissementEntrepriseUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView> e)
		{
			// Null and empty fail. A name made only of spaces passes, since only IsNullOrEmpty is
			// tested.
			if (string.IsNullOrEmpty(e.EntityView.Denomination))
			{
				// The lambda attaches the error to Denomination, so the form can flag that field.
				e.BusinessResult.AddError(() => e.EntityView.Denomination, BusinessErrorKinds.Empty, "ComptaGenerale.GestionEntreprises.GestionDossiers.EtablissementsControl.ErreurDenominationEtablissementVide");
			}
		}
		
		/// <summary>
		/// Affiche le libellé de l'Ape si l'ape existe, sinon le code Ape.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void EtablissementEntrepriseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView> e)
		{
			// Runs after an entity is loaded. It fills only the display label and, unlike
			// CodeAPEProperty_Changed, never touches LibelleActivite.
			if (!string.IsNullOrEmpty(e.EntityView.CodeAPE))
			{
				// Outcome of the APE lookup on the next line.
				BusinessResult result;
				// LireAPE2 is given an APE2 carrying only the code as Id, which serves as the
				// lookup key.
				APE2 code2 = e.EntityView.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireAPE2(new APE2() { Id = e.EntityView.CodeAPE }, out result);
				// A failed read or an empty label falls back to showing the raw code.
				if (e.EntityView.CheckBusinessResult(result) && !string.IsNullOrEmpty(code2.Libelle))
				{
					// A known code shows its label.
					e.EntityView.CodeAPELibelle = code2.Libelle;
				}
				else
				{
					// An unknown code, or one without a label, is displayed as the code itself.
					e.EntityView.CodeAPELibelle = e.EntityView.CodeAPE;
				}
			}
			else
				e.EntityView.CodeAPELibelle = null;
		}
		
		/// <summary>
		/// Affiche le libellé de l'Ape et remplit le libellé de l'établissement
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void CodeAPEProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, string> e)
		{
			// An emptied code clears CodeAPELibelle but leaves LibelleActivite with its earlier
			// text.
			if (!string.IsNullOrEmpty(e.CurrentValue))
			{
				// Outcome of the APE lookup on the next line.
				BusinessResult result;
				// Same lookup as in the Initialized handler, keyed on the newly stored code.
				APE2 ape2 = e.EntityView.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireAPE2(new APE2() { Id = e.CurrentValue }, out result);
				// The activity label is overwritten only when a non-empty label was found.
				if (e.EntityView.CheckBusinessResult(result) && !string.IsNullOrEmpty(ape2.Libelle))
				{
					// CodeAPELibelle keeps the full label, whatever its length.
					e.EntityView.CodeAPELibelle = ape2.Libelle;
					// fixe le libellé pour la partie PGI
					if (ape2.Libelle.Length > LibelleActiviteProperty.MaxLength)
					{
						// The literal 40 equals the MaxLength set on LibelleActiviteProperty. For
						// example, a 55-character label puts its first 40 characters into
						// LibelleActivite, while CodeAPELibelle still shows all 55.
						e.EntityView.LibelleActivite = ape2.Libelle.Substring(0, 40);
					}
					else
					{
						// Labels of 40 characters or fewer are copied whole.
						e.EntityView.LibelleActivite = ape2.Libelle;
					}
				}
				else
				{
					// Unknown code: the display shows the code itself and LibelleActivite is left
					// unchanged.
					e.EntityView.CodeAPELibelle = e.CurrentValue;
				}
			}
			else
				e.EntityView.CodeAPELibelle = null;
		}
		
		/// <summary>
		/// Gestion de la validation des dates : la date de cessation ne doit pas être antérieur à la date de création
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void DateCessationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>> e)
		{
			// Only edits made through the UI are checked; values set in code, such as by the copy
			// methods, skip this comparison.
			if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
			{
				// An error is raised when the current creation date is later than the proposed
				// cessation date. How a missing date on either side is treated is decided inside
				// DateHelper.IsGreaterThan.
				if (DateHelper.IsGreaterThan(e.EntityView.DateCreation, e.ProposedValue))
				{
					// Captured so the error lambda below refers to the entity's DateCessation
					// property.
					EtablissementEntrepriseUI entiteCourante = e.EntityView.Entity;
					
					// An error is added, but CancelValue is not set here; the refusal is carried
					// only through BusinessResult.
					e.BusinessResult.AddError(()=> entiteCourante.DateCessation, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin,"ComptaGenerale.GestionEntreprises.GestionDossiers.EtablissementsControl.ErreurDateCessationAnterieureDateCreation");

				}
			}
		}		
		
		/// <summary>
		/// Gestion de la validation des dates : la date de création ne doit pas être postérieure à la date de cessation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void DateCreationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<System.DateTime>> e)
		{
			// Same UI-only restriction as the cessation check.
			if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
			{
				// Arguments are swapped compared with the cessation handler: the proposed creation
				// date must not be later than the stored cessation date.
				if (DateHelper.IsGreaterThan(e.ProposedValue, e.EntityView.DateCessation))
				{
					// Captured so the error lambda points at the entity's DateCreation property.
					EtablissementEntrepriseUI entiteCourante = e.EntityView.Entity;
					
					// The error key is shared with the cessation handler, and the error is tied to
					// DateCreation.
					e.BusinessResult.AddError(()=> entiteCourante.DateCreation,  COBusinessErrorKinds.ValeurDebutSuperieureValeurFin,"ComptaGenerale.GestionEntreprises.GestionDossiers.EtablissementsControl.ErreurDateCessationAnterieureDateCreation");

				}
			}
		}
		
		/// <summary>
		/// Gestion de la reprise des coordonnées siège social lorsque c'est le siège social de l'entreprise
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void EstSiegeSocialProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, System.Nullable<bool>> e)
		{
			// Setting the flag to null or false is accepted without any prompt.
			if (e.ProposedValue.HasValue)
			{
				// Only a switch to true asks for confirmation. Answering No sets CancelValue, so
				// the flag and DonneesIdentiquesSiegeSocialRightType stay as they were.
				if (e.ProposedValue.Value == true)
				{
					// Affiche une message de confirmation
					e.CancelValue = (DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.EtablissementsControl.ConfirmationRepriseCoordonneesEtablissement", MessageBoxButton.YesNo) == MessageBoxResult.No);
				}
			}
		}
		/// <summary>
		/// Initialise l'entité établissement
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void EtablissementEntrepriseUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView> e)
		{
			// Each new entity gets its own key.
			e.NewEntity.Id = Guid.NewGuid();
			// Entities created through the view start as secondary and not headquarters, whereas
			// CreerEntiteEtablissementParDefaut sets both flags to true.
			e.NewEntity.EstPrincipal = false;
			// With the flag false, DonneesIdentiquesSiegeSocialRightType starts at Update.
			e.NewEntity.EstSiegeSocial = false;
			// Both address objects get distinct Ids. Pays is left unset here, unlike the "FR"
			// default in CreerEntiteEtablissementParDefaut.
			e.NewEntity.Adresse = new Adresse { Id = System.Guid.NewGuid() };
			// A separate object from Adresse, so editing one address never changes the other.
			e.NewEntity.AdresseCorrespondance = new Adresse { Id = System.Guid.NewGuid() };
			// CoordonneesId gets a fresh Guid, separate from the entity Id.
			e.NewEntity.CoordonneesId = Guid.NewGuid();
			// Starts on the same-as-headquarters type, so AdresseCorrespondanceRightType is Hidden
			// and the partner lookup is hidden.
			e.NewEntity.TypeAdresseCorrespondance = Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.IdemAdrSiegeSocial;
			// Flags the freshly defaulted entity as recordable.
			e.IsRecordable = true;
		}

		/// <summary>
		/// Crée un établissement avec des valeurs par défaut sur l'entité.
		/// </summary>
		/// <returns>Etablissement avec des valeurs par défaut sur l'entité</returns>
		public static EtablissementEntrepriseUI CreerEntiteEtablissementParDefaut()
		{
			// Builds the entity directly, bypassing the view's SetDefaultValues handler. It
			// differs from that handler: both flags true, both addresses with Pays "FR" and no
			// address Ids assigned.
			EtablissementEntrepriseUI etablissement = new EtablissementEntrepriseUI
			{
				Id = Guid.NewGuid(),
				EstPrincipal = true,
				EstSiegeSocial = true,
				Adresse = new Adresse { Pays = "FR" },
				AdresseCorrespondance = new Adresse { Pays = "FR" },
				TypeAdresseCorrespondance = Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.IdemAdrSiegeSocial,
				CoordonneesId = Guid.NewGuid()
			};
			// The entity is returned without being wrapped in a view, so no descriptor handler has
			// run on these values.
			return etablissement;
		}
		
		/// <summary>
		/// CodeAPE + LibelléCodeAPE
		/// </summary>
		public string CodeAPELibelle
		{
			// Display-only value written by the Initialized handler and by
			// CodeAPEProperty_Changed.
			get { return GetValue(CodeAPELibelleProperty); }
			// Set through its own ViewValueProperty descriptor, not one of the EntityValueProperty
			// fields.
			set { SetValue(CodeAPELibelleProperty, value); }
		}
		/// <summary>
		/// Renvoi la nature de l'établissement.Convertit une valeur boolean<see cref="Boolean"/> en une énum de nature<see cref="NatureEtablissement"/>  Pour gérer des combos.
		/// </summary>
		/// <returns>Une énum <see cref="NatureEtablissement"/>Nature de l'établissement </returns>
		public NatureEtablissement NatureEtablissement
		{
			// Principal only when EstPrincipal is exactly true; both null and false give
			// Secondaire.
			get
			{
				if (this.EstPrincipal == true)
					return NatureEtablissement.Principal;
				else
					return NatureEtablissement.Secondaire;
			}
			// Converts the combo value back into the EstPrincipal flag.
			set
			{
				// Any value other than Principal stores false, so this setter never writes null.
				this.EstPrincipal = (value == NatureEtablissement.Principal);
			}
		}
		/// <summary>
		/// Siren
		/// </summary>
		public string Siren
		{
			// Not assigned anywhere in this class; its only use here is as the first part of
			// Siret.
			get { return GetValue(SirenProperty); }
			// Set through SirenProperty, which, like CodeAPELibelleProperty, is a
			// ViewValueProperty.
			set { SetValue(SirenProperty, value); }
		}
		/// <summary>
		/// Droit de rendre accessibles l'adresse, l'email, le téléphone, le fax du siège social pour l'établissement
		/// </summary>
		[Lanlavik.Data.DependOn("EstSiegeSocial")]
		public RightType DonneesIdentiquesSiegeSocialRightType
		{
			get
			{
				// Null and false both leave the copied headquarters fields editable; only true
				// locks them.
				if (this.EstSiegeSocial == false || !this.EstSiegeSocial.HasValue)
				{
					// Définit comme disponible
					return RightType.Update;
				}
				else
					// Définit comme lecture seule
					return RightType.ReadOnly;
			}

		}
		
		/// <summary>
		/// Droit sur le type d'établissement principal ou secondaire
		/// </summary>
		[Lanlavik.Data.DependOn("EstPrincipal")]
		public RightType EstEtablissementPrincipalRightType
		{
			get
			{
				// A null EstPrincipal is passed to the conversion as false.
				return RightTypeHelper.ReadOnlyToRightType(EstPrincipal.GetValueOrDefault());
			}
		}

		/// <summary>
		/// Droit sur l'association en fonction du type d'adresse
		/// </summary>
		[Lanlavik.Data.DependOn("TypeAdresseCorrespondance")]
		public RightType AssocieLookupRightType
		{
			get
			{
				// The partner lookup is editable only for Associe; every other value, null
				// included, hides it.
				if (TypeAdresseCorrespondance == Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.Associe)
				{
					// Définit comme disponible
					return RightType.Update;
				}
				else
					// Définit comme indisponible
					return RightType.Hidden;
			}
		}

		/// <summary>
		/// Droit sur l'adresse en fonction du type d'adresse
		/// </summary>
		[Lanlavik.Data.DependOn("TypeAdresseCorrespondance")]
		public RightType AdresseCorrespondanceRightType
		{
			get
			{
				// Three explicit cases: same as headquarters hides the address, a partner address
				// is shown read-only because it is copied, and Autre lets the user type it.
				switch (this.TypeAdresseCorrespondance)
				{
					// Définit comme indisponible
					case Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.IdemAdrSiegeSocial:
						// Hidden because the registered office address applies.
						return RightType.Hidden;
					// Définit comme lecture seule
					case Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.Associe:
						// Read-only because the fields are filled from the partner.
						return RightType.ReadOnly;
					// Définit comme disponible
					case Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.Autre:
						// Editable because the user supplies the address.
						return RightType.Update;
				}

				// A null type, or any enum value without a case above, also hides the address.
				return RightType.Hidden;
			}
		}
		
		/// <summary>
		/// Type de droits sur les établissements
		/// </summary>
		public RightType EtablissementsRightType
		{
			// Read and written through its ViewValueProperty; no handler in this class assigns it.
			get { return GetValue(EtablissementsRightTypeProperty); }
			// Goes through SetValue on EtablissementsRightTypeProperty.
			set { SetValue(EtablissementsRightTypeProperty, value); }
		}
		/// <summary>
		/// Droit sur les coordonnées d'un l'associé
		/// </summary>
		[Lanlavik.Data.DependOn("TypeAdresseCorrespondance")]
		public RightType LibelleAssocieAdresseRightType
		{
			get
			{
				// Same rule as AssocieLookupRightType, applied to the partner's displayed details.
				if (this.TypeAdresseCorrespondance == Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.Associe)
				{
					// Définit comme disponible
					return RightType.Update;
				}
				else
					// Définit comme indisponible
					return RightType.Hidden;
			}
		}
		/// <summary>
		/// SIRET : SIREN + NIC
		/// </summary>
		[Lanlavik.Data.DependOn("Siren")]
		[Lanlavik.Data.DependOn("NIC")]
        public string Siret
        {
            get
            {
                // Stays null unless both parts are present.
                string siret = null;
                // Plain concatenation with no length or digit check. For example, a nine-character
                // Siren and a five-digit NIC give a 14-character SIRET.
                if (!string.IsNullOrEmpty(Siren) && !string.IsNullOrEmpty(NIC))
                    siret = this.Siren + this.NIC;
                // Null whenever either Siren or NIC is null or empty.
                return siret;
            }
        }


        /// <summary>
        /// Recopie les Coordonnées de l'entreprise dans l'établissement
        /// Utilisée pour la création d'un établissement par la page hote,
        /// vu qu'il n'est pas possible de recopier tout l'objet dans ce cas la
        /// car il y a un problème de concurrence sur les opérations!
        /// </summary>
        /// <param name="entrepriseUIView"></param>
        public void RecopieDonneesCoordonneesEnreprise(EntrepriseUIView entrepriseUIView)
        {
            // A null view or a null Identification copies nothing. Coordonnees is read without its
            // own null test.
            if (entrepriseUIView != null && entrepriseUIView.Identification != null)
            {
                // A company keeps its denomination. Any other type builds the name
                // from Nom and Prenom, with an empty first part passed to GenereNomComplet.
                if (entrepriseUIView.Identification.TypeEntreprise == TypeDenomination.Societe)
                {
                    // Values are written with SetValueWithoutEdit instead of the setters, so no
                    // BeginEdit/EndEdit is opened, unlike RecopieDonneesCoordonneesEntreprise.
                    this.SetValueWithoutEdit(EtablissementEntrepriseUIView.DenominationProperty, entrepriseUIView.Identification.Denomination);
                }
                else
                {
                    // Individual companies get a name built from Nom and Prenom.
                    string valeur = FicheEntrepriseRules.GenereNomComplet("", entrepriseUIView.Identification.Nom, entrepriseUIView.Identification.Prenom);
                    // Written straight into DenominationProperty, like the company case.
                    this.SetValueWithoutEdit(EtablissementEntrepriseUIView.DenominationProperty, valeur);
                }

                // NomCommercial is copied for every enterprise type.
                this.SetValueWithoutEdit(NomCommercialProperty, entrepriseUIView.Identification.NomCommercial);

                // Telephone fixe
                this.SetValueWithoutEdit(TelephoneFixeProperty, entrepriseUIView.Identification.Coordonnees.TelephoneFixe);

                // Telephone portable
                this.SetValueWithoutEdit(TelephonePortableProperty, entrepriseUIView.Identification.Coordonnees.TelephonePortable);

                // Fax
                this.SetValueWithoutEdit(FaxProperty, entrepriseUIView.Identification.Coordonnees.TelephoneFax);

                // Email
                this.SetValueWithoutEdit(EmailProperty, entrepriseUIView.Identification.Coordonnees.Email);

                // Siteweb
                this.SetValueWithoutEdit(SiteWebProperty, entrepriseUIView.Identification.Coordonnees.SiteWeb);

                // Forces the same-as-headquarters type without an edit session, which hides the
                // correspondence address through AdresseCorrespondanceRightType.
                this.SetValueWithoutEdit(TypeAdresseCorrespondanceProperty, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.IdemAdrSiegeSocial);

                // Without a registered office address, the establishment address is left as it
                // was, while names and contact fields have already been overwritten.
                if (entrepriseUIView.Identification.AdresseSiegeSocial != null)
                {
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.IdProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Id);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.PaysProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Pays);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.LibelleAdresseProperty, entrepriseUIView.Identification.AdresseSiegeSocial.LibelleAdresse);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.ComplementProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Complement);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.CodePostalProperty, entrepriseUIView.Identification.AdresseSiegeSocial.CodePostal);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.CommuneProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Commune);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.CodeInseeCommuneProperty, entrepriseUIView.Identification.AdresseSiegeSocial.CodeInseeCommune);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.DepartementProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Departement);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.ProvinceProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Province);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.BoitePostaleProperty, entrepriseUIView.Identification.AdresseSiegeSocial.BoitePostale);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.CodePostalBureauDistribProperty, entrepriseUIView.Identification.AdresseSiegeSocial.CodePostalBureauDistrib);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.CommuneBureauDistribProperty, entrepriseUIView.Identification.AdresseSiegeSocial.CommuneBureauDistrib);
                    ((ViewBase<Adresse>)this.Adresse).SetValueWithoutEdit(AdresseView.CedexProperty, entrepriseUIView.Identification.AdresseSiegeSocial.Cedex);
                }
            }
        }
        
        /// <summary>
        /// Recopie les Données d'immatriculation de l'entreprise dans l'établissement
        /// Utilisée pour la création d'un établissement par la page hote,
        /// vu qu'il n'est pas possible de recopier tout l'objet dans ce cas la
        /// car il y a un problème de concurrence sur les opérations!
        /// </summary>
        /// <param name="entrepriseUIView"></param>
        public void RecopieDonneesImmatriculation(EntrepriseUIView entrepriseUIView)
        {
            // Only the view itself is tested for null; Immatriculation is read directly.
            if (entrepriseUIView != null)
            {
                // Recopie les données immatriculations
                this.SetValueWithoutEdit(NICProperty, entrepriseUIView.Immatriculation.CodeNic);
                // The code is written through SetValueWithoutEdit rather than the CodeAPE setter.
                this.SetValueWithoutEdit(CodeAPEProperty, entrepriseUIView.Immatriculation.CodeApe2);
                // The activity label comes from the enterprise, so the establishment takes the
                // enterprise's text rather than one derived from the APE code.
                this.SetValueWithoutEdit(LibelleActiviteProperty, entrepriseUIView.Immatriculation.LibelleActivite);
            }
        }
        
		/// <summary>
		/// Remplit les coordonnées de l'adresse de correspondance à partir de l'associé de l'adresse
		/// </summary>
		/// <param name="associeUIView">fiche d'un associé</param>
		public void RecopieDonneesAdresseCorrespondanceAssocie(AssocieUIView associeUIView)
		{
            // The null-conditional yields null when associeUIView is null, so a missing view or a
            // partner without an address copies nothing.
            if (associeUIView?.Identification.Adresse != null)
			{
				// The correspondence address takes the partner address Id.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.IdProperty, associeUIView.Identification.Adresse.Id);

                // The partner address uses other field names: PaysCodeIso feeds Pays, Rue feeds
                // LibelleAdresse and Ville feeds Commune.
                AdresseCorrespondance.SetValueWithoutEdit(AdresseView.PaysProperty, associeUIView.Identification.Adresse.PaysCodeIso);
                // Rue becomes LibelleAdresse.
                AdresseCorrespondance.SetValueWithoutEdit(AdresseView.LibelleAdresseProperty, associeUIView.Identification.Adresse.Rue);
				// Complement keeps the same name on both sides.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.ComplementProperty, associeUIView.Identification.Adresse.Complement);
                // Ville becomes Commune.
                AdresseCorrespondance.SetValueWithoutEdit(AdresseView.CommuneProperty, associeUIView.Identification.Adresse.Ville);
                // The postal code is copied as text; IdCodePostal is not resolved here, unlike
                // IdAssocieAdresseCorrespondanceProperty_Changed.
                AdresseCorrespondance.SetValueWithoutEdit(AdresseView.CodePostalProperty, associeUIView.Identification.Adresse.CodePostal);
                // CodeInsee becomes CodeInseeCommune.
                AdresseCorrespondance.SetValueWithoutEdit(AdresseView.CodeInseeCommuneProperty, associeUIView.Identification.Adresse.CodeInsee);
				// ComplementCedex becomes Cedex.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.CedexProperty, associeUIView.Identification.Adresse.ComplementCedex);
				// Department text is copied as is.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.DepartementProperty, associeUIView.Identification.Adresse.Departement);
				// ComplementVille becomes CommuneBureauDistrib.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.CommuneBureauDistribProperty, associeUIView.Identification.Adresse.ComplementVille);
				// Province text is copied with no ProvinceId.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.ProvinceProperty, associeUIView.Identification.Adresse.Province);
				// ComplementBoitePostale becomes BoitePostale. CodePostalBureauDistrib is not
				// among the fields this method copies.
				AdresseCorrespondance.SetValueWithoutEdit(AdresseView.BoitePostaleProperty, associeUIView.Identification.Adresse.ComplementBoitePostale);
			}
		}
		
		/// <summary>
		/// Recopie les champs coordonnées de l'entreprise sur l'établissement.
		/// </summary>
		/// <param name="entrepriseUIView">Une VueEntreprise</param>
		public void RecopieDonneesCoordonneesEntreprise(EntrepriseUIView entrepriseUIView)
		{
			// A null view copies nothing and opens no edit session.
			if (entrepriseUIView != null)
			{
                // Pour ne pas utiliser SetValue dans EnHerityCoordonnees, on init le BeginEdit avant
				if (!IsEditing)
					BeginEdit();
				
				// A null Identification skips all copying, but the edit opened above is still
				// closed and reopened below.
				if (entrepriseUIView.Identification != null)
				{
					// Same denomination rule as RecopieDonneesCoordonneesEnreprise, but values go
					// through the public setters inside the edit session.
					if (entrepriseUIView.Identification.TypeEntreprise == TypeDenomination.Societe)
					{
						// Companies keep their own denomination.
						this.Denomination = entrepriseUIView.Identification.Denomination;
					}
					else
					{
						// Other enterprise types get a name built from Nom and Prenom.
						string valeur = FicheEntrepriseRules.GenereNomComplet("", entrepriseUIView.Identification.Nom, entrepriseUIView.Identification.Prenom);
						// Assigned through the setter, inside the open edit.
						this.Denomination = valeur;
					}
					// Copied for every enterprise type.
					this.NomCommercial = entrepriseUIView.Identification.NomCommercial;
					
					// Coordonnees is read without a null test.
					this.TelephoneFixe = entrepriseUIView.Identification.Coordonnees.TelephoneFixe;
					// Mobile number from the enterprise's Coordonnees.
					this.TelephonePortable = entrepriseUIView.Identification.Coordonnees.TelephonePortable;
					// The enterprise's TelephoneFax feeds the establishment's Fax.
					this.Fax = entrepriseUIView.Identification.Coordonnees.TelephoneFax;
					// Copied through the Email setter.
					this.Email = entrepriseUIView.Identification.Coordonnees.Email;
					// Copied through the SiteWeb setter.
					this.SiteWeb = entrepriseUIView.Identification.Coordonnees.SiteWeb;
					
					// The Changing handler on this property queries partners only for Associe, so
					// this value passes without a lookup.
					this.TypeAdresseCorrespondance = Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance.IdemAdrSiegeSocial;
					
					// Without a registered office address, the establishment address keeps its
					// current fields.
					if (entrepriseUIView.Identification.AdresseSiegeSocial != null)
					{
						// The nested address has its own edit session, separate from the one
						// opened on this view.
						this.Adresse.BeginEdit();
						// The establishment address takes the registered office address Id.
						this.Adresse.Id = entrepriseUIView.Identification.AdresseSiegeSocial.Id;
						// Country comes from the registered office address.
						this.Adresse.Pays = entrepriseUIView.Identification.AdresseSiegeSocial.Pays;
						// Street line of the registered office address.
						this.Adresse.LibelleAdresse = entrepriseUIView.Identification.AdresseSiegeSocial.LibelleAdresse;
						// Complement is copied by the same name.
						this.Adresse.Complement = entrepriseUIView.Identification.AdresseSiegeSocial.Complement;
						// The postal code is copied as text, without resolving IdCodePostal.
						this.Adresse.CodePostal = entrepriseUIView.Identification.AdresseSiegeSocial.CodePostal;
						// Commune text from the registered office address.
						this.Adresse.Commune = entrepriseUIView.Identification.AdresseSiegeSocial.Commune;
						// INSEE code of the commune.
						this.Adresse.CodeInseeCommune = entrepriseUIView.Identification.AdresseSiegeSocial.CodeInseeCommune;
						// Department text.
						this.Adresse.Departement = entrepriseUIView.Identification.AdresseSiegeSocial.Departement;
						// Province text.
						this.Adresse.Province = entrepriseUIView.Identification.AdresseSiegeSocial.Province;
						// Postal box.
						this.Adresse.BoitePostale = entrepriseUIView.Identification.AdresseSiegeSocial.BoitePostale;
						// Distribution office postal code, which this copy includes.
						this.Adresse.CodePostalBureauDistrib = entrepriseUIView.Identification.AdresseSiegeSocial.CodePostalBureauDistrib;
						// Distribution office commune, which this copy includes.
						this.Adresse.CommuneBureauDistrib = entrepriseUIView.Identification.AdresseSiegeSocial.CommuneBureauDistrib;
						// Last copied field.
						this.Adresse.Cedex = entrepriseUIView.Identification.AdresseSiegeSocial.Cedex;
					}
                }
                // EndEdit commits the copied values and can throw ValidationViewException, for
                // example when a field check fails.
                try
                {
                    // Refresh runs only when EndEdit succeeded; a thrown validation error skips it
                    // and goes to the warning.
                    EndEdit();

                    // Pour mettre a jour les données de IsDirty.
                    Refresh();
                }
                catch (ValidationViewException ex)
                {
                    // An empty exception message shows no dialog, so the failure passes silently.
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        // The failure is shown as a warning; it is not rethrown to the caller.
                        DialogBox.Warning(ex.Message);
                    }
                }
                
                // Reopens an edit whenever none is active, so the form stays editable after a
                // successful commit.
                if (!IsEditing)
					BeginEdit();
			}
		}
		
		/// <summary>
		/// Recopie les données d'immatriculations de l'entreprise sur l'établissement.
		/// </summary>
		/// <param name="entrepriseUIView">Une VueEntreprise</param>
		public void RecopieDonneesImmatriculationEntreprise(EntrepriseUIView entrepriseUIView)
		{
			// A null view skips this block, though the trailing BeginEdit below still runs.
			if (entrepriseUIView != null)
			{
				
				// Values go through the setters inside an edit session, unlike
				// RecopieDonneesImmatriculation.
				if (!IsEditing)
					BeginEdit();
				
				// A null Immatriculation copies nothing but still commits and refreshes.
				if (entrepriseUIView.Immatriculation != null)
				{
					// NIC comes from the enterprise's registration data.
					this.NIC = entrepriseUIView.Immatriculation.CodeNic;
					// CodeAPE is assigned before LibelleActivite, so the enterprise's activity
					// label is written last, even if CodeAPEProperty_Changed fills LibelleActivite
					// from the APE label.
					this.CodeAPE = entrepriseUIView.Immatriculation.CodeApe2;
					// The enterprise's label is the final value of LibelleActivite.
					this.LibelleActivite = entrepriseUIView.Immatriculation.LibelleActivite;
				}
                // Same commit-then-refresh sequence as RecopieDonneesCoordonneesEntreprise.
                try
                {
                    // Refresh below runs only if EndEdit does not throw.
                    EndEdit();

                    // Pour mettre a jour les données de IsDirty.
                    this.Refresh();
                }
                catch(ValidationViewException ex)
                {
                    // Validation failures with a message become a warning; an empty message is
                    // ignored.
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        // Shown as a warning, not rethrown.
                        DialogBox.Warning(ex.Message);
                    }
                }

            }
            // Sits outside the null test, so even a null argument leaves the view in edit mode.
            if (!IsEditing)
				BeginEdit();
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			// Reads the entity key through IdProperty.
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Denomination
		{
			get { return GetValue(DenominationProperty); }
			// Goes through SetValue on DenominationProperty, the descriptor that carries the
			// 80-character cap.
			set { SetValue(DenominationProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomCommercial
		{
			get { return GetValue(NomCommercialProperty); }
			set { SetValue(NomCommercialProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCreation
		{
			get { return GetValue(DateCreationProperty); }
			// Goes through SetValue on DateCreationProperty; its Changing handler checks only when
			// the trigger is ByUI.
			set { SetValue(DateCreationProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCessation
		{
			get { return GetValue(DateCessationProperty); }
			// Goes through SetValue on DateCessationProperty; its Changing handler checks only
			// when the trigger is ByUI.
			set { SetValue(DateCessationProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NIC
		{
			get { return GetValue(NICProperty); }
			set { SetValue(NICProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeAPE
		{
			get { return GetValue(CodeAPEProperty); }
			// Assigning here goes through CodeAPEProperty, whose Changed handler recomputes the
			// APE label.
			set { SetValue(CodeAPEProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleActivite
		{
			get { return GetValue(LibelleActiviteProperty); }
			set { SetValue(LibelleActiviteProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstPrincipal
		{
			get { return GetValue(EstPrincipalProperty); }
			// NatureEtablissement reads and writes the value behind this flag.
			set { SetValue(EstPrincipalProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSiegeSocial
		{
			get { return GetValue(EstSiegeSocialProperty); }
			// Goes through EstSiegeSocialProperty, whose Changing handler prompts when the value
			// becomes true.
			set { SetValue(EstSiegeSocialProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Tiers.AdresseView Adresse
		{
			// Getter only. The nested AdresseView is edited field by field, never replaced through
			// this property.
			get { return GetValue(AdresseProperty); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance? TypeAdresseCorrespondance
		{
			get { return GetValue(TypeAdresseCorrespondanceProperty); }
			// Goes through TypeAdresseCorrespondanceProperty, whose Changing handler may cancel
			// Associe.
			set { SetValue(TypeAdresseCorrespondanceProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> IdAssocieAdresseCorrespondance
		{
			get { return GetValue(IdAssocieAdresseCorrespondanceProperty); }
			// A non-empty value triggers the copy of the partner's address into
			// AdresseCorrespondance.
			set { SetValue(IdAssocieAdresseCorrespondanceProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Tiers.AdresseView AdresseCorrespondance
		{
			// Getter only, like Adresse. It is the target of both partner-address copy routines.
			get { return GetValue(AdresseCorrespondanceProperty); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TelephoneFixe
		{
			get { return GetValue(TelephoneFixeProperty); }
			set { SetValue(TelephoneFixeProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TelephonePortable
		{
			get { return GetValue(TelephonePortableProperty); }
			set { SetValue(TelephonePortableProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Email
		{
			get { return GetValue(EmailProperty); }
			set { SetValue(EmailProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Fax
		{
			get { return GetValue(FaxProperty); }
			set { SetValue(FaxProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string SiteWeb
		{
			get { return GetValue(SiteWebProperty); }
			set { SetValue(SiteWebProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CoordonneesId
		{
			// Read through CoordonneesIdProperty; assigned only on the two creation paths.
			get { return GetValue(CoordonneesIdProperty); }
			set { SetValue(CoordonneesIdProperty, value); }
		}
	}
}
