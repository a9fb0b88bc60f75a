using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    ///<summary>Access to the Business Entity CaracteristiqueCompteContrat(from CO.ComptaGenerale.Entities).</summary>
    public class CaracteristiqueCompteContratView : EntityViewBase<CaracteristiqueCompteContrat>
    {

        #region EntityInstanceProperty
        #region Simple Instance
        /// <summary>Identifies the <see cref="CaracteristiqueCompteContratViewInstance"/> EntityInstanceProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView> CaracteristiqueCompteContratViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView>();
        #endregion // Simple Instance
        
        #endregion // EntityInstanceProperty

        #region EntityValueProperty
        #region Simple Value
        /// <summary>Identifies the <see cref="Compte"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, string> CompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, string>("Compte");
        /// <summary>Compte du contrat/compte.</summary>
        ///		<value>Returns or sets the 'Compte' property value for the current row.</value>
        public string Compte
        {
            // The value lives behind CompteProperty rather than in a field, so any change made
            // through the descriptor is what this getter returns.
            get
            {
				// The type argument repeats the string type that CompteProperty is declared with.
				// If the column type changes, change both together.
				return this.GetValue<string>(CompteProperty);
            }
            // Writes go through SetValue on the shared descriptor instead of a backing field, so
            // bindings on this row see the same value the descriptor holds.
            set
            {
				this.SetValue<string>(CompteProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="Libelle"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, string>("Libelle");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'Libelle' property value for the current row.</value>
        public string Libelle
        {
            get
            {
				// LibelleProperty is declared with string, so the read uses the same type
				// argument. Keep the two in step.
				return this.GetValue<string>(LibelleProperty);
            }
            set
            {
				this.SetValue<string>(LibelleProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="AnalytiqueObligatoire"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, bool?> AnalytiqueObligatoireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, bool?>("AnalytiqueObligatoire");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'AnalytiqueObligatoire' property value for the current row.</value>
        public bool? AnalytiqueObligatoire
        {
            get
            {
				// The result is a nullable bool, so null is a third state distinct from false.
				// Callers that test it with == true treat null as false.
				return this.GetValue<bool?>(AnalytiqueObligatoireProperty);
            }
            // Assigning null stores "no value", not false. Code that reads this flag has to handle
            // all three states.
            set
            {
				this.SetValue<bool?>(AnalytiqueObligatoireProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="ArretSurZoneAnalytique"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, bool?> ArretSurZoneAnalytiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, bool?>("ArretSurZoneAnalytique");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'ArretSurZoneAnalytique' property value for the current row.</value>
        public bool? ArretSurZoneAnalytique
        {
            get
            {
				// Like AnalytiqueObligatoire, this is tri-state. A null here is not the same as an
				// explicit false.
				return this.GetValue<bool?>(ArretSurZoneAnalytiqueProperty);
            }
            set
            {
				this.SetValue<bool?>(ArretSurZoneAnalytiqueProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="TvaNonRecuperable"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, bool?> TvaNonRecuperableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, bool?>("TvaNonRecuperable");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'TvaNonRecuperable' property value for the current row.</value>
        public bool? TvaNonRecuperable
        {
            get
            {
				// Tri-state flag. Null means the setting is not given, which differs from false.
				return this.GetValue<bool?>(TvaNonRecuperableProperty);
            }
            set
            {
				this.SetValue<bool?>(TvaNonRecuperableProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdTva"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, System.Guid?> IdTvaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, System.Guid?>("IdTva");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdTva' property value for the current row.</value>
        public System.Guid? IdTva
        {
            get
            {
				// IdTva is a nullable Guid, so a row can have no VAT reference at all. Check
				// HasValue before using the identifier.
				return this.GetValue<System.Guid?>(IdTvaProperty);
            }
            set
            {
				// Assigning null clears the VAT reference instead of storing an empty identifier.
				this.SetValue<System.Guid?>(IdTvaProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdTvaARegulariser"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, System.Guid?> IdTvaARegulariserProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, System.Guid?>("IdTvaARegulariser");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdTvaARegulariser' property value for the current row.</value>
        public System.Guid? IdTvaARegulariser
        {
            get
            {
				// IdTvaARegulariser is nullable independently of IdTva, so either one can be set
				// without the other.
				return this.GetValue<System.Guid?>(IdTvaARegulariserProperty);
            }
            set
            {
				this.SetValue<System.Guid?>(IdTvaARegulariserProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="TypeBien"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, EnumTypeBienContrat?> TypeBienProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, EnumTypeBienContrat?>("TypeBien");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'TypeBien' property value for the current row.</value>
        public EnumTypeBienContrat? TypeBien
        {
            get
            {
				// The nullable enum lets a row carry no property type. A switch over this value
				// needs a null branch as well as the enum members.
				return this.GetValue<EnumTypeBienContrat?>(TypeBienProperty);
            }
            set
            {
				this.SetValue<EnumTypeBienContrat?>(TypeBienProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="TypeContrat"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, EnumTypeContrat?> TypeContratProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CaracteristiqueCompteContrat, CaracteristiqueCompteContratView, EnumTypeContrat?>("TypeContrat");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'TypeContrat' property value for the current row.</value>
        public EnumTypeContrat? TypeContrat
        {
            get
            {
				// Nullable like TypeBien. Null means no contract type is set on this row.
				return this.GetValue<EnumTypeContrat?>(TypeContratProperty);
            }
            set
            {
				this.SetValue<EnumTypeContrat?>(TypeContratProperty, value);
            }
        }

        #endregion // Simple Value
        #endregion // EntityValueProperty

    }
}
