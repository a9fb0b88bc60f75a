/*
 * Exposes the fields of a ProgTrvBrancheConditionVisa entity as typed view properties. Field
 * descriptors are declared once per type as static readonly members, and each instance property
 * passes its descriptor to GetValue or SetValue from EntityViewBase, so the values are stored by
 * the base class rather than in fields of this class. Condition links to another view type,
 * FiltreEvolueComptaView, and can only be read here. The other eight fields are plain values that
 * can be read and written.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
    /// <summary>
    /// Binds the view to its entity type through the generic argument of EntityViewBase, which
    /// supplies GetValue and SetValue.
    /// </summary>
    public class ProgTrvBrancheConditionVisaView : EntityViewBase<ProgTrvBrancheConditionVisa>
    {
        #region 0-Champs "métier"

        /// <summary>
        /// Descriptor for the view instance itself; unlike the other descriptors it is built
        /// without a field name.
        /// </summary>
        public static readonly EntityInstanceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ProgTrvBrancheConditionVisaViewInstance =
            new EntityInstanceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>();

        /// <summary>
        /// Each value descriptor carries the entity type, the view type and the value type, plus a
        /// field name that matches the C# property using it. If a property is renamed, the string
        /// here has to stay consistent with it.
        /// </summary>
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid> BrancheIdProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid>("BrancheId");

        /// <summary>
        /// Reference descriptor: it takes a second entity/view pair, so Condition is returned as a
        /// FiltreEvolueComptaView rather than as a raw value.
        /// </summary>
        public static readonly EntityReferenceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView> ConditionProperty =
            new EntityReferenceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView>("Condition");

        /// <summary>
        /// DomaineId is int?, so "no domain" is held as null rather than as 0.
        /// </summary>
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, int?> DomaineIdProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, int?>("DomaineId");

        /// <summary>
        /// The two flags are bool?, giving three states: true, false, and null when the value is
        /// unset.
        /// </summary>
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?> EstActifCptVisesProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?>("EstActifCptVises");

        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?> EstActifSousBrancheVisesProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?>("EstActifSousBrancheVises");

        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, string> MessageProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, string>("Message");

        /// <summary>
        /// Origine uses the OrigineVersionProgTravail enum, which is imported from the Enumerations
        /// namespace.
        /// </summary>
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, OrigineVersionProgTravail> OrigineProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, OrigineVersionProgTravail>("Origine");

        /// <summary>
        /// The Guid identifiers are not nullable, so an unset value reads as Guid.Empty rather than
        /// null.
        /// </summary>
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid> ProgTrvVersionIdProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid>("ProgTrvVersionId");

        /// <summary>
        /// The property declared later shares the name TypeCondiVisa with its enum type, so inside
        /// this class the bare name can refer to either one.
        /// </summary>
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, TypeCondiVisa> TypeCondiVisaProperty =
            new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, TypeCondiVisa>("TypeCondiVisa");

        #endregion

        #region Propriétés

        #endregion

        #region 2-Constructeurs

        /// <summary>
        /// The parameterless constructor does no work of its own; the base class constructor runs
        /// first.
        /// </summary>
        public ProgTrvBrancheConditionVisaView()
        {
        }

        #endregion

        #region 3-Getters, Setters

        /// <summary>
        /// Obtient ou définit la valeur de la propriété BrancheId.<br />
        /// </summary>
        public Guid BrancheId
        {
            // Reads through the shared descriptor, so every instance of this view looks up the
            // same field key.
            get { return GetValue<Guid>(BrancheIdProperty); }
            set { SetValue<Guid>(BrancheIdProperty, value); }
        }

        /// <summary>
        /// Obtient la valeur de la propriété Condition.<br />
        /// </summary>
        public FiltreEvolueComptaView Condition
        {
            // No setter is declared, so Condition cannot be assigned through this property.
            get { return GetValue<FiltreEvolueComptaView>(ConditionProperty); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété DomaineId.<br />
        /// </summary>
        public int? DomaineId
        {
            // A null stored for this field comes back as null, with no default applied here.
            get { return GetValue<int?>(DomaineIdProperty); }
            set { SetValue<int?>(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstActifCptVises.<br />
        /// </summary>
        public bool? EstActifCptVises
        {
            // Callers should check HasValue before relying on the flag, since null is a possible
            // state.
            get { return GetValue<bool?>(EstActifCptVisesProperty); }
            set { SetValue<bool?>(EstActifCptVisesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstActifSousBrancheVises.<br />
        /// </summary>
        public bool? EstActifSousBrancheVises
        {
            get { return GetValue<bool?>(EstActifSousBrancheVisesProperty); }
            set { SetValue<bool?>(EstActifSousBrancheVisesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété Message.<br />
        /// </summary>
        public string Message
        {
            // Message is a reference type, so it may be null as well as empty.
            get { return GetValue<string>(MessageProperty); }
            set { SetValue<string>(MessageProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété Origine.<br />
        /// </summary>
        public OrigineVersionProgTravail Origine
        {
            // The getter and setter use the same descriptor and type argument; changing one
            // without the other would give them mismatched types.
            get { return GetValue<OrigineVersionProgTravail>(OrigineProperty); }
            set { SetValue<OrigineVersionProgTravail>(OrigineProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ProgTrvVersionId.<br />
        /// </summary>
        public Guid ProgTrvVersionId
        {
            get { return GetValue<Guid>(ProgTrvVersionIdProperty); }
            set { SetValue<Guid>(ProgTrvVersionIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété TypeCondiVisa.<br />
        /// </summary>
        public TypeCondiVisa TypeCondiVisa
        {
            // The getter and setter take the enum type, not its underlying integer.
            get { return GetValue<TypeCondiVisa>(TypeCondiVisaProperty); }
            set { SetValue<TypeCondiVisa>(TypeCondiVisaProperty, value); }
        }

        #endregion
    }
}
