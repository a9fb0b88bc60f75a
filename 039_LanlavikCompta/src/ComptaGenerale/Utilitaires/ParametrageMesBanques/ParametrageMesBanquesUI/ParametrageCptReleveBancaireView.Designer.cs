using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques.ParametrageMesBanquesUI
{
    public class ParametrageCptReleveBancaireView : EntityViewBase<ParametrageCptReleveBancaire>
    {
        static ParametrageCptReleveBancaireView()
        {
            ParametrageCptReleveBancaireViewInstance = new EntityInstanceProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView>();
            IdProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, Guid>("Id");
            LibelleCompteBancaireProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("LibelleCompteBancaire");
            NumeroCompteBancaireProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("NumeroCompteBancaire");
            CodeBanqueProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("CodeBanque");
            CodeGuichetProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("CodeGuichet");
            IbanProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("Iban");
            CompteProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("Compte");
            ProvenanceReleveBancaireProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("ProvenanceReleveBancaire");
            IdentifiantInterneProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("IdentifiantInterne");
            IdentifiantProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String>("Identifiant");
            DateDebutProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, DateTime?>("DateDebut");
            DateFinProperty = new EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, DateTime?>("DateFin");
        }

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView> ParametrageCptReleveBancaireViewInstance;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, Guid> IdProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> LibelleCompteBancaireProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> NumeroCompteBancaireProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> CodeBanqueProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> CodeGuichetProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> IbanProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> CompteProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> ProvenanceReleveBancaireProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> IdentifiantInterneProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, String> IdentifiantProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, Nullable<DateTime>> DateDebutProperty;

        /// <summary>
        /// Definition property
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView, Nullable<DateTime>> DateFinProperty;

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the LibelleCompteBancaire
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String LibelleCompteBancaire
        {
            get
            {
                return GetValue<String>(LibelleCompteBancaireProperty);
            }
            set
            {
                SetValue(LibelleCompteBancaireProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the NumeroCompteBancaire
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String NumeroCompteBancaire
        {
            get
            {
                return GetValue<String>(NumeroCompteBancaireProperty);
            }
            set
            {
                SetValue(NumeroCompteBancaireProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the CodeBanque
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String CodeBanque
        {
            get
            {
                return GetValue<String>(CodeBanqueProperty);
            }
            set
            {
                SetValue(CodeBanqueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the CodeGuichet
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String CodeGuichet
        {
            get
            {
                return GetValue<String>(CodeGuichetProperty);
            }
            set
            {
                SetValue(CodeGuichetProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Iban
        {
            get
            {
                return GetValue<String>(IbanProperty);
            }
            set
            {
                SetValue(IbanProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Compte
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Compte
        {
            get
            {
                return GetValue<String>(CompteProperty);
            }
            set
            {
                SetValue(CompteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ProvenanceReleveBancaire
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String ProvenanceReleveBancaire
        {
            get
            {
                return GetValue<String>(ProvenanceReleveBancaireProperty);
            }
            set
            {
                SetValue(ProvenanceReleveBancaireProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdentifiantInterne
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String IdentifiantInterne
        {
            get
            {
                return GetValue<String>(IdentifiantInterneProperty);
            }
            set
            {
                SetValue(IdentifiantInterneProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Identifiant
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Identifiant
        {
            get
            {
                return GetValue<String>(IdentifiantProperty);
            }
            set
            {
                SetValue(IdentifiantProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateDebut
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebut
        {
            get
            {
                return GetValue<Nullable<DateTime>>(DateDebutProperty);
            }
            set
            {
                SetValue(DateDebutProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateFin
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFin
        {
            get
            {
                return GetValue<Nullable<DateTime>>(DateFinProperty);
            }
            set
            {
                SetValue(DateFinProperty, value);
            }
        }
    }
}
