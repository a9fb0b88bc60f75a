/*
 * Presents a PerioVisa entity as a view with seven typed properties: two Guid values, an EtatVisa
 * enumeration, two nullable dates and two strings. Each property has a static descriptor field
 * built from the entity property's name. Its getter hands that descriptor to GetValue of the
 * EntityViewBase base class, and its setter hands it to SetValue, so this part of the class
 * declares no instance fields of its own. Because the descriptors are static, every PerioVisaView
 * instance shares them. PerioVisaViewInstance describes the view as a whole rather than a single
 * value. PeriodeView in the same namespace reaches this type through its PerioVisa reference
 * descriptor.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <summary>
    /// Vue associée à la classe <see cref="Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa"/>.
    /// </summary>
    public partial class PerioVisaView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa>
    {
        /// <summary>
        /// Accès à l'instance en tant que OperationProcess Input.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView> PerioVisaViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView>();
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="DossierId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Guid>("DossierId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="PeriodeId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Guid> PeriodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Guid>("PeriodeId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="EtatVisaId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> EtatVisaIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>("EtatVisaId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="DtPoseVisa"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Nullable<System.DateTime>> DtPoseVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Nullable<System.DateTime>>("DtPoseVisa");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="UtilisateurPoseVisa"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, string> UtilisateurPoseVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, string>("UtilisateurPoseVisa");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="DtRetraitVisa"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Nullable<System.DateTime>> DtRetraitVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, System.Nullable<System.DateTime>>("DtRetraitVisa");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="UtilisateurRetraitVisa"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, string> UtilisateurRetraitVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView, string>("UtilisateurRetraitVisa");

        /// <summary>
        /// Accesseur vers la propriété <see cref="DossierId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Guid DossierId
        {
            // The getter keeps no copy of the value. Each time it is read, it asks the base class
            // for the value tied to DossierIdProperty.
            get
            {
                // The type argument System.Guid matches the value type DossierIdProperty was
                // declared with. If the property's type changes, the descriptor declaration, this
                // getter and the setter must change together.
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            // Writes go through the same descriptor as reads, so the setter and getter of one
            // property always name the same field.
            set
            {
                // This DossierIdProperty is PerioVisaView's own static field. PeriodeView has a
                // field of the same name with different type arguments, and that one is not used
                // here.
                this.SetValue<System.Guid>(DossierIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="PeriodeId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                // PeriodeId follows the DossierId pattern with its own descriptor, named
                // "PeriodeId". Passing another property's descriptor here would read a different
                // field under this property's name.
                return this.GetValue<System.Guid>(PeriodeIdProperty);
            }
            set
            {
                // The value goes to SetValue unchanged, because this accessor does no checking of
                // its own.
                this.SetValue<System.Guid>(PeriodeIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="EtatVisaId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa EtatVisaId
        {
            get
            {
                // The value type is the EtatVisa enumeration rather than a Guid, even though the
                // name ends in Id. The getter therefore returns an enumeration member and the
                // setter takes one.
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(EtatVisaIdProperty);
            }
            set
            {
                // The generic argument EtatVisa here matches the third type argument of
                // EtatVisaIdProperty.
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(EtatVisaIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="DtPoseVisa" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<System.DateTime> DtPoseVisa
        {
            get
            {
                // DtPoseVisa is declared Nullable<DateTime>, so the getter can return null and the
                // setter accepts null.
                return this.GetValue<System.Nullable<System.DateTime>>(DtPoseVisaProperty);
            }
            set
            {
                // Null is passed on to SetValue like any other date. Nothing in this accessor
                // rejects it.
                this.SetValue<System.Nullable<System.DateTime>>(DtPoseVisaProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="UtilisateurPoseVisa" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public string UtilisateurPoseVisa
        {
            get
            {
                // UtilisateurPoseVisa is a string, which is a reference type, so the getter can
                // return null. This accessor passes the value through without checks.
                return this.GetValue<string>(UtilisateurPoseVisaProperty);
            }
            set
            {
                // The setter passes any string, null included, straight to SetValue with
                // UtilisateurPoseVisaProperty.
                this.SetValue<string>(UtilisateurPoseVisaProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="DtRetraitVisa" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<System.DateTime> DtRetraitVisa
        {
            get
            {
                // DtRetraitVisa has the same shape as DtPoseVisa: a nullable date with its own
                // descriptor. Code reading either one must handle the case where no value is held.
                return this.GetValue<System.Nullable<System.DateTime>>(DtRetraitVisaProperty);
            }
            set
            {
                // The type argument Nullable<DateTime> must stay in step with the type declared
                // for DtRetraitVisaProperty.
                this.SetValue<System.Nullable<System.DateTime>>(DtRetraitVisaProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="UtilisateurRetraitVisa" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public string UtilisateurRetraitVisa
        {
            get
            {
                // UtilisateurRetraitVisa is read through its own string descriptor, separate from
                // UtilisateurPoseVisaProperty.
                return this.GetValue<string>(UtilisateurRetraitVisaProperty);
            }
            set
            {
                // This is the last setter of the view. Adding a property to it takes a descriptor
                // field above and an accessor like this one, with the descriptor's name string
                // matching the property name, as every descriptor in this class does.
                this.SetValue<string>(UtilisateurRetraitVisaProperty,value);
            }
        }
    }
}
