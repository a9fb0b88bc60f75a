/*
 * Presents one form entry (EtatForme) of a report version for editing, exposing the entity's
 * fields as view properties and adding state that lives only in the view. Seven recipient
 * checkboxes are loaded from ListeDestinataire when the view is initialized. They are written back
 * into that list when it validates, after which a form-existence check is merged into the result.
 * Setting IdentifiantEtatForme spreads the key into CodeForme, PerimetreIdForme and TypeFormeId
 * and copies the form's images, while LibelleForme reads the label through the same key. The
 * parent view must be a ParamVersionEtatView: default values, the multi-recipient right and the
 * move up/down commands all read its ListeEtatForme.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat
{
	/// <summary>
	/// Handlers are static and wired once in the static constructor; each one reaches the affected
	/// instance through e.EntityView rather than through a per-instance subscription.
	/// </summary>
	public class EtatFormeView : EntityViewBase<EtatForme>
	{
		#region Propriétés

		/// <summary>
		/// Critères de génération
		/// </summary>
		public static readonly EntityReferenceProperty<EtatForme, EtatFormeView, CriteresEditionBase, IViewBase<CriteresEditionBase>> CriteresGenerationProperty = new EntityReferenceProperty<EtatForme, EtatFormeView, CriteresEditionBase, IViewBase<CriteresEditionBase>>("CriteresGeneration");

		/// <summary>
		/// Read-only reference to the generation criteria view, resolved through
		/// CriteresGenerationProperty from the entity member named CriteresGeneration.
		/// </summary>
		public IViewBase<CriteresEditionBase> CriteresGeneration { get { return GetValue(CriteresGenerationProperty); } }
		#endregion

		#region Liste Destinataires

		/// <summary>
		/// The seven recipient flags are view values, not entity fields. They are filled from
		/// ListeDestinataire in EtatFormeViewInstance_Initialized and turned back into list entries
		/// in EtatFormeViewInstance_Validating, so a new recipient kind needs a flag, a switch case
		/// and a MettreAJourListeDestinataire call.
		/// </summary>
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireClientProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireClient", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireBanqueProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireBanque", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireGreffeProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireGreffe", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireOGAProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireOGA", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireAutreProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireAutre", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireInterneProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireInterne", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<EtatFormeView, bool> EstDestinataireAdministrationProperty = new ViewValueProperty<EtatFormeView, bool>("EstDestinataireAdministration", ViewPropertyOptions.None);

		public bool EstDestinataireClient
		{
			get { return GetValue(EstDestinataireClientProperty); }
			set { SetValue(EstDestinataireClientProperty, value); }
		}

		public bool EstDestinataireBanque
		{
			get { return GetValue(EstDestinataireBanqueProperty); }
			set { SetValue(EstDestinataireBanqueProperty, value); }
		}

		public bool EstDestinataireGreffe
		{
			get { return GetValue(EstDestinataireGreffeProperty); }
			set { SetValue(EstDestinataireGreffeProperty, value); }
		}

		public bool EstDestinataireOGA
		{
			get { return GetValue(EstDestinataireOGAProperty); }
			set { SetValue(EstDestinataireOGAProperty, value); }
		}

		public bool EstDestinataireAutre
		{
			get { return GetValue(EstDestinataireAutreProperty); }
			set { SetValue(EstDestinataireAutreProperty, value); }
		}

		public bool EstDestinataireInterne
		{
			get { return GetValue(EstDestinataireInterneProperty); }
			set { SetValue(EstDestinataireInterneProperty, value); }
		}

		public bool EstDestinataireAdministration
		{
			get { return GetValue(EstDestinataireAdministrationProperty); }
			set { SetValue(EstDestinataireAdministrationProperty, value); }
		}

		#endregion

		#region Propriété de représentation du formulaire

		#region Cellule dynamique

		/// <summary>
		/// A new DynamicCell is built on every read from this view and the Image1 property name,
		/// typed as an image path; no cell instance is kept between reads.
		/// </summary>
		public DynamicCell DynamicCellImage1
		{
			get { return new DynamicCell(this, Image1Property.Name, DynamicDataType.ImagePath); }
		}

		/// <summary>
		/// Same construction as DynamicCellImage1, bound to the Image2 property name.
		/// </summary>
		public DynamicCell DynamicCellImage2
		{
			get { return new DynamicCell(this, Image2Property.Name, DynamicDataType.ImagePath); }
		}

		#endregion

		/// <summary>
		/// Only the setter below stores into this property; its Changed handler then copies the key
		/// parts into the three entity fields.
		/// </summary>
		public static readonly ViewValueProperty<EtatFormeView, IdentifiantForme> IdentifiantEtatFormeProperty = new ViewValueProperty<EtatFormeView, IdentifiantForme>(
		"IdentifiantEtatForme", ViewPropertyOptions.None);

		public IdentifiantForme IdentifiantEtatForme
		{
			// The getter ignores the stored value and rebuilds the key from CodeForme,
			// PerimetreIdForme and TypeFormeId, replacing null parts with their default values, so
			// a read after a set returns what the Changed handler wrote into those fields.
			get
			{
				return new IdentifiantForme
				{
					Code = CodeForme,
					PerimetreId = PerimetreIdForme.GetValueOrDefault(),
					TypeForme = TypeFormeId.GetValueOrDefault()
				};
			}
			set { SetValue(IdentifiantEtatFormeProperty, value); }
		}

		/// <summary>
		/// The DependOn attributes tie this computed label to the three key fields so it is
		/// re-evaluated whenever any of them changes.
		/// </summary>
		[DependOn("CodeForme")]
		[DependOn("TypeFormeId")]
		[DependOn("PerimetreIdForme")]
		public string LibelleForme
		{
			get
			{
				// Looks the form up by type, perimeter and code; a null type or perimeter is
				// passed as its default value.
				Forme uneForme = Module.InstanceFor<FormeQueryDataProvider>(FormeQueryDataProvider.Description).KeyToEntity(TypeFormeId.GetValueOrDefault(),
					PerimetreIdForme.GetValueOrDefault(), CodeForme);

				if (uneForme != null)
				{
					// Side effect on read: while the entry is being added, each evaluation copies
					// the form's label into LibelleTitre, so choosing a form pre-fills the title;
					// for an existing entry the title is left as it is.
					if (IsAdding)
					{
						LibelleTitre = uneForme.Libelle;
					}
					return uneForme.Libelle;
				}
				// With no matching form the label is empty and LibelleTitre is not touched.
				return string.Empty;
			}
		}

		#endregion

		#region Initialisation

		/// <summary>
		/// Static field initializers run before this body, so every descriptor subscribed here
		/// already exists; the handlers then apply to every instance of the view.
		/// </summary>
		static EtatFormeView()
		{
			EtatFormeViewInstance.Initialized += EtatFormeViewInstance_Initialized;
			EtatFormeViewInstance.SetDefaultValues += EtatFormeViewInstance_SetDefaultValues;
			EtatFormeViewInstance.Validating += EtatFormeViewInstance_Validating;
			IdentifiantEtatFormeProperty.Changed += IdentifiantEtatFormeProperty_Changed;
			MdeAffichageSommaireProperty.Changed += MdeAffichageSommaireProperty_Changed;
		}

		private static void EtatFormeViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EtatForme, EtatFormeView> e)
		{
			// Initialisation triggered by SetValues is skipped, so the recipient flags and the
			// condition list are not recomputed when values are pushed into the view that way.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}

			if (e.EntityView.IsAdding)
			{
				// The parent must be a ParamVersionEtatView. Only when its multi-recipient right
				// is Update does a new entry start with all seven recipients checked; otherwise
				// the flags keep their initial values.
				if ((e.EntityView.ParentView as ParamVersionEtatView).EstMultiDestinataireRightType.Equals(RightType.Update))
				{
					e.EntityView.EstDestinataireAdministration = true;
					e.EntityView.EstDestinataireAutre = true;
					e.EntityView.EstDestinataireBanque = true;
					e.EntityView.EstDestinataireClient = true;
					e.EntityView.EstDestinataireGreffe = true;
					e.EntityView.EstDestinataireInterne = true;
					e.EntityView.EstDestinataireOGA = true;
				}
			}
			else if (!e.EntityView.ListeDestinataire.IsNullOrEmpty())
			{
				foreach (EtatFormeDestinataireView destinataireView in e.EntityView.ListeDestinataire)
				{
					// A recipient value other than the seven handled cases matches no branch and
					// is ignored.
					switch (destinataireView.Destinataire)
					{
						case DestinataireEdition.Administration:
							e.EntityView.EstDestinataireAdministration = true;
							break;
						case DestinataireEdition.Autre:
							e.EntityView.EstDestinataireAutre = true;
							break;
						case DestinataireEdition.Banque:
							e.EntityView.EstDestinataireBanque = true;
							break;
						case DestinataireEdition.Client:
							e.EntityView.EstDestinataireClient = true;
							break;
						case DestinataireEdition.Greffe:
							e.EntityView.EstDestinataireGreffe = true;
							break;
						case DestinataireEdition.Interne:
							e.EntityView.EstDestinataireInterne = true;
							break;
						case DestinataireEdition.OGA:
							e.EntityView.EstDestinataireOGA = true;
							break;
					}
				}
			}

			// Makes sure the entity holds a visibility-condition list, replacing a null or empty
			// one with a new empty list, so later code can add filter elements without testing for
			// null.
			if (e.EntityView.ListeConditionVisibilite.IsNullOrEmpty())
			{
				e.EntityView.Entity.ListeConditionVisibilite = new List<FilterElement>();
			}
		}

		private static void EtatFormeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EtatForme, EtatFormeView> e)
		{
			// Each new entry gets a fresh Guid, no summary display, and empty recipient and
			// condition lists.
			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.MdeAffichageSommaire = ModeAffichageSommaire.Aucun;
			e.NewEntity.ListeDestinataire = new List<EtatFormeDestinataire>();
			e.NewEntity.ListeConditionVisibilite = new List<FilterElement>();
			// Ordre is taken from the parent's ListeEtatForme count at creation: with the parent
			// list counting 3, the new entry gets Ordre 3. The move commands later compare Ordre
			// with that count.
			e.NewEntity.Ordre = (e.EntityView.ParentView as ParamVersionEtatView).ListeEtatForme.Count;
		}

		private static void EtatFormeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EtatForme, EtatFormeView> e)
		{
			// The flags are written into ListeDestinataire before the existence check is merged
			// into e.BusinessResult; the order of the seven calls does not matter because each
			// touches only its own recipient.
			MettreAJourListeDestinataire(e, DestinataireEdition.Administration, e.EntityView.EstDestinataireAdministration);
			MettreAJourListeDestinataire(e, DestinataireEdition.Autre, e.EntityView.EstDestinataireAutre);
			MettreAJourListeDestinataire(e, DestinataireEdition.Banque, e.EntityView.EstDestinataireBanque);
			MettreAJourListeDestinataire(e, DestinataireEdition.Client, e.EntityView.EstDestinataireClient);
			MettreAJourListeDestinataire(e, DestinataireEdition.Greffe, e.EntityView.EstDestinataireGreffe);
			MettreAJourListeDestinataire(e, DestinataireEdition.Interne, e.EntityView.EstDestinataireInterne);
			MettreAJourListeDestinataire(e, DestinataireEdition.OGA, e.EntityView.EstDestinataireOGA);

			e.BusinessResult.Merge(EtatUIRules.ConstrolerExistenceForme(e.EntityView));
		}

		/// <summary>
		/// Ajoute ou retire le destinataire de la liste selon qu'il est coché ou non
		/// </summary>
		private static void MettreAJourListeDestinataire(EntityInstancePropertyValidatingEventArgs<EtatForme, EtatFormeView> e, DestinataireEdition destinataire, bool estCoche)
		{
			// Adds an entry only when none with this recipient exists, so repeated validations
			// create no duplicates; the new EtatFormeDestinataire carries only the recipient
			// value.
			if (estCoche && e.EntityView.ListeDestinataire.FirstOrDefault(x => x.Destinataire.Equals(destinataire)) == null)
			{
				e.EntityView.ListeDestinataire.AddEntity(new EtatFormeDestinataire { Destinataire = destinataire });
			}

			// When unchecked, every entry with this recipient is removed; the HasElement test
			// skips the removal on an empty list.
			if (!estCoche && e.EntityView.ListeDestinataire.HasElement())
			{
				e.EntityView.ListeDestinataire.RemoveWhere(x => x.Destinataire.Equals(destinataire));
			}
		}

		private static void IdentifiantEtatFormeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtatForme, EtatFormeView, IdentifiantForme> e)
		{
			// Splits the selected key into the three entity fields that the IdentifiantEtatForme
			// getter and LibelleForme read back, then refreshes the images from the chosen form.
			e.EntityView.CodeForme = e.CurrentValue.Code;
			e.EntityView.PerimetreIdForme = e.CurrentValue.PerimetreId;
			e.EntityView.TypeFormeId = e.CurrentValue.TypeForme;
			RemplirImagesForme(e);
		}

		private static void MdeAffichageSommaireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtatForme, EtatFormeView, ModeAffichageSommaire?> e)
		{
			// Choosing Aucun clears both the summary label and the summary expression. A null mode
			// is not equal to Aucun, so it takes the copy branch below like any other mode.
			if (e.CurrentValue.Equals(ModeAffichageSommaire.Aucun))
			{
				e.EntityView.LibelleSommaire = string.Empty;
				e.EntityView.ExpressionSommaire = string.Empty;
				return;
			}

			// Any other mode seeds the summary from the current title label and expression,
			// overwriting whatever summary text was there.
			e.EntityView.LibelleSommaire = e.EntityView.LibelleTitre;
			e.EntityView.ExpressionSommaire = e.EntityView.ExpressionTitre;
		}

		#endregion

		/// <summary>
		/// Alimente la description de la forme composition en fonction du choix de la forme de composition
		/// </summary>
		private static void RemplirImagesForme(UpdatablePropertyChangedEventArgs<EtatForme, EtatFormeView, IdentifiantForme> e)
		{
			//Récupération de la description de forme à partir de la clé
			Forme uneForme = e.EntityView.Module.InstanceFor<FormeQueryDataProvider>(FormeQueryDataProvider.Description).KeyToEntity(e.CurrentValue.TypeForme,
				e.CurrentValue.PerimetreId, e.CurrentValue.Code);

			//Si l'instance d'une forme n'est pas nulle 
			if (uneForme?.Version != null)
			{
				//Alors, Rechercher image 1 à partir du code forme
				e.EntityView.Image1 = uneForme.Version.Image1;

				//Alors, Rechercher image 2 à partir du code forme
				e.EntityView.Image2 = uneForme.Version.Image2;
			}
		}

		public static readonly ViewValueProperty<EtatFormeView, bool> EstCelluleLibelleSommaireReadOnlyProperty = new ViewValueProperty<EtatFormeView, bool>("EstCelluleLibelleSommaireReadOnly");

		/// <summary>
		/// The formula information text is shown only when a title expression is set; a null or
		/// empty expression returns an empty string, so nothing is displayed.
		/// </summary>
		public string LibelleInformationTitre
		{
			get
			{
				if (ExpressionTitre.IsNullOrEmpty())
				{
					return string.Empty;
				}
				return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.CompositionUIControl.InformationFormule");
			}
		}

		/// <summary>
		/// Same rule for the summary expression, using the same resource key as the title.
		/// </summary>
		public string LibelleInformationSommaire
		{
			get
			{
				if (ExpressionSommaire.IsNullOrEmpty())
				{
					return string.Empty;
				}
				return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.CompositionUIControl.InformationFormule");
			}
		}

		
		/// <summary>
		/// Declared as a view value, like the recipient flags, rather than as an entity value.
		/// </summary>
		public static readonly ViewValueProperty<EtatFormeView, string> MemoCriteresProperty = new ViewValueProperty<EtatFormeView, string>("MemoCriteres");

		public string MemoCriteres
		{
			get { return GetValue(MemoCriteresProperty); }
			set { SetValue(MemoCriteresProperty, value); }
		}

		#region Commande

		public static readonly ViewCommandProperty<EtatFormeView> DescendreEtatFormeCommandProperty = new ViewCommandProperty<EtatFormeView>(
			"DescendreEtatFormeCommand",
			(sender, e) =>
			{						
				// Works on the parent's UpdatingEntity list, not on the view list: the rules
				// reorder the entities, then the view list is cleared and reloaded from them so
				// the display follows the new order.
				ParamVersionEtatView versionEtatView = e.EntityView.ParentView as ParamVersionEtatView;
				List<EtatForme> listeEtatForme = versionEtatView.UpdatingEntity.ListeEtatForme;

				// The current position is read before the list is cleared and reloaded, then used
				// to move the selection one step down; for example, moving the entry at position 1
				// leaves the selection at position 2.
				int ancientCurrentPosition = versionEtatView.ListeEtatForme.CurrentPosition;

				EtatFormeRules.DescendreEtatFormeComposition(listeEtatForme, versionEtatView.ListeEtatForme.CurrentPosition);
				versionEtatView.ListeEtatForme.Clear();
				versionEtatView.ListeEtatForme.SetValues(listeEtatForme, false);

				versionEtatView.ListeEtatForme.MoveCurrentToPosition(ancientCurrentPosition + 1);
			},
			(sender, e) =>
			{
				// Without an entity view or a parent view the command stays disabled.
				bool canExecute = false;

				if (e.EntityView != null)
				{
					if (e.EntityView.ParentView != null)
					{
						ParamVersionEtatView versionEtatView = e.EntityView.ParentView as ParamVersionEtatView;						

						// Ordre is compared with the list count, so the entry whose Ordre equals
						// Count cannot move down: with 4 entries, Ordre 3 is enabled and Ordre 4
						// is not. A null Ordre makes the lifted comparison false and disables the
						// command.
						canExecute = !(versionEtatView.ListeEtatForme.IsNullOrEmpty()) &&
						             versionEtatView.ListeEtatForme.Count > 0 &&
						             e.EntityView.Ordre < versionEtatView.ListeEtatForme.Count;
					}
				}

				e.CanExecute = canExecute;
			});

		public ViewCommand DescendreEtatFormeCommand
		{
			get { return GetValue(DescendreEtatFormeCommandProperty); }
		}

		public static readonly ViewCommandProperty<EtatFormeView> MonterEtatFormeCommandProperty = new ViewCommandProperty<EtatFormeView>(
			"MonterEtatFormeCommand",
			(sender, e) =>
			{
				// Mirror of the move-down command: reorders the parent's entity list through
				// RemonterEtatFormeComposition, rebuilds the view list, then moves the selection
				// to the previous position.
				ParamVersionEtatView versionEtatView = e.EntityView.ParentView as ParamVersionEtatView;
				List<EtatForme> listeEtatForme = versionEtatView.UpdatingEntity.ListeEtatForme;

				int ancientCurrentPosition = versionEtatView.ListeEtatForme.CurrentPosition;

				EtatFormeRules.RemonterEtatFormeComposition(listeEtatForme, versionEtatView.ListeEtatForme.CurrentPosition);
				versionEtatView.ListeEtatForme.Clear();
				versionEtatView.ListeEtatForme.SetValues(listeEtatForme, false);

				versionEtatView.ListeEtatForme.MoveCurrentToPosition(ancientCurrentPosition - 1);

			},
			(sender, e) =>
			{
				// Without an entity view or a parent view the command stays disabled.
				bool canExecute = false;

				if (e.EntityView != null)
				{
					if (e.EntityView.ParentView != null)
					{
						ParamVersionEtatView versionEtatView = e.EntityView.ParentView as ParamVersionEtatView;						

						// The entry with Ordre 1 cannot move up; any other entry can, as long as
						// the parent list has entries.
						canExecute = !(versionEtatView.ListeEtatForme.IsNullOrEmpty())
									&& versionEtatView.ListeEtatForme.Count > 0
									&& !(e.EntityView.Ordre.Equals(1));
					}
				}
				e.CanExecute = canExecute;
			});

		public ViewCommand MonterEtatFormeCommand
		{
			get { return GetValue(MonterEtatFormeCommandProperty); }
		}

		#endregion

		#region Propriétés de l'entité

		/// <summary>
		/// Descriptor of the entity instance itself; its Initialized, SetDefaultValues and
		/// Validating events drive the view lifecycle handled above.
		/// </summary>
		public static readonly EntityInstanceProperty<EtatForme, EtatFormeView> EtatFormeViewInstance = new EntityInstanceProperty<EtatForme, EtatFormeView>();

		/// <summary>
		/// Each descriptor names the EtatForme member it maps, and the wrapper properties below
		/// only forward to GetValue and SetValue through it.
		/// </summary>
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> BacImprimanteProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("BacImprimante");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeForme");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeFormeAncien");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstBacForceProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstBacForce");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstCriterePrioritaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstCriterePrioritaire");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionSommaire");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionTitre");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid> IdProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid>("Id");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image1Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image1");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image2Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image2");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleSommaire");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleTitre");
		/// <summary>
		/// Changes to this property trigger MdeAffichageSommaireProperty_Changed, which fills or
		/// clears the summary fields.
		/// </summary>
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?> MdeAffichageSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?>("MdeAffichageSommaire");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?> ModeRectoVersoProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?>("ModeRectoVerso");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, int?> OrdreProperty = new EntityValueProperty<EtatForme, EtatFormeView, int?>("Ordre");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid?> PerimetreIdFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid?>("PerimetreIdForme");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?> ProprieteFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?>("ProprieteFormeAncien");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteBrouillonProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteBrouillon");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteNormaleProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteNormale");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeAncien");
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeIdProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeId");
		/// <summary>
		/// The list descriptors expose the entity collections as list views; ListeDestinataire is
		/// rebuilt from the recipient flags at validation.
		/// </summary>
		public static readonly EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView> ListeDestinataireProperty = new EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView>("ListeDestinataire");
		public static readonly EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView> ListeConditionVisibiliteProperty = new EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView>("ListeConditionVisibilite");

		public string BacImprimante
		{
			get { return GetValue(BacImprimanteProperty); }
			set { SetValue(BacImprimanteProperty, value); }
		}

		/// <summary>
		/// CodeForme, together with PerimetreIdForme and TypeFormeId, forms the key used for form
		/// lookups; in this class only a change of IdentifiantEtatForme refreshes the images.
		/// </summary>
		public string CodeForme
		{
			get { return GetValue(CodeFormeProperty); }
			set { SetValue(CodeFormeProperty, value); }
		}

		public string CodeFormeAncien
		{
			get { return GetValue(CodeFormeAncienProperty); }
			set { SetValue(CodeFormeAncienProperty, value); }
		}

		public bool? EstBacForce
		{
			get { return GetValue(EstBacForceProperty); }
			set { SetValue(EstBacForceProperty, value); }
		}

		public bool? EstCriterePrioritaire
		{
			get { return GetValue(EstCriterePrioritaireProperty); }
			set { SetValue(EstCriterePrioritaireProperty, value); }
		}

		public string ExpressionSommaire
		{
			get { return GetValue(ExpressionSommaireProperty); }
			set { SetValue(ExpressionSommaireProperty, value); }
		}

		public string ExpressionTitre
		{
			get { return GetValue(ExpressionTitreProperty); }
			set { SetValue(ExpressionTitreProperty, value); }
		}

		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		public string Image1
		{
			get { return GetValue(Image1Property); }
			set { SetValue(Image1Property, value); }
		}

		public string Image2
		{
			get { return GetValue(Image2Property); }
			set { SetValue(Image2Property, value); }
		}

		/// <summary>
		/// Rewritten by the summary-mode Changed handler: emptied for Aucun, otherwise copied from
		/// LibelleTitre.
		/// </summary>
		public string LibelleSommaire
		{
			get { return GetValue(LibelleSommaireProperty); }
			set { SetValue(LibelleSommaireProperty, value); }
		}

		/// <summary>
		/// Besides user input, LibelleForme writes the form's label here each time it is read while
		/// the entry is being added.
		/// </summary>
		public string LibelleTitre
		{
			get { return GetValue(LibelleTitreProperty); }
			set { SetValue(LibelleTitreProperty, value); }
		}

		/// <summary>
		/// Setting this goes through MdeAffichageSommaireProperty, whose Changed handler rewrites
		/// LibelleSommaire and ExpressionSommaire.
		/// </summary>
		public ModeAffichageSommaire? MdeAffichageSommaire
		{
			get { return GetValue(MdeAffichageSommaireProperty); }
			set { SetValue(MdeAffichageSommaireProperty, value); }
		}

		public ModeRectoVerso? ModeRectoVerso
		{
			get { return GetValue(ModeRectoVersoProperty); }
			set { SetValue(ModeRectoVersoProperty, value); }
		}

		/// <summary>
		/// Position of the entry in the parent's list: the move-up command blocks at 1, and the
		/// move-down command blocks when Ordre reaches the list count.
		/// </summary>
		public int? Ordre
		{
			get { return GetValue(OrdreProperty); }
			set { SetValue(OrdreProperty, value); }
		}

		public Guid? PerimetreIdForme
		{
			get { return GetValue(PerimetreIdFormeProperty); }
			set { SetValue(PerimetreIdFormeProperty, value); }
		}

		public TypePropriete? ProprieteFormeAncien
		{
			get { return GetValue(ProprieteFormeAncienProperty); }
			set { SetValue(ProprieteFormeAncienProperty, value); }
		}

		public QualiteImpression? QualiteBrouillon
		{
			get { return GetValue(QualiteBrouillonProperty); }
			set { SetValue(QualiteBrouillonProperty, value); }
		}

		public QualiteImpression? QualiteNormale
		{
			get { return GetValue(QualiteNormaleProperty); }
			set { SetValue(QualiteNormaleProperty, value); }
		}

		public TypeForme? TypeFormeAncien
		{
			get { return GetValue(TypeFormeAncienProperty); }
			set { SetValue(TypeFormeAncienProperty, value); }
		}

		public TypeForme? TypeFormeId
		{
			get { return GetValue(TypeFormeIdProperty); }
			set { SetValue(TypeFormeIdProperty, value); }
		}

		/// <summary>
		/// Read-only reference; entries are added and removed through the list view itself, as
		/// MettreAJourListeDestinataire does.
		/// </summary>
		public ListView<EtatFormeDestinataireView> ListeDestinataire
		{
			get { return GetValue(ListeDestinataireProperty); }
		}

		/// <summary>
		/// Initialisation replaces a null or empty entity list with a new one, so this view has a
		/// list to bind to.
		/// </summary>
		public ListView<FilterElementView> ListeConditionVisibilite
		{
			get { return GetValue(ListeConditionVisibiliteProperty); }
		}

		#endregion
	}
}
