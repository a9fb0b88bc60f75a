/*
 * Exposes an AssociationEntrepriseTiers entity, which links a company tiers to another tiers, as a
 * view with typed properties. The static constructor builds one shared descriptor per field, each
 * named by a string. Every instance property reads and writes through the base class's GetValue
 * and SetValue, passing the descriptor for its field. The class declares no instance fields, so it
 * keeps no per-object values of its own beyond what the base class holds.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
  using Lanlavik.CFGIP.General.Parametres.Tiers;
  using Lanlavik.CFGIP.General.Tiers;
  using Lanlavik.CFGIP.General.Tiers.Partenaires;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  using System;

  /// <summary>
  /// The generic argument ties this view to AssociationEntrepriseTiers, and the descriptor fields
  /// below are typed against both this entity and this view.
  /// </summary>
  public class AssociationEntrepriseTiersView : EntityViewBase<AssociationEntrepriseTiers>
  {
    #region Constructeur statique

    /// <summary>
    /// The fields are assigned here rather than with inline initializers, and the runtime runs this
    /// constructor once, before the first instance is created or any static member is read, so no
    /// getter or setter can see a null descriptor.
    /// </summary>
    static AssociationEntrepriseTiersView()
    {
      // This descriptor has no name string, unlike the field descriptors that follow; it stands
      // for the view instance itself.
      AssociationEntrepriseTiersViewInstance = new EntityInstanceProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView>();
      // Each name string spells the public property of the same name further down, such as
      // "EntrepriseTiersId" and EntrepriseTiersId, so a rename must change both the property and
      // the string.
      EntrepriseTiersIdProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid>("EntrepriseTiersId");
      TiersIdProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid>("TiersId");
      // The third type argument fixes each value's type. This id is a string, while the other ids
      // are Guid or Guid?.
      DepartementAffiliationIdProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, string>("DepartementAffiliationId");
      FonctionInterlocuteurIdProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid?>("FonctionInterlocuteurId");
      // Nullable enum types, here and for StatutConjoint, let the field hold no choice at all
      // instead of forcing a default enum member.
      TypeAffiliationCodeProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, TypeAffiliation?>("TypeAffiliationCode");
      DateEntreeProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, DateTime?>("DateEntree");
      DateSortieProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, DateTime?>("DateSortie");
      PartenaireMSAIdProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid?>("PartenaireMSAId");
      // A list descriptor takes two extra type arguments: the item entity PartenaireTypeConvention
      // and the view that wraps each item, PartenaireTypeConventionView.
      TypeConventionsProperty = new EntityListProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, PartenaireTypeConvention, PartenaireTypeConventionView>("TypeConventions");
      // The two flags are bool?, so they have three states: yes, no and not given.
      ParticipeAExploitationProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, bool?>("ParticipeAExploitation");
      EstDirigeantNonAssocieProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, bool?>("EstDirigeantNonAssocie");
      StatutConjointProperty = new EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, StatutConjoint?>("StatutConjoint");
    }

    #endregion Constructeur statique

    #region Propriétés instance

    public static readonly EntityInstanceProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView> AssociationEntrepriseTiersViewInstance;

    #endregion Propriétés instance

    #region Propriétés habillage

    /// <summary>Identifiant du tiers 'Entreprise' (ancien entreprise_ext = structure_ext)</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid> EntrepriseTiersIdProperty;
    /// <summary>Identifiant du tiers ajouté à l'entreprise (ancien exploitant_ext = forestier_ext)</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid> TiersIdProperty;
    /// <summary>Caisse SE d'affiliation</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, string> DepartementAffiliationIdProperty;
    /// <summary>Fonction de l'interlocuteur</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid?> FonctionInterlocuteurIdProperty;
    /// <summary>Type d'affiliation du type au Tiers</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, TypeAffiliation?> TypeAffiliationCodeProperty;
    /// <summary>Date d'entrée dans l'entreprise.</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, DateTime?> DateEntreeProperty;
    /// <summary>date de sortie de l'entreprise (date d'arrêt de la reconstitution)</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, DateTime?> DateSortieProperty;
    /// <summary>Identifiant du partenaire MSA pour le tiers principal</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, Guid?> PartenaireMSAIdProperty;
    /// <summary>Liste des types de conventions permettant d'attribuer les taux de cotisation MSA attribués aux tiers principaux</summary>
    public static readonly EntityListProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, PartenaireTypeConvention, PartenaireTypeConventionView> TypeConventionsProperty;
    /// <summary>Exploitant participe à l'exploitation agricole Oui/Non</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, bool?> ParticipeAExploitationProperty;
    /// <summary>Dirigeant Non Associé</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, bool?> EstDirigeantNonAssocieProperty;
    /// <summary>Statut du conjoint</summary>
    public static readonly EntityValueProperty<AssociationEntrepriseTiers, AssociationEntrepriseTiersView, StatutConjoint?> StatutConjointProperty;

    #endregion Propriétés habillage

    #region Attributs habillage

    /// <summary>Identifiant du tiers 'Entreprise' (ancien entreprise_ext = structure_ext)</summary>
    public System.Guid EntrepriseTiersId
    {
      // Each accessor passes its own descriptor, and its type argument matches that descriptor's
      // value type: Guid here, Guid? for FonctionInterlocuteurId, DateTime? for the dates.
      get { return GetValue<Guid>(EntrepriseTiersIdProperty); }
      set { SetValue<Guid>(EntrepriseTiersIdProperty, value); }
    }
    /// <summary>Identifiant du tiers ajouté à l'entreprise (ancien exploitant_ext = forestier_ext)</summary>
    public System.Guid TiersId
    {
      // The two tiers ids are plain Guid, not Guid?, so this view cannot leave them without a
      // value.
      get { return GetValue<Guid>(TiersIdProperty); }
      set { SetValue<Guid>(TiersIdProperty, value); }
    }
    /// <summary>Caisse SE d'affiliation</summary>
    public string DepartementAffiliationId
    {
      // Since the type is string, null can be read and written here, just as with the nullable
      // fields.
      get { return GetValue<string>(DepartementAffiliationIdProperty); }
      set { SetValue<string>(DepartementAffiliationIdProperty, value); }
    }
    /// <summary>Fonction de l'interlocuteur</summary>
    public System.Nullable<System.Guid> FonctionInterlocuteurId
    {
      get { return GetValue<Guid?>(FonctionInterlocuteurIdProperty); }
      set { SetValue<Guid?>(FonctionInterlocuteurIdProperty, value); }
    }
    /// <summary>Type d'affiliation du type au Tiers</summary>
    public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAffiliation> TypeAffiliationCode
    {
      // The getter returns null when no affiliation type is set, so callers must test HasValue
      // before reading Value.
      get { return GetValue<TypeAffiliation?>(TypeAffiliationCodeProperty); }
      set { SetValue<TypeAffiliation?>(TypeAffiliationCodeProperty, value); }
    }
    /// <summary>Date d'entrée dans l'entreprise.</summary>
    public System.Nullable<System.DateTime> DateEntree
    {
      // DateEntree and DateSortie are separate nullable values, and the code does nothing to make
      // sure the exit date comes after the entry date.
      get { return GetValue<DateTime?>(DateEntreeProperty); }
      set { SetValue<DateTime?>(DateEntreeProperty, value); }
    }
    /// <summary>date de sortie de l'entreprise (date d'arrêt de la reconstitution)</summary>
    public System.Nullable<System.DateTime> DateSortie
    {
      get { return GetValue<DateTime?>(DateSortieProperty); }
      set { SetValue<DateTime?>(DateSortieProperty, value); }
    }
    /// <summary>Identifiant du partenaire MSA pour le tiers principal</summary>
    public System.Nullable<System.Guid> PartenaireMSAId
    {
      // This id is a Guid?, so the MSA partner can be left unset.
      get { return GetValue<Guid?>(PartenaireMSAIdProperty); }
      set { SetValue<Guid?>(PartenaireMSAIdProperty, value); }
    }
    /// <summary>Liste des types de conventions permettant d'attribuer les taux de cotisation MSA attribués aux tiers principaux</summary>
    public Lanlavik.Windows.Data.ListView<PartenaireTypeConventionView> TypeConventions
    {
      // This property has no setter, so the list cannot be replaced through this view; callers
      // work on the ListView of PartenaireTypeConventionView that the base returns.
      get { return GetValue<ListView<PartenaireTypeConventionView>>(TypeConventionsProperty); }
    }
    /// <summary>Exploitant participe à l'exploitation agricole Oui/Non</summary>
    public System.Nullable<bool> ParticipeAExploitation
    {
      // Writing null here goes through SetValue like any other value, so clearing the flag means
      // storing null, not false.
      get { return GetValue<bool?>(ParticipeAExploitationProperty); }
      set { SetValue<bool?>(ParticipeAExploitationProperty, value); }
    }
    /// <summary>Dirigeant Non Associé</summary>
    public System.Nullable<bool> EstDirigeantNonAssocie
    {
      get { return GetValue<bool?>(EstDirigeantNonAssocieProperty); }
      set { SetValue<bool?>(EstDirigeantNonAssocieProperty, value); }
    }
    /// <summary>Statut du conjoint</summary>
    public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint> StatutConjoint
    {
      // StatutConjoint is the last field. A new field follows the same pattern: a static
      // descriptor, its assignment in the static constructor with a matching name string, and a
      // property that calls GetValue and SetValue with it.
      get { return GetValue<StatutConjoint?>(StatutConjointProperty); }
      set { SetValue<StatutConjoint?>(StatutConjointProperty, value); }
    }

    #endregion Attributs habillage
  }
}
