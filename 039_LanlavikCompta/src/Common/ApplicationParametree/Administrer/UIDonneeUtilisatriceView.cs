using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue principale d'une entité UIDonneeUtilisatrice.
    /// </summary>
    public class UIDonneeUtilisatriceView : Lanlavik.Windows.Data.EntityViewBase<UIDonneeUtilisatrice>
    {
        /// <summary>
        /// Object Provider pour appeler la méthode Obtenir Perimetre
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);

        #region Fields 
        /// <summary>
        /// Afficher le Circuit
        /// </summary>
        private string _perimetreLibelle;

        /// <summary>
        /// Afficher le plan comptable
        /// </summary>
        private string _planComptableLibelle;

        /// <summary>
        /// Afficher le code et le libellé 
        /// </summary>
        private string _codeEtLibelle;

        /// <summary>
        /// Periode à afficher
        /// </summary>
        private string _periodeLibelle;

        #endregion
        #region Input properties

        /// <summary>
        /// Instance de la vue.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView> UIDonneeUtilisatriceViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView>();

        /// <summary>
        /// Propriété plate "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Guid>("Id");

        /// <summary>
        /// Propriété plate "PerimetreId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Guid> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Guid>("PerimetreId");

        /// <summary>
        /// Propriété plate "EstPlanComptableAgricole".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<bool>> EstPlanComptableAgricoleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<bool>>("EstPlanComptableAgricole");

        /// <summary>
        /// Propriété plate "DonneeDefinitionId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Guid> DonneeDefinitionIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Guid>("DonneeDefinitionId");

        /// <summary>
        /// Propriété plate "CodeMetier".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, string> CodeMetierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, string>("CodeMetier");

        /// <summary>
        /// Propriété plate "Libelle".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, string>("Libelle");

        /// <summary>
        /// Propriété plate "ExpressionMetier".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, string> ExpressionMetierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, string>("ExpressionMetier");

        /// <summary>
        /// Propriété plate "EstControleDeSaisie".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<bool>> EstControleDeSaisieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<bool>>("EstControleDeSaisie");

        /// <summary>
        /// Propriété plate "DateDebutApplication".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<System.DateTime>> DateDebutApplicationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<System.DateTime>>("DateDebutApplication");

        /// <summary>
        /// Propriété plate "DateFinApplication".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<System.DateTime>> DateFinApplicationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, System.Nullable<System.DateTime>>("DateFinApplication");

        /// <summary>
        /// Propriété plate "TypeDateApplication".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> TypeDateApplicationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatrice, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeUtilisatriceView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication>("TypeDateApplication");

        #endregion

        #region Calculated output properties

        /// <summary>
        /// Afficher le libellé du Circuit
        /// </summary>
        public string PerimetreLibelle
        {
            get
            {
                if ((_perimetreLibelle.IsNullOrEmpty()))
                {
                    BusinessResult<VuePerimetre> vuePerimetre = UIVuePerimetreRules.ObtenirPerimetre(this.PerimetreId, _objectProvider);
                    if (this.CheckBusinessResult(vuePerimetre))
                    {
                        _perimetreLibelle = VuePerimetresRules.ObtenirPerimetreEnChaine(vuePerimetre.Value);
                    }
                }
                return _perimetreLibelle;
            }
        }

        /// <summary>
        /// Afficher le plan comptable 
        /// </summary>
        public string PlanComptableLibelle
        {
            get
            {
                if ((_planComptableLibelle.IsNullOrEmpty()))
                {
                    _planComptableLibelle = PlanComptableRules.ObtenirChainePlanComptable(this.EstPlanComptableAgricole);
                }
                return _planComptableLibelle;
            }
        }

        /// <summary>
        /// Afficher le Code et libellé 
        /// </summary>
        public string CodeEtLibelle
        {
            get
            {
                if ((_codeEtLibelle.IsNullOrEmpty()))
                {
                    _codeEtLibelle = this.CodeMetier + " - " + this.Libelle;
                }
                return _codeEtLibelle;
            }
        }

        /// <summary>
        /// Afficher la période 
        /// </summary>
        public string PeriodeLibelle
        {
            get
            {
                if ((_periodeLibelle.IsNullOrEmpty()))
                {
                    _periodeLibelle = DateApplicationRules.ObtenirPeriodeEnChaine(this.DateDebutApplication, this.DateFinApplication, this.TypeDateApplication);
                }
                return _periodeLibelle;
            }
        }
        #endregion



        /// <summary>
        /// Propriété plate "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "PerimetreId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "EstPlanComptableAgricole".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstPlanComptableAgricole
        {
            get
            {
                return this.GetValue(EstPlanComptableAgricoleProperty);
            }
            set
            {
                this.SetValue(EstPlanComptableAgricoleProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "DonneeDefinitionId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DonneeDefinitionId
        {
            get
            {
                return this.GetValue(DonneeDefinitionIdProperty);
            }
            set
            {
                this.SetValue(DonneeDefinitionIdProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "CodeMetier".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeMetier
        {
            get
            {
                return this.GetValue(CodeMetierProperty);
            }
            set
            {
                this.SetValue(CodeMetierProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "Libelle".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "ExpressionMetier".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ExpressionMetier
        {
            get
            {
                return this.GetValue(ExpressionMetierProperty);
            }
            set
            {
                this.SetValue(ExpressionMetierProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "EstControleDeSaisie".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstControleDeSaisie
        {
            get
            {
                return this.GetValue(EstControleDeSaisieProperty);
            }
            set
            {
                this.SetValue(EstControleDeSaisieProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "DateDebutApplication".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.DateTime> DateDebutApplication
        {
            get
            {
                return this.GetValue(DateDebutApplicationProperty);
            }
            set
            {
                this.SetValue(DateDebutApplicationProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "DateFinApplication".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.DateTime> DateFinApplication
        {
            get
            {
                return this.GetValue(DateFinApplicationProperty);
            }
            set
            {
                this.SetValue(DateFinApplicationProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "TypeDateApplication".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication TypeDateApplication
        {
            get
            {
                return this.GetValue(TypeDateApplicationProperty);
            }
            set
            {
                this.SetValue(TypeDateApplicationProperty, value);
            }
        }

    }
}
