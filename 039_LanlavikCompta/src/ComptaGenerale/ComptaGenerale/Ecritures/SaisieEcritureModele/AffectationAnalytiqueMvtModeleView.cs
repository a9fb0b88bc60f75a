using System.CodeDom.Compiler;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
    /// <summary>
    /// Vue pour l'entité Lanlavik.Compta.ComptaGenerale.Ecritures.SaisieEcritureModele.AffectationAnalytiqueMvtModele
    /// </summary>
    public class AffectationAnalytiqueMvtModeleView : EntityViewBase<AffectationAnalytiqueMvtModele>
    {
        #region Fields

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView>
            AffectationAnalytiqueMvtModeleViewInstance =
                new EntityInstanceProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>
            CodeAxeProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>(
                    "CodeAxe");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, int?>
            OrdreProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, int?>(
                    "Ordre");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>
            CodeActiviteProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>(
                    "CodeActivite");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>
            CodeDecoupeProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>(
                    "CodeDecoupe");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, decimal?>
            PrcProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, decimal?>(
                    "Prc");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, bool?>
            EstRepartitionProrataProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, bool?>(
                    "EstRepartitionProrata");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>
            CodeQuantiteProperty =
                new EntityValueProperty<AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView, string>(
                    "CodeQuantite");
        #endregion

        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAxe
        {
            get
            {
                return this.GetValue(CodeAxeProperty);
            }

            set
            {
                this.SetValue(CodeAxeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get
            {
                return this.GetValue(OrdreProperty);
            }

            set
            {
                this.SetValue(OrdreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeActivite
        {
            get
            {
                return this.GetValue(CodeActiviteProperty);
            }

            set
            {
                this.SetValue(CodeActiviteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDecoupe
        {
            get
            {
                return this.GetValue(CodeDecoupeProperty);
            }

            set
            {
                this.SetValue(CodeDecoupeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Prc
        {
            get
            {
                return this.GetValue(PrcProperty);
            }

            set
            {
                this.SetValue(PrcProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRepartitionProrata
        {
            get
            {
                return this.GetValue(EstRepartitionProrataProperty);
            }

            set
            {
                this.SetValue(EstRepartitionProrataProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeQuantite
        {
            get
            {
                return this.GetValue(CodeQuantiteProperty);
            }

            set
            {
                this.SetValue(CodeQuantiteProperty, value);
            }
        }
        #endregion
    }
}
