using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
    public class MouvementModeleView
        : EntityViewBase<MouvementModele>
    {
#region Singleton
        /// <summary> MouvementModeleViewInstance singleton that provides a generic way to access the static members of the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MouvementModele, MouvementModeleView> MouvementModeleViewInstance = new EntityInstanceProperty<MouvementModele, MouvementModeleView>();

        /// <summary> IdProperty property of the Id element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, System.Guid> IdProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, System.Guid>("Id");

        /// <summary> DossierIdProperty property of the DossierId element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, System.Guid> DossierIdProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, System.Guid>("DossierId");

        /// <summary> NumeroProperty property of the Numero element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, string> NumeroProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, string>("Numero");

        /// <summary> NoPieceProperty property of the NoPiece element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, string> NoPieceProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, string>("NoPiece");

        /// <summary> NoOrdreProperty property of the NoOrdre element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, int?> NoOrdreProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, int?>("NoOrdre");

        /// <summary> MontantDebitProperty property of the MontantDebit element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> MontantDebitProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("MontantDebit");

        /// <summary> MontantCreditProperty property of the MontantCredit element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> MontantCreditProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("MontantCredit");

        /// <summary> LibelleProperty property of the Libelle element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, string> LibelleProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, string>("Libelle");

        /// <summary> EcritureIdProperty property of the EcritureId element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, System.Guid> EcritureIdProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, System.Guid>("EcritureId");

        /// <summary> CompteNumeroProperty property of the CompteNumero element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, string> CompteNumeroProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, string>("CompteNumero");

        /// <summary> ClasseEcritureProperty property of the ClasseEcriture element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, ClasseEcriture> ClasseEcritureProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, ClasseEcriture>("ClasseEcriture");

        /// <summary> TauxTVAProperty property of the TauxTVA element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> TauxTVAProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("TauxTVA");

        /// <summary> TVACodeProperty property of the TVACode element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, string> TVACodeProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, string>("TVACode");

        /// <summary> TypeMouvementTVAProperty property of the TypeMouvementTVA element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, TypeMouvementTVA?> TypeMouvementTVAProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, TypeMouvementTVA?>("TypeMouvementTVA");

        /// <summary> CodeProduitProperty property of the CodeProduit element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, string> CodeProduitProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, string>("CodeProduit");

        /// <summary> Date1Property property of the Date1 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, System.DateTime?> Date1Property = new EntityValueProperty<MouvementModele, MouvementModeleView, System.DateTime?>("Date1");

        /// <summary> Date2Property property of the Date2 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, System.DateTime?> Date2Property = new EntityValueProperty<MouvementModele, MouvementModeleView, System.DateTime?>("Date2");

        /// <summary> QualifiantMouvementProperty property of the QualifiantMouvement element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, QualifiantMouvement?> QualifiantMouvementProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, QualifiantMouvement?>("QualifiantMouvement");

        /// <summary> Quantite1Property property of the Quantite1 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> Quantite1Property = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("Quantite1");

        /// <summary> Quantite3Property property of the Quantite3 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> Quantite3Property = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("Quantite3");

        /// <summary> Quantite5Property property of the Quantite5 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> Quantite5Property = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("Quantite5");

        /// <summary> Quantite2Property property of the Quantite2 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> Quantite2Property = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("Quantite2");

        /// <summary> Quantite4Property property of the Quantite4 element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, decimal?> Quantite4Property = new EntityValueProperty<MouvementModele, MouvementModeleView, decimal?>("Quantite4");

        /// <summary> DomaineIdProperty property of the DomaineId element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementModele, MouvementModeleView, int?> DomaineIdProperty = new EntityValueProperty<MouvementModele, MouvementModeleView, int?>("DomaineId");

        /// <summary> ListeAffectationAnalytiqueProperty property of the ListeAffectationAnalytique element for the View </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<MouvementModele, MouvementModeleView, AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView> ListeAffectationAnalytiqueProperty = new EntityListProperty<MouvementModele, MouvementModeleView, AffectationAnalytiqueMvtModele, AffectationAnalytiqueMvtModeleView>("ListeAffectationAnalytique");

#endregion
#region Properties
        /// <summary> Id property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary> DossierId property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        /// <summary> Numero property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get
            {
                return this.GetValue<string>(NumeroProperty);
            }
            set
            {
                this.SetValue<string>(NumeroProperty, value);
            }
        }

        /// <summary> NoPiece property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoPiece
        {
            get
            {
                return this.GetValue<string>(NoPieceProperty);
            }
            set
            {
                this.SetValue<string>(NoPieceProperty, value);
            }
        }

        /// <summary> NoOrdre property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NoOrdre
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(NoOrdreProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(NoOrdreProperty, value);
            }
        }

        /// <summary> MontantDebit property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDebit
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantDebitProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantDebitProperty, value);
            }
        }

        /// <summary> MontantCredit property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCredit
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantCreditProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantCreditProperty, value);
            }
        }

        /// <summary> Libelle property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

        /// <summary> EcritureId property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcritureId
        {
            get
            {
                return this.GetValue<System.Guid>(EcritureIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(EcritureIdProperty, value);
            }
        }

        /// <summary> CompteNumero property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteNumero
        {
            get
            {
                return this.GetValue<string>(CompteNumeroProperty);
            }
            set
            {
                this.SetValue<string>(CompteNumeroProperty, value);
            }
        }

        /// <summary> ClasseEcriture property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ClasseEcriture ClasseEcriture
        {
            get
            {
                return this.GetValue<ClasseEcriture>(ClasseEcritureProperty);
            }
            set
            {
                this.SetValue<ClasseEcriture>(ClasseEcritureProperty, value);
            }
        }

        /// <summary> TauxTVA property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVA
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(TauxTVAProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(TauxTVAProperty, value);
            }
        }

        /// <summary> TVACode property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TVACode
        {
            get
            {
                return this.GetValue<string>(TVACodeProperty);
            }
            set
            {
                this.SetValue<string>(TVACodeProperty, value);
            }
        }

        /// <summary> TypeMouvementTVA property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeMouvementTVA> TypeMouvementTVA
        {
            get
            {
                return this.GetValue<System.Nullable<TypeMouvementTVA>>(TypeMouvementTVAProperty);
            }
            set
            {
                this.SetValue<System.Nullable<TypeMouvementTVA>>(TypeMouvementTVAProperty, value);
            }
        }

        /// <summary> CodeProduit property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeProduit
        {
            get
            {
                return this.GetValue<string>(CodeProduitProperty);
            }
            set
            {
                this.SetValue<string>(CodeProduitProperty, value);
            }
        }

        /// <summary> Date1 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> Date1
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(Date1Property);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(Date1Property, value);
            }
        }

        /// <summary> Date2 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> Date2
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(Date2Property);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(Date2Property, value);
            }
        }

        /// <summary> QualifiantMouvement property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<QualifiantMouvement> QualifiantMouvement
        {
            get
            {
                return this.GetValue<System.Nullable<QualifiantMouvement>>(QualifiantMouvementProperty);
            }
            set
            {
                this.SetValue<System.Nullable<QualifiantMouvement>>(QualifiantMouvementProperty, value);
            }
        }

        /// <summary> Quantite1 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite1
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(Quantite1Property);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(Quantite1Property, value);
            }
        }

        /// <summary> Quantite3 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite3
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(Quantite3Property);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(Quantite3Property, value);
            }
        }

        /// <summary> Quantite5 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite5
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(Quantite5Property);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(Quantite5Property, value);
            }
        }

        /// <summary> Quantite2 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite2
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(Quantite2Property);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(Quantite2Property, value);
            }
        }

        /// <summary> Quantite4 property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite4
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(Quantite4Property);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(Quantite4Property, value);
            }
        }

        /// <summary> DomaineId property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }

        /// <summary> ListeAffectationAnalytique property for the View element </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<AffectationAnalytiqueMvtModeleView> ListeAffectationAnalytique
        {
            get
            {
                return this.GetValue<ListView<AffectationAnalytiqueMvtModeleView>>(ListeAffectationAnalytiqueProperty);
            }
        }
#endregion
    }
}
