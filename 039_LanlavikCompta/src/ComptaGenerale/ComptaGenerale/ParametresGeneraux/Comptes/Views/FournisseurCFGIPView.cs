using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    public class FournisseurCFGIPView : EntityViewBase<FournisseurCFGIP>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView> FournisseurCFGIPViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Guid> TiersIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Guid>("TiersId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Nullable<bool>> VisibleDansLesListesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Nullable<bool>>("VisibleDansLesListes");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> NumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("NumeroCompte");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> ReferenceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Reference");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Nullable<System.Guid>> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Nullable<System.Guid>>("PerimetreId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Commentaire");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> ListeNumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("ListeNumeroCompte");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> ProfessionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Profession");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid TiersId
        {
            get
            {
                return base.GetValue<System.Guid>(TiersIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(TiersIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>(CodeProperty);
            }
            set
            {
                base.SetValue<string>(CodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> VisibleDansLesListes
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(VisibleDansLesListesProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(VisibleDansLesListesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompte
        {
            get
            {
                return base.GetValue<string>(NumeroCompteProperty);
            }
            set
            {
                base.SetValue<string>(NumeroCompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Reference
        {
            get
            {
                return base.GetValue<string>(ReferenceProperty);
            }
            set
            {
                base.SetValue<string>(ReferenceProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Guid> PerimetreId
        {
            get
            {
                return base.GetValue<Nullable<System.Guid>>(PerimetreIdProperty);
            }
            set
            {
                base.SetValue<Nullable<System.Guid>>(PerimetreIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return base.GetValue<string>(CommentaireProperty);
            }
            set
            {
                base.SetValue<string>(CommentaireProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> ListeNumeroCompte
        {
            get
            {
                return base.GetValue<System.Collections.Generic.IList<string>>(ListeNumeroCompteProperty);
            }
            set
            {
                base.SetValue<System.Collections.Generic.IList<string>>(ListeNumeroCompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Profession
        {
            get
            {
                return base.GetValue<string>(ProfessionProperty);
            }
            set
            {
                base.SetValue<string>(ProfessionProperty, value);
            }
        }
    }
}
