using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>Entity view class for entity named Salarie.</summary>
    public class SalarieView : EntityViewBase<Salarie>
    {
        /// <summary>The entity instance property entity view instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Salarie, SalarieView> SalarieViewInstance = new EntityInstanceProperty<Salarie, SalarieView>();

        /// <summary>The property that represents the PersonnePhysiqueTiersId property of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Salarie, SalarieView, System.Guid> PersonnePhysiqueTiersIdProperty
            = new EntityValueProperty<Salarie, SalarieView, System.Guid>("PersonnePhysiqueTiersId");

        /// <summary>The property that represents the PerimetreId property of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Salarie, SalarieView, System.Guid> PerimetreIdProperty
            = new EntityValueProperty<Salarie, SalarieView, System.Guid>("PerimetreId");

        /// <summary>The property that represents the Code property of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Salarie, SalarieView, string> CodeProperty
            = new EntityValueProperty<Salarie, SalarieView, string>("Code");

        /// <summary>The property that represents the Commentaire property of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Salarie, SalarieView, string> CommentaireProperty
            = new EntityValueProperty<Salarie, SalarieView, string>("Commentaire");

        /// <summary>The property that represents the ListeNumeroCompte property of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<Salarie, SalarieView, string> ListeNumeroCompteProperty
            = new EntityListPrimitiveProperty<Salarie, SalarieView, string>("ListeNumeroCompte");

        ///<summary>Gets or sets the personne physique tiers id value of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PersonnePhysiqueTiersId
        {
            get { return GetValue(PersonnePhysiqueTiersIdProperty); }
            set { SetValue(PersonnePhysiqueTiersIdProperty, value); }
        }

        ///<summary>Gets or sets the perimetre id value of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }

        ///<summary>Gets or sets the code value of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        ///<summary>Gets or sets the commentaire value of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get { return GetValue(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        ///<summary>Gets or sets the liste numero compte value of the Salarie instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeNumeroCompte
        {
            get { return GetValue(ListeNumeroCompteProperty); }
            set { SetValue(ListeNumeroCompteProperty, value); }
        }
    }
}
