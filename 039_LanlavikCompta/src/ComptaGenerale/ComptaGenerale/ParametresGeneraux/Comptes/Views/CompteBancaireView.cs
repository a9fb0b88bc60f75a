/*
 * Describes a bank account entity as a view whose properties have no fields of their own. Each
 * public property reads and writes through GetValue and SetValue, inherited from EntityViewBase,
 * and passes one of the static descriptors declared at the top of the class. Each descriptor is
 * built once per type and shared by all instances. Each one names its property with a string equal
 * to the C# property name. The values are strings, a Guid, nullable dates, a nullable flag and a
 * NormeSEPA value, plus one list of mandate reference views that is exposed read-only.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Deriving from EntityViewBase&lt;CompteBancaire&gt; ties this view to a CompteBancaire. The
    /// same pair of types is the first two generic arguments of every descriptor below.
    /// </summary>
    public class CompteBancaireView : EntityViewBase<CompteBancaire>
    {
        /// <summary>
        /// Unlike every other descriptor here, this one is built with no name string and has no
        /// value type argument, and no property in this class reads it.
        /// </summary>
        public static readonly EntityInstanceProperty<CompteBancaire, CompteBancaireView> CompteBancaireViewInstance = new EntityInstanceProperty<CompteBancaire, CompteBancaireView>();

        /// <summary>
        /// Guid is a value type, so unlike the nullable dates further down, Id can never be read
        /// back as null.
        /// </summary>
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, Guid> IdProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, Guid>("Id");
        
        /// <summary>
        /// The string passed to each descriptor is identical to its property name, so renaming a
        /// property without its string leaves the two different.
        /// </summary>
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> PaysProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("Pays");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> IbanProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("Iban");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> CodeBicProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("CodeBic");
        
        /// <summary>
        /// CodeBanque, CodeGuichet, NumeroCompte and CleRib are kept as separate strings rather
        /// than one composite value, and this class performs no check across them.
        /// </summary>
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> CodeBanqueProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("CodeBanque");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> CodeGuichetProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("CodeGuichet");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> DomiciliationProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("Domiciliation");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> NumeroCompteProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("NumeroCompte");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> CleRibProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("CleRib");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> TitulaireProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("Titulaire");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> LibelleProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("Libelle");
        
        /// <summary>
        /// Nullable, so the closing date may be absent. DateDesactivation further down is a
        /// separate descriptor of the same type.
        /// </summary>
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, DateTime?> DateClotureProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, DateTime?>("DateCloture");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, string> NumeroContratProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, string>("NumeroContrat");
        
        /// <summary>
        /// The list descriptor takes four types: the owner entity and view, then the item entity
        /// ReferenceUniqueMandat and the view ReferenceUniqueMandatView that wraps each item. The
        /// last one matches the ListView element type returned by ListeAutorisations.
        /// </summary>
        public static readonly EntityListProperty<CompteBancaire, CompteBancaireView, ReferenceUniqueMandat, ReferenceUniqueMandatView> ListeAutorisationsProperty = new EntityListProperty<CompteBancaire, CompteBancaireView, ReferenceUniqueMandat, ReferenceUniqueMandatView>("ListeAutorisations");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, NormeSEPA> NormeSEPAProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, NormeSEPA>("NormeSEPA");
        
        /// <summary>
        /// bool? gives three states (true, false and null), so a reader has to treat null apart
        /// from false.
        /// </summary>
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, bool?> EstDefautProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, bool?>("EstDefaut");
        
        public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, DateTime?> DateDesactivationProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, DateTime?>("DateDesactivation");
        
        /// <summary>
        /// Every property follows one pattern: the getter calls GetValue and the setter calls
        /// SetValue with the descriptor of the matching name. The state therefore lives behind the
        /// base class and not in a field here.
        /// </summary>
        public Guid Id
        {
            get
            {
                return this.GetValue<Guid>(IdProperty);
            }
            set
            {
                this.SetValue<Guid>(IdProperty, value);
            }
        }
        
        public string Pays
        {
            get
            {
                return this.GetValue<string>(PaysProperty);
            }
            set
            {
                this.SetValue<string>(PaysProperty, value);
            }
        }
        
        public string Iban
        {
            get
            {
                return this.GetValue<string>(IbanProperty);
            }
            set
            {
                this.SetValue<string>(IbanProperty, value);
            }
        }
        
        public string CodeBic
        {
            get
            {
                return this.GetValue<string>(CodeBicProperty);
            }
            set
            {
                this.SetValue<string>(CodeBicProperty, value);
            }
        }
        
        public string CodeBanque
        {
            get
            {
                return this.GetValue<string>(CodeBanqueProperty);
            }
            set
            {
                this.SetValue<string>(CodeBanqueProperty, value);
            }
        }
        
        public string CodeGuichet
        {
            get
            {
                return this.GetValue<string>(CodeGuichetProperty);
            }
            set
            {
                this.SetValue<string>(CodeGuichetProperty, value);
            }
        }
        
        public string Domiciliation
        {
            get
            {
                return this.GetValue<string>(DomiciliationProperty);
            }
            set
            {
                this.SetValue<string>(DomiciliationProperty, value);
            }
        }
        
        public string NumeroCompte
        {
            get
            {
                return this.GetValue<string>(NumeroCompteProperty);
            }
            set
            {
                this.SetValue<string>(NumeroCompteProperty, value);
            }
        }
        
        public string CleRib
        {
            get
            {
                return this.GetValue<string>(CleRibProperty);
            }
            set
            {
                this.SetValue<string>(CleRibProperty, value);
            }
        }
        
        public string Titulaire
        {
            get
            {
                return this.GetValue<string>(TitulaireProperty);
            }
            set
            {
                this.SetValue<string>(TitulaireProperty, value);
            }
        }
        
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }
        
        public DateTime? DateCloture
        {
            get
            {
                return this.GetValue<DateTime?>(DateClotureProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DateClotureProperty, value);
            }
        }
        
        public string NumeroContrat
        {
            get
            {
                return this.GetValue<string>(NumeroContratProperty);
            }
            set
            {
                this.SetValue<string>(NumeroContratProperty, value);
            }
        }
        
        /// <summary>
        /// Only a getter is declared, so callers can work with the returned ListView but cannot
        /// assign a different list through this property.
        /// </summary>
        public ListView<ReferenceUniqueMandatView> ListeAutorisations
        {
            get
            {
                return this.GetValue<ListView<ReferenceUniqueMandatView>>(ListeAutorisationsProperty);
            }
        }
        
        /// <summary>
        /// The property and its type share the name NormeSEPA, and the generic arguments in the
        /// accessors refer to the type.
        /// </summary>
        public NormeSEPA NormeSEPA
        {
            get
            {
                return this.GetValue<NormeSEPA>(NormeSEPAProperty);
            }
            set
            {
                this.SetValue<NormeSEPA>(NormeSEPAProperty, value);
            }
        }
        
        public bool? EstDefaut
        {
            get
            {
                return this.GetValue<bool?>(EstDefautProperty);
            }
            set
            {
                this.SetValue<bool?>(EstDefautProperty, value);
            }
        }
        
        /// <summary>
        /// Like DateCloture, this is a nullable date with its own descriptor, so the two values are
        /// read and written independently of each other.
        /// </summary>
        public DateTime? DateDesactivation
        {
            get
            {
                return this.GetValue<DateTime?>(DateDesactivationProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DateDesactivationProperty, value);
            }
        }
    }
}
