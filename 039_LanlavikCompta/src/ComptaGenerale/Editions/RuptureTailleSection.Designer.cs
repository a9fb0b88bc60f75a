namespace Lanlavik.Compta.ComptaGenerale.Editions {
    [global::System.Configuration.SettingsGroupNameAttribute("Default.RuptureTaille")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
    public partial class RuptureTailleSection : global::Lanlavik.Configuration.ParameterSectionBase {
        
		#region Members
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _balanceAnaProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _cptExploitationAnaProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _gLAnaProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _balanceProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _brouillardProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _contratProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _empruntProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _etatFinancierProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _gLProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _immoProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _jnlProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _cotisationMSAProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _previsionBudgetaireAnaProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _previsionBudgetaireProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _revisionProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _stocksAnimauxProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _stocksPorcinsProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _produitsRecoltesProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _stocksProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _stocksValorisesProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _suiviTiersProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _tVARecapitulativeProperty;
		
		private global::Lanlavik.Configuration.ParameterPropertyInfo _tVAProperty;
		
		#endregion
		
		#region Constructors
		
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public RuptureTailleSection() : 
                base() {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public RuptureTailleSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
		#endregion
		/// <summary>Déclaration de la propriété BalanceAna</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> BalanceAna {
            get {
                return ((global::System.Nullable<int>)(this["BalanceAna"]));
            }
            set {
                this["BalanceAna"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre BalanceAna</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo BalanceAnaProperty {
            get {
                if ((this._balanceAnaProperty == null)) {
                    this._balanceAnaProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["BalanceAna"]);
                }
                return this._balanceAnaProperty;
            }
        }

		/// <summary>Déclaration de la propriété CptExploitationAna</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> CptExploitationAna {
            get {
                return ((global::System.Nullable<int>)(this["CptExploitationAna"]));
            }
            set {
                this["CptExploitationAna"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre CptExploitationAna</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo CptExploitationAnaProperty {
            get {
                if ((this._cptExploitationAnaProperty == null)) {
                    this._cptExploitationAnaProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CptExploitationAna"]);
                }
                return this._cptExploitationAnaProperty;
            }
        }

		/// <summary>Déclaration de la propriété GLAna</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> GLAna {
            get {
                return ((global::System.Nullable<int>)(this["GLAna"]));
            }
            set {
                this["GLAna"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre GLAna</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo GLAnaProperty {
            get {
                if ((this._gLAnaProperty == null)) {
                    this._gLAnaProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["GLAna"]);
                }
                return this._gLAnaProperty;
            }
        }

		/// <summary>Déclaration de la propriété Balance</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Balance {
            get {
                return ((global::System.Nullable<int>)(this["Balance"]));
            }
            set {
                this["Balance"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Balance</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo BalanceProperty {
            get {
                if ((this._balanceProperty == null)) {
                    this._balanceProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Balance"]);
                }
                return this._balanceProperty;
            }
        }

		/// <summary>Déclaration de la propriété Brouillard</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Brouillard {
            get {
                return ((global::System.Nullable<int>)(this["Brouillard"]));
            }
            set {
                this["Brouillard"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Brouillard</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo BrouillardProperty {
            get {
                if ((this._brouillardProperty == null)) {
                    this._brouillardProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Brouillard"]);
                }
                return this._brouillardProperty;
            }
        }

		/// <summary>Déclaration de la propriété Contrat</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Contrat {
            get {
                return ((global::System.Nullable<int>)(this["Contrat"]));
            }
            set {
                this["Contrat"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Contrat</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo ContratProperty {
            get {
                if ((this._contratProperty == null)) {
                    this._contratProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Contrat"]);
                }
                return this._contratProperty;
            }
        }

		/// <summary>Déclaration de la propriété Emprunt</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Emprunt {
            get {
                return ((global::System.Nullable<int>)(this["Emprunt"]));
            }
            set {
                this["Emprunt"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Emprunt</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo EmpruntProperty {
            get {
                if ((this._empruntProperty == null)) {
                    this._empruntProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Emprunt"]);
                }
                return this._empruntProperty;
            }
        }

		/// <summary>Déclaration de la propriété EtatFinancier</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> EtatFinancier {
            get {
                return ((global::System.Nullable<int>)(this["EtatFinancier"]));
            }
            set {
                this["EtatFinancier"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre EtatFinancier</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo EtatFinancierProperty {
            get {
                if ((this._etatFinancierProperty == null)) {
                    this._etatFinancierProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["EtatFinancier"]);
                }
                return this._etatFinancierProperty;
            }
        }

		/// <summary>Déclaration de la propriété GL</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> GL {
            get {
                return ((global::System.Nullable<int>)(this["GL"]));
            }
            set {
                this["GL"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre GL</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo GLProperty {
            get {
                if ((this._gLProperty == null)) {
                    this._gLProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["GL"]);
                }
                return this._gLProperty;
            }
        }

		/// <summary>Déclaration de la propriété Immo</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Immo {
            get {
                return ((global::System.Nullable<int>)(this["Immo"]));
            }
            set {
                this["Immo"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Immo</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo ImmoProperty {
            get {
                if ((this._immoProperty == null)) {
                    this._immoProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Immo"]);
                }
                return this._immoProperty;
            }
        }

		/// <summary>Déclaration de la propriété Jnl</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Jnl {
            get {
                return ((global::System.Nullable<int>)(this["Jnl"]));
            }
            set {
                this["Jnl"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Jnl</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo JnlProperty {
            get {
                if ((this._jnlProperty == null)) {
                    this._jnlProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Jnl"]);
                }
                return this._jnlProperty;
            }
        }

		/// <summary>Déclaration de la propriété CotisationMSA</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> CotisationMSA {
            get {
                return ((global::System.Nullable<int>)(this["CotisationMSA"]));
            }
            set {
                this["CotisationMSA"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre CotisationMSA</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo CotisationMSAProperty {
            get {
                if ((this._cotisationMSAProperty == null)) {
                    this._cotisationMSAProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CotisationMSA"]);
                }
                return this._cotisationMSAProperty;
            }
        }

		/// <summary>Déclaration de la propriété PrevisionBudgetaireAna</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> PrevisionBudgetaireAna {
            get {
                return ((global::System.Nullable<int>)(this["PrevisionBudgetaireAna"]));
            }
            set {
                this["PrevisionBudgetaireAna"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre PrevisionBudgetaireAna</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo PrevisionBudgetaireAnaProperty {
            get {
                if ((this._previsionBudgetaireAnaProperty == null)) {
                    this._previsionBudgetaireAnaProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["PrevisionBudgetaireAna"]);
                }
                return this._previsionBudgetaireAnaProperty;
            }
        }

		/// <summary>Déclaration de la propriété PrevisionBudgetaire</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> PrevisionBudgetaire {
            get {
                return ((global::System.Nullable<int>)(this["PrevisionBudgetaire"]));
            }
            set {
                this["PrevisionBudgetaire"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre PrevisionBudgetaire</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo PrevisionBudgetaireProperty {
            get {
                if ((this._previsionBudgetaireProperty == null)) {
                    this._previsionBudgetaireProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["PrevisionBudgetaire"]);
                }
                return this._previsionBudgetaireProperty;
            }
        }

		/// <summary>Déclaration de la propriété Revision</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Revision {
            get {
                return ((global::System.Nullable<int>)(this["Revision"]));
            }
            set {
                this["Revision"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Revision</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo RevisionProperty {
            get {
                if ((this._revisionProperty == null)) {
                    this._revisionProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Revision"]);
                }
                return this._revisionProperty;
            }
        }

		/// <summary>Déclaration de la propriété StocksAnimaux</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> StocksAnimaux {
            get {
                return ((global::System.Nullable<int>)(this["StocksAnimaux"]));
            }
            set {
                this["StocksAnimaux"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre StocksAnimaux</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo StocksAnimauxProperty {
            get {
                if ((this._stocksAnimauxProperty == null)) {
                    this._stocksAnimauxProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["StocksAnimaux"]);
                }
                return this._stocksAnimauxProperty;
            }
        }

		/// <summary>Déclaration de la propriété StocksPorcins</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> StocksPorcins {
            get {
                return ((global::System.Nullable<int>)(this["StocksPorcins"]));
            }
            set {
                this["StocksPorcins"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre StocksPorcins</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo StocksPorcinsProperty {
            get {
                if ((this._stocksPorcinsProperty == null)) {
                    this._stocksPorcinsProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["StocksPorcins"]);
                }
                return this._stocksPorcinsProperty;
            }
        }

		/// <summary>Déclaration de la propriété ProduitsRecoltes</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> ProduitsRecoltes {
            get {
                return ((global::System.Nullable<int>)(this["ProduitsRecoltes"]));
            }
            set {
                this["ProduitsRecoltes"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre ProduitsRecoltes</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo ProduitsRecoltesProperty {
            get {
                if ((this._produitsRecoltesProperty == null)) {
                    this._produitsRecoltesProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["ProduitsRecoltes"]);
                }
                return this._produitsRecoltesProperty;
            }
        }

		/// <summary>Déclaration de la propriété Stocks</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> Stocks {
            get {
                return ((global::System.Nullable<int>)(this["Stocks"]));
            }
            set {
                this["Stocks"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre Stocks</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo StocksProperty {
            get {
                if ((this._stocksProperty == null)) {
                    this._stocksProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Stocks"]);
                }
                return this._stocksProperty;
            }
        }

		/// <summary>Déclaration de la propriété StocksValorises</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> StocksValorises {
            get {
                return ((global::System.Nullable<int>)(this["StocksValorises"]));
            }
            set {
                this["StocksValorises"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre StocksValorises</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo StocksValorisesProperty {
            get {
                if ((this._stocksValorisesProperty == null)) {
                    this._stocksValorisesProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["StocksValorises"]);
                }
                return this._stocksValorisesProperty;
            }
        }

		/// <summary>Déclaration de la propriété SuiviTiers</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> SuiviTiers {
            get {
                return ((global::System.Nullable<int>)(this["SuiviTiers"]));
            }
            set {
                this["SuiviTiers"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre SuiviTiers</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo SuiviTiersProperty {
            get {
                if ((this._suiviTiersProperty == null)) {
                    this._suiviTiersProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["SuiviTiers"]);
                }
                return this._suiviTiersProperty;
            }
        }

		/// <summary>Déclaration de la propriété TVARecapitulative</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> TVARecapitulative {
            get {
                return ((global::System.Nullable<int>)(this["TVARecapitulative"]));
            }
            set {
                this["TVARecapitulative"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre TVARecapitulative</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo TVARecapitulativeProperty {
            get {
                if ((this._tVARecapitulativeProperty == null)) {
                    this._tVARecapitulativeProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["TVARecapitulative"]);
                }
                return this._tVARecapitulativeProperty;
            }
        }

		/// <summary>Déclaration de la propriété TVA</summary>
        [global::Lanlavik.Configuration.SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::System.Nullable<int> TVA {
            get {
                return ((global::System.Nullable<int>)(this["TVA"]));
            }
            set {
                this["TVA"] = value;
            }
        }

        /// <summary>Propriété métadata pour le paramètre TVA</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "14.0.3.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo TVAProperty {
            get {
                if ((this._tVAProperty == null)) {
                    this._tVAProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["TVA"]);
                }
                return this._tVAProperty;
            }
        }
    }
}
