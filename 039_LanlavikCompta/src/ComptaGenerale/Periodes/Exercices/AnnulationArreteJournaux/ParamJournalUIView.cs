/*
 * Exposes a journal-parameter entity, ParamJournalUI, as a view whose twenty public properties
 * each read and write through the base class's GetValue and SetValue. Each property is keyed by
 * its own static descriptor. The static constructor builds every descriptor once, passing a string
 * equal to the name of the C# property it backs. Each value descriptor carries the entity type,
 * this view type and the value type, and the matching accessor passes that same value type as its
 * generic argument. The class declares no instance fields, so its state lives behind
 * EntityViewBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Binds the view to ParamJournalUI through the base generic argument. The same pair of types
    /// appears in every descriptor below, so a descriptor built for another view type would not fit
    /// these fields.
    /// </summary>
    public class ParamJournalUIView : EntityViewBase<ParamJournalUI>
    {
        /// <summary>
        /// Unlike every value descriptor, this one is built without a name string. No property in
        /// this class reads it.
        /// </summary>
        public static readonly EntityInstanceProperty<ParamJournalUI, ParamJournalUIView> ParamJournalUIViewInstance;
        /// <summary>
        /// ClasseEcriture is a non-nullable enum, so this property cannot report an unset value as
        /// null, unlike TypeExtourne further down.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, ClasseEcriture> ClasseEcritureProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, string> CodeProperty;
        /// <summary>
        /// The counterpart account id is a nullable Guid, so null is a valid state here. Key and
        /// JournalId are plain Guid and cannot hold null.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid?> CompteContrepartieIdProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, DateTime?> DateClotureProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, DateTime?> DateDerniereEcritureProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, string> DernierNoPieceProperty;
        /// <summary>
        /// These six flags are bool?, giving three states each: true, false or null. Callers must
        /// handle null rather than treat it as false.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?> EstArretDateEcheanceProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?> EstArretDateFactureProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?> EstArretNoPieceProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?> EstIncrementNoPieceProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?> EstMensuelProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?> EstSaisieClientAutoriseeProperty;
        /// <summary>
        /// Key and JournalId share the Guid type but have separate descriptors and separate name
        /// strings, so setting one never changes the other.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid> KeyProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid> JournalIdProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, string> LibelleProperty;
        /// <summary>
        /// Both counts are int? and may be null when no count has been set.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, int?> NombreEcrituresProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, int?> NombreMouvementsProperty;
        /// <summary>
        /// TypeExtourne is nullable while TypeJournal below is not, so only the reversal type can
        /// be absent.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeExtourne?> TypeExtourneProperty;
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeJournal> TypeJournalProperty;
        /// <summary>
        /// RightType comes from the Lanlavik.Rights namespace. It is the only descriptor whose
        /// value type is outside the accounting namespaces.
        /// </summary>
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, RightType> DroitModificationLibelleProperty;

        /// <summary>
        /// Runs once, before the type is first used. All twenty-one fields are assigned here rather
        /// than in field initializers. KeyProperty is built second, out of declaration order, but
        /// every field is set before this constructor returns.
        /// </summary>
        static ParamJournalUIView() {
            ParamJournalUIViewInstance = new EntityInstanceProperty<ParamJournalUI, ParamJournalUIView>();
            // Each name string matches the property that uses the descriptor, here "Key" for Key.
            // A descriptor added later should follow the same pairing.
            KeyProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid>("Key");
            ClasseEcritureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, ClasseEcriture>("ClasseEcriture");
            CodeProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, string>("Code");
            CompteContrepartieIdProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid?>("CompteContrepartieId");
            DateClotureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, DateTime?>("DateCloture");
            DateDerniereEcritureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, DateTime?>("DateDerniereEcriture");
            DernierNoPieceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, string>("DernierNoPiece");
            EstArretDateEcheanceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?>("EstArretDateEcheance");
            EstArretDateFactureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?>("EstArretDateFacture");
            EstArretNoPieceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?>("EstArretNoPiece");
            EstIncrementNoPieceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?>("EstIncrementNoPiece");
            EstMensuelProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?>("EstMensuel");
            EstSaisieClientAutoriseeProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, bool?>("EstSaisieClientAutorisee");
            JournalIdProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid>("JournalId");
            LibelleProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, string>("Libelle");
            NombreEcrituresProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, int?>("NombreEcritures");
            NombreMouvementsProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, int?>("NombreMouvements");
            TypeExtourneProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeExtourne?>("TypeExtourne");
            TypeJournalProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeJournal>("TypeJournal");
            // Last descriptor built. A new property needs a field above, an assignment here and an
            // accessor pair below, all with the same value type.
            DroitModificationLibelleProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, RightType>("DroitModificationLibelle");
        }

        /// <summary>
        /// Every accessor follows this shape: the getter returns GetValue and the setter calls
        /// SetValue, each with this property's descriptor and value type. Any other behaviour comes
        /// from EntityViewBase.
        /// </summary>
        public Guid Key {
            get {
                return base.GetValue<Guid>(KeyProperty);
            }
            set {
                base.SetValue<Guid>(KeyProperty, value);
            }
        }
        
        public ClasseEcriture ClasseEcriture {
            get {
                return base.GetValue<ClasseEcriture>(ClasseEcritureProperty);
            }
            set {
                base.SetValue<ClasseEcriture>(ClasseEcritureProperty, value);
            }
        }
        
        /// <summary>
        /// Code is a reference-type string with no null check here, so it may return null.
        /// </summary>
        public string Code {
            get {
                return base.GetValue<string>(CodeProperty);
            }
            set {
                base.SetValue<string>(CodeProperty, value);
            }
        }
        
        public Guid? CompteContrepartieId {
            get {
                return base.GetValue<Guid?>(CompteContrepartieIdProperty);
            }
            set {
                base.SetValue<Guid?>(CompteContrepartieIdProperty, value);
            }
        }
        
        /// <summary>
        /// DateCloture and DateDerniereEcriture are both nullable, so either can be absent
        /// independently of the other.
        /// </summary>
        public DateTime? DateCloture {
            get {
                return base.GetValue<DateTime?>(DateClotureProperty);
            }
            set {
                base.SetValue<DateTime?>(DateClotureProperty, value);
            }
        }
        
        public DateTime? DateDerniereEcriture {
            get {
                return base.GetValue<DateTime?>(DateDerniereEcritureProperty);
            }
            set {
                base.SetValue<DateTime?>(DateDerniereEcritureProperty, value);
            }
        }
        
        /// <summary>
        /// DernierNoPiece is held as a string, not a number, so comparing or incrementing it is
        /// left to the caller.
        /// </summary>
        public string DernierNoPiece {
            get {
                return base.GetValue<string>(DernierNoPieceProperty);
            }
            set {
                base.SetValue<string>(DernierNoPieceProperty, value);
            }
        }
        
        /// <summary>
        /// Returns the stored bool? as is, with no defaulting, so null passes straight to the
        /// caller.
        /// </summary>
        public bool? EstArretDateEcheance {
            get {
                return base.GetValue<bool?>(EstArretDateEcheanceProperty);
            }
            set {
                base.SetValue<bool?>(EstArretDateEcheanceProperty, value);
            }
        }
        
        public bool? EstArretDateFacture {
            get {
                return base.GetValue<bool?>(EstArretDateFactureProperty);
            }
            set {
                base.SetValue<bool?>(EstArretDateFactureProperty, value);
            }
        }
        
        public bool? EstArretNoPiece {
            get {
                return base.GetValue<bool?>(EstArretNoPieceProperty);
            }
            set {
                base.SetValue<bool?>(EstArretNoPieceProperty, value);
            }
        }
        
        /// <summary>
        /// EstIncrementNoPiece is a separate flag from EstArretNoPiece. Setting one leaves the
        /// other unchanged because they use different descriptors.
        /// </summary>
        public bool? EstIncrementNoPiece {
            get {
                return base.GetValue<bool?>(EstIncrementNoPieceProperty);
            }
            set {
                base.SetValue<bool?>(EstIncrementNoPieceProperty, value);
            }
        }
        
        public bool? EstMensuel {
            get {
                return base.GetValue<bool?>(EstMensuelProperty);
            }
            set {
                base.SetValue<bool?>(EstMensuelProperty, value);
            }
        }
        
        public bool? EstSaisieClientAutorisee {
            get {
                return base.GetValue<bool?>(EstSaisieClientAutoriseeProperty);
            }
            set {
                base.SetValue<bool?>(EstSaisieClientAutoriseeProperty, value);
            }
        }
        
        /// <summary>
        /// JournalId uses its own descriptor. Assigning it does not update Key, even though both
        /// are Guid.
        /// </summary>
        public Guid JournalId {
            get {
                return base.GetValue<Guid>(JournalIdProperty);
            }
            set {
                base.SetValue<Guid>(JournalIdProperty, value);
            }
        }
        
        public string Libelle {
            get {
                return base.GetValue<string>(LibelleProperty);
            }
            set {
                base.SetValue<string>(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// NombreEcritures and NombreMouvements are separate nullable counts. Nothing here relates
        /// one to the other or keeps them non-negative.
        /// </summary>
        public int? NombreEcritures {
            get {
                return base.GetValue<int?>(NombreEcrituresProperty);
            }
            set {
                base.SetValue<int?>(NombreEcrituresProperty, value);
            }
        }
        
        public int? NombreMouvements {
            get {
                return base.GetValue<int?>(NombreMouvementsProperty);
            }
            set {
                base.SetValue<int?>(NombreMouvementsProperty, value);
            }
        }
        
        /// <summary>
        /// Passes TypeExtourne? as the generic argument, so the null state survives both the read
        /// and the write.
        /// </summary>
        public TypeExtourne? TypeExtourne {
            get {
                return base.GetValue<TypeExtourne?>(TypeExtourneProperty);
            }
            set {
                base.SetValue<TypeExtourne?>(TypeExtourneProperty, value);
            }
        }
        
        /// <summary>
        /// TypeJournal is non-nullable. A read always yields an enum value, never null.
        /// </summary>
        public TypeJournal TypeJournal {
            get {
                return base.GetValue<TypeJournal>(TypeJournalProperty);
            }
            set {
                base.SetValue<TypeJournal>(TypeJournalProperty, value);
            }
        }
        
        /// <summary>
        /// Stores a RightType value for DroitModificationLibelle. This class only holds the value
        /// and does not check it when Libelle is set.
        /// </summary>
        public RightType DroitModificationLibelle {
            get {
                return base.GetValue<RightType>(DroitModificationLibelleProperty);
            }
            set {
                base.SetValue<RightType>(DroitModificationLibelleProperty, value);
            }
        }
    }
}
