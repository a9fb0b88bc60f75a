/*
 * Exposes the fields of an EtatForme entity as a view object whose properties hold no backing
 * fields and route every read and write through shared descriptor objects. A static constructor
 * builds one descriptor per scalar field, each binding EtatForme and EtatFormeView to a value type
 * and a name string. It also builds two list descriptors whose items are themselves views, and one
 * instance descriptor that takes no name. Each instance property passes its descriptor to the
 * GetValue or SetValue helpers inherited from EntityViewBase. The descriptors are therefore shared
 * by every instance and must exist before any instance is used, which the static constructor
 * ensures.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    /// <summary>
    /// Classe qui modélise une édition pour un critère. 
    /// </summary>
    public class EtatFormeView : EntityViewBase<EtatForme>
    {
        /// <summary>
        /// The instance descriptor is built without a name, unlike every other descriptor in this
        /// class, and takes the same two type arguments as the value descriptors.
        /// </summary>
        public static readonly EntityInstanceProperty<EtatForme, EtatFormeView> EtatFormeViewInstance;
        /// <summary>
        /// Each scalar field gets one static, read-only descriptor. Its third type argument fixes
        /// the type that the matching property reads and writes, so a descriptor and its property
        /// must change type together or the generic calls below will no longer compile.
        /// </summary>
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> BacImprimanteProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeAncienProperty;
        /// <summary>
        /// These flags are bool? rather than bool, so each has an unset state that callers must
        /// handle separately from false.
        /// </summary>
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstBacForceProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstCriterePrioritaireProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionSommaireProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionTitreProperty;
        /// <summary>
        /// Id is the only Guid descriptor typed non-nullable, while PerimetreIdForme below uses
        /// Guid? and can therefore be unset.
        /// </summary>
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid> IdProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image1Property;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image2Property;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleSommaireProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleTitreProperty;
        /// <summary>
        /// The nullable enum types let each of these settings stay unset instead of defaulting to
        /// the enum's zero member.
        /// </summary>
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?> MdeAffichageSommaireProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?> ModeRectoVersoProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, int?> OrdreProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid?> PerimetreIdFormeProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?> ProprieteFormeAncienProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteBrouillonProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteNormaleProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeAncienProperty;
        public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeIdProperty;
        /// <summary>
        /// List descriptors pair an item type with its view type, EtatFormeDestinataire with
        /// EtatFormeDestinataireView and FilterElement with FilterElementView, so each list is
        /// exposed as views over its items.
        /// </summary>
        public static readonly EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView> ListeDestinataireProperty;
        public static readonly EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView> ListeConditionVisibiliteProperty;

        /// <summary>
        /// This runs once, before the first instance is built or any static member is read. That is
        /// what lets the readonly fields be assigned here and be non-null by the time any property
        /// accessor uses them.
        /// </summary>
        static EtatFormeView()
        {
            EtatFormeViewInstance = new EntityInstanceProperty<EtatForme, EtatFormeView>();
            // The compiler does not check the string passed to each descriptor against the
            // property name. Renaming a property therefore leaves its descriptor's name unchanged
            // unless the literal is edited too.
            BacImprimanteProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("BacImprimante");
            CodeFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeForme");
            CodeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeFormeAncien");
            EstBacForceProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstBacForce");
            EstCriterePrioritaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstCriterePrioritaire");
            ExpressionSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionSommaire");
            ExpressionTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionTitre");
            IdProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid>("Id");
            Image1Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image1");
            Image2Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image2");
            LibelleSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleSommaire");
            LibelleTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleTitre");
            // This descriptor keeps the spelling MdeAffichageSommaire, the same spelling as the
            // property it serves below.
            MdeAffichageSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?>("MdeAffichageSommaire");
            ModeRectoVersoProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?>("ModeRectoVerso");
            OrdreProperty = new EntityValueProperty<EtatForme, EtatFormeView, int?>("Ordre");
            PerimetreIdFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid?>("PerimetreIdForme");
            ProprieteFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?>("ProprieteFormeAncien");
            QualiteBrouillonProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteBrouillon");
            QualiteNormaleProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteNormale");
            TypeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeAncien");
            TypeFormeIdProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeId");
            // List descriptors take only a name; the item and view types come from the type
            // arguments.
            ListeDestinataireProperty = new EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView>("ListeDestinataire");
            ListeConditionVisibiliteProperty = new EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView>("ListeConditionVisibilite");
        }

        /// <summary>
        /// Nothing is assigned here, so a new view starts with whatever values the base class and
        /// descriptors supply.
        /// </summary>
        public EtatFormeView()
        {
        }

        public string BacImprimante
        {
            // Reads go through the base class with the shared descriptor, so this class stores no
            // value of its own. The setter hands the value back the same way, and every property
            // below follows this pattern.
            get { return GetValue<string>(BacImprimanteProperty); }
            set { SetValue<string>(BacImprimanteProperty, value); }
        }

        public string CodeForme
        {
            get { return GetValue<string>(CodeFormeProperty); }
            set { SetValue<string>(CodeFormeProperty, value); }
        }

        public string CodeFormeAncien
        {
            get { return GetValue<string>(CodeFormeAncienProperty); }
            set { SetValue<string>(CodeFormeAncienProperty, value); }
        }

        public bool? EstBacForce
        {
            get { return GetValue<bool?>(EstBacForceProperty); }
            set { SetValue<bool?>(EstBacForceProperty, value); }
        }

        public bool? EstCriterePrioritaire
        {
            get { return GetValue<bool?>(EstCriterePrioritaireProperty); }
            set { SetValue<bool?>(EstCriterePrioritaireProperty, value); }
        }

        public string ExpressionSommaire
        {
            get { return GetValue<string>(ExpressionSommaireProperty); }
            set { SetValue<string>(ExpressionSommaireProperty, value); }
        }

        public string ExpressionTitre
        {
            get { return GetValue<string>(ExpressionTitreProperty); }
            set { SetValue<string>(ExpressionTitreProperty, value); }
        }

        /// <summary>
        /// Because the type is non-nullable Guid, readers of Id never receive null, unlike readers
        /// of PerimetreIdForme.
        /// </summary>
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public string Image1
        {
            get { return GetValue<string>(Image1Property); }
            set { SetValue<string>(Image1Property, value); }
        }

        public string Image2
        {
            get { return GetValue<string>(Image2Property); }
            set { SetValue<string>(Image2Property, value); }
        }

        public string LibelleSommaire
        {
            get { return GetValue<string>(LibelleSommaireProperty); }
            set { SetValue<string>(LibelleSommaireProperty, value); }
        }

        public string LibelleTitre
        {
            get { return GetValue<string>(LibelleTitreProperty); }
            set { SetValue<string>(LibelleTitreProperty, value); }
        }

        /// <summary>
        /// The type argument given to GetValue and SetValue must match the descriptor's third type
        /// argument, here ModeAffichageSommaire?, or the call will not compile.
        /// </summary>
        public ModeAffichageSommaire? MdeAffichageSommaire
        {
            get { return GetValue<ModeAffichageSommaire?>(MdeAffichageSommaireProperty); }
            set { SetValue<ModeAffichageSommaire?>(MdeAffichageSommaireProperty, value); }
        }

        public ModeRectoVerso? ModeRectoVerso
        {
            get { return GetValue<ModeRectoVerso?>(ModeRectoVersoProperty); }
            set { SetValue<ModeRectoVerso?>(ModeRectoVersoProperty, value); }
        }

        /// <summary>
        /// Ordre is int?, so code that sorts or compares by it must handle a missing value.
        /// </summary>
        public int? Ordre
        {
            get { return GetValue<int?>(OrdreProperty); }
            set { SetValue<int?>(OrdreProperty, value); }
        }

        /// <summary>
        /// A null here is a valid state, distinct from an empty Guid.
        /// </summary>
        public Guid? PerimetreIdForme
        {
            get { return GetValue<Guid?>(PerimetreIdFormeProperty); }
            set { SetValue<Guid?>(PerimetreIdFormeProperty, value); }
        }

        public TypePropriete? ProprieteFormeAncien
        {
            get { return GetValue<TypePropriete?>(ProprieteFormeAncienProperty); }
            set { SetValue<TypePropriete?>(ProprieteFormeAncienProperty, value); }
        }

        public QualiteImpression? QualiteBrouillon
        {
            get { return GetValue<QualiteImpression?>(QualiteBrouillonProperty); }
            set { SetValue<QualiteImpression?>(QualiteBrouillonProperty, value); }
        }

        public QualiteImpression? QualiteNormale
        {
            get { return GetValue<QualiteImpression?>(QualiteNormaleProperty); }
            set { SetValue<QualiteImpression?>(QualiteNormaleProperty, value); }
        }

        /// <summary>
        /// TypeFormeAncien and TypeFormeId share the TypeForme? type but use separate descriptors,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public TypeForme? TypeFormeAncien
        {
            get { return GetValue<TypeForme?>(TypeFormeAncienProperty); }
            set { SetValue<TypeForme?>(TypeFormeAncienProperty, value); }
        }

        public TypeForme? TypeFormeId
        {
            get { return GetValue<TypeForme?>(TypeFormeIdProperty); }
            set { SetValue<TypeForme?>(TypeFormeIdProperty, value); }
        }

        /// <summary>
        /// This list has a getter only. Callers change the contents of the returned ListView rather
        /// than replacing it, and its items are EtatFormeDestinataireView objects, not the entity
        /// type.
        /// </summary>
        public ListView<EtatFormeDestinataireView> ListeDestinataire
        {
            get { return GetValue<ListView<EtatFormeDestinataireView>>(ListeDestinataireProperty); }
        }

        /// <summary>
        /// This follows the same pattern as ListeDestinataire, with FilterElementView items. There
        /// is no setter, so the list cannot be swapped out through this view.
        /// </summary>
        public ListView<FilterElementView> ListeConditionVisibilite
        {
            get { return GetValue<ListView<FilterElementView>>(ListeConditionVisibiliteProperty); }
        }
    }
}
