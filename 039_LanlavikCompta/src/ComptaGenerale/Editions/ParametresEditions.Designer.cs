namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using Lanlavik.Configuration;
    using System.Configuration;
    using Lanlavik.Progiciel.Configuration;

    [SettingsGroupName("Default.RuptureTemps")]
    [SettingsProvider(typeof(Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    /// <summary>
    /// Classe representant la section "Default.RuptureTemps" du fichier de parametres.
    /// </summary>
    public class RuptureTempsSection : ParameterSectionBase
    {
        private ParameterPropertyInfo _balanceAnaProperty = null;
        private ParameterPropertyInfo _cptExploitationAnaProperty = null;
        private ParameterPropertyInfo _gLAnaProperty = null;
        private ParameterPropertyInfo _balanceProperty = null;
        private ParameterPropertyInfo _brouillardProperty = null;
        private ParameterPropertyInfo _contratProperty = null;
        private ParameterPropertyInfo _empruntProperty = null;
        private ParameterPropertyInfo _etatFinancierProperty = null;
        private ParameterPropertyInfo _gLProperty = null;
        private ParameterPropertyInfo _immoProperty = null;
        private ParameterPropertyInfo _jnlProperty = null;
        private ParameterPropertyInfo _cotisationMSAProperty = null;
        private ParameterPropertyInfo _previsionBudgetaireAnaProperty = null;
        private ParameterPropertyInfo _previsionBudgetaireProperty = null;
        private ParameterPropertyInfo _revisionProperty = null;
        private ParameterPropertyInfo _stocksAnimauxProperty = null;
        private ParameterPropertyInfo _stocksPorcinsProperty = null;
        private ParameterPropertyInfo _produitsRecoltesProperty = null;
        private ParameterPropertyInfo _stocksProperty = null;
        private ParameterPropertyInfo _stocksValorisesProperty = null;
        private ParameterPropertyInfo _suiviTiersProperty = null;
        private ParameterPropertyInfo _tVARecapitulativeProperty = null;
        private ParameterPropertyInfo _tVAProperty = null;

        public RuptureTempsSection() : 
            base()
        {
        }

        public RuptureTempsSection(ParameterSectionBase owner) : 
                base(owner)
        {
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? BalanceAna
        {
            get
            {
                return ((int?)(this["BalanceAna"]));
            }
            set
            {
                this["BalanceAna"] = value;
            }
        }

        public ParameterPropertyInfo BalanceAnaProperty
        {
            get
            {
                if ((this._balanceAnaProperty == null))
                {
                    this._balanceAnaProperty = new ParameterPropertyInfo(this.Properties["BalanceAna"]);
                }
                return this._balanceAnaProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? CptExploitationAna
        {
            get
            {
                return ((int?)(this["CptExploitationAna"]));
            }
            set
            {
                this["CptExploitationAna"] = value;
            }
        }

        public ParameterPropertyInfo CptExploitationAnaProperty
        {
            get
            {
                if ((this._cptExploitationAnaProperty == null))
                {
                    this._cptExploitationAnaProperty = new ParameterPropertyInfo(this.Properties["CptExploitationAna"]);
                }
                return this._cptExploitationAnaProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? GLAna
        {
            get
            {
                return ((int?)(this["GLAna"]));
            }
            set
            {
                this["GLAna"] = value;
            }
        }

        public ParameterPropertyInfo GLAnaProperty
        {
            get
            {
                if ((this._gLAnaProperty == null))
                {
                    this._gLAnaProperty = new ParameterPropertyInfo(this.Properties["GLAna"]);
                }
                return this._gLAnaProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Balance
        {
            get
            {
                return ((int?)(this["Balance"]));
            }
            set
            {
                this["Balance"] = value;
            }
        }

        public ParameterPropertyInfo BalanceProperty
        {
            get
            {
                if ((this._balanceProperty == null))
                {
                    this._balanceProperty = new ParameterPropertyInfo(this.Properties["Balance"]);
                }
                return this._balanceProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Brouillard
        {
            get
            {
                return ((int?)(this["Brouillard"]));
            }
            set
            {
                this["Brouillard"] = value;
            }
        }

        public ParameterPropertyInfo BrouillardProperty
        {
            get
            {
                if ((this._brouillardProperty == null))
                {
                    this._brouillardProperty = new ParameterPropertyInfo(this.Properties["Brouillard"]);
                }
                return this._brouillardProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Contrat
        {
            get
            {
                return ((int?)(this["Contrat"]));
            }
            set
            {
                this["Contrat"] = value;
            }
        }

        public ParameterPropertyInfo ContratProperty
        {
            get
            {
                if ((this._contratProperty == null))
                {
                    this._contratProperty = new ParameterPropertyInfo(this.Properties["Contrat"]);
                }
                return this._contratProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Emprunt
        {
            get
            {
                return ((int?)(this["Emprunt"]));
            }
            set
            {
                this["Emprunt"] = value;
            }
        }

        public ParameterPropertyInfo EmpruntProperty
        {
            get
            {
                if ((this._empruntProperty == null))
                {
                    this._empruntProperty = new ParameterPropertyInfo(this.Properties["Emprunt"]);
                }
                return this._empruntProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? EtatFinancier
        {
            get
            {
                return ((int?)(this["EtatFinancier"]));
            }
            set
            {
                this["EtatFinancier"] = value;
            }
        }

        public ParameterPropertyInfo EtatFinancierProperty
        {
            get
            {
                if ((this._etatFinancierProperty == null))
                {
                    this._etatFinancierProperty = new ParameterPropertyInfo(this.Properties["EtatFinancier"]);
                }
                return this._etatFinancierProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? GL
        {
            get
            {
                return ((int?)(this["GL"]));
            }
            set
            {
                this["GL"] = value;
            }
        }

        public ParameterPropertyInfo GLProperty
        {
            get
            {
                if ((this._gLProperty == null))
                {
                    this._gLProperty = new ParameterPropertyInfo(this.Properties["GL"]);
                }
                return this._gLProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Immo
        {
            get
            {
                return ((int?)(this["Immo"]));
            }
            set
            {
                this["Immo"] = value;
            }
        }

        public ParameterPropertyInfo ImmoProperty
        {
            get
            {
                if ((this._immoProperty == null))
                {
                    this._immoProperty = new ParameterPropertyInfo(this.Properties["Immo"]);
                }
                return this._immoProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Jnl
        {
            get
            {
                return ((int?)(this["Jnl"]));
            }
            set
            {
                this["Jnl"] = value;
            }
        }

        public ParameterPropertyInfo JnlProperty
        {
            get
            {
                if ((this._jnlProperty == null))
                {
                    this._jnlProperty = new ParameterPropertyInfo(this.Properties["Jnl"]);
                }
                return this._jnlProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? CotisationMSA
        {
            get
            {
                return ((int?)(this["CotisationMSA"]));
            }
            set
            {
                this["CotisationMSA"] = value;
            }
        }

        public ParameterPropertyInfo CotisationMSAProperty
        {
            get
            {
                if ((this._cotisationMSAProperty == null))
                {
                    this._cotisationMSAProperty = new ParameterPropertyInfo(this.Properties["CotisationMSA"]);
                }
                return this._cotisationMSAProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? PrevisionBudgetaireAna
        {
            get
            {
                return ((int?)(this["PrevisionBudgetaireAna"]));
            }
            set
            {
                this["PrevisionBudgetaireAna"] = value;
            }
        }

        public ParameterPropertyInfo PrevisionBudgetaireAnaProperty
        {
            get
            {
                if ((this._previsionBudgetaireAnaProperty == null))
                {
                    this._previsionBudgetaireAnaProperty = new ParameterPropertyInfo(this.Properties["PrevisionBudgetaireAna"]);
                }
                return this._previsionBudgetaireAnaProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? PrevisionBudgetaire
        {
            get
            {
                return ((int?)(this["PrevisionBudgetaire"]));
            }
            set
            {
                this["PrevisionBudgetaire"] = value;
            }
        }

        public ParameterPropertyInfo PrevisionBudgetaireProperty
        {
            get
            {
                if ((this._previsionBudgetaireProperty == null))
                {
                    this._previsionBudgetaireProperty = new ParameterPropertyInfo(this.Properties["PrevisionBudgetaire"]);
                }
                return this._previsionBudgetaireProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Revision
        {
            get
            {
                return ((int?)(this["Revision"]));
            }
            set
            {
                this["Revision"] = value;
            }
        }

        public ParameterPropertyInfo RevisionProperty
        {
            get
            {
                if ((this._revisionProperty == null))
                {
                    this._revisionProperty = new ParameterPropertyInfo(this.Properties["Revision"]);
                }
                return this._revisionProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? StocksAnimaux
        {
            get
            {
                return ((int?)(this["StocksAnimaux"]));
            }
            set
            {
                this["StocksAnimaux"] = value;
            }
        }

        public ParameterPropertyInfo StocksAnimauxProperty
        {
            get
            {
                if ((this._stocksAnimauxProperty == null))
                {
                    this._stocksAnimauxProperty = new ParameterPropertyInfo(this.Properties["StocksAnimaux"]);
                }
                return this._stocksAnimauxProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? StocksPorcins
        {
            get
            {
                return ((int?)(this["StocksPorcins"]));
            }
            set
            {
                this["StocksPorcins"] = value;
            }
        }

        public ParameterPropertyInfo StocksPorcinsProperty
        {
            get
            {
                if ((this._stocksPorcinsProperty == null))
                {
                    this._stocksPorcinsProperty = new ParameterPropertyInfo(this.Properties["StocksPorcins"]);
                }
                return this._stocksPorcinsProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? ProduitsRecoltes
        {
            get
            {
                return ((int?)(this["ProduitsRecoltes"]));
            }
            set
            {
                this["ProduitsRecoltes"] = value;
            }
        }

        public ParameterPropertyInfo ProduitsRecoltesProperty
        {
            get
            {
                if ((this._produitsRecoltesProperty == null))
                {
                    this._produitsRecoltesProperty = new ParameterPropertyInfo(this.Properties["ProduitsRecoltes"]);
                }
                return this._produitsRecoltesProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? Stocks
        {
            get
            {
                return ((int?)(this["Stocks"]));
            }
            set
            {
                this["Stocks"] = value;
            }
        }

        public ParameterPropertyInfo StocksProperty
        {
            get
            {
                if ((this._stocksProperty == null))
                {
                    this._stocksProperty = new ParameterPropertyInfo(this.Properties["Stocks"]);
                }
                return this._stocksProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? StocksValorises
        {
            get
            {
                return ((int?)(this["StocksValorises"]));
            }
            set
            {
                this["StocksValorises"] = value;
            }
        }

        public ParameterPropertyInfo StocksValorisesProperty
        {
            get
            {
                if ((this._stocksValorisesProperty == null))
                {
                    this._stocksValorisesProperty = new ParameterPropertyInfo(this.Properties["StocksValorises"]);
                }
                return this._stocksValorisesProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? SuiviTiers
        {
            get
            {
                return ((int?)(this["SuiviTiers"]));
            }
            set
            {
                this["SuiviTiers"] = value;
            }
        }

        public ParameterPropertyInfo SuiviTiersProperty
        {
            get
            {
                if ((this._suiviTiersProperty == null))
                {
                    this._suiviTiersProperty = new ParameterPropertyInfo(this.Properties["SuiviTiers"]);
                }
                return this._suiviTiersProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? TVARecapitulative
        {
            get
            {
                return ((int?)(this["TVARecapitulative"]));
            }
            set
            {
                this["TVARecapitulative"] = value;
            }
        }

        public ParameterPropertyInfo TVARecapitulativeProperty
        {
            get
            {
                if ((this._tVARecapitulativeProperty == null))
                {
                    this._tVARecapitulativeProperty = new ParameterPropertyInfo(this.Properties["TVARecapitulative"]);
                }
                return this._tVARecapitulativeProperty;
            }
        }

        [SettingValue]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        public int? TVA
        {
            get
            {
                return ((int?)(this["TVA"]));
            }
            set
            {
                this["TVA"] = value;
            }
        }

        public ParameterPropertyInfo TVAProperty
        {
            get
            {
                if ((this._tVAProperty == null))
                {
                    this._tVAProperty = new ParameterPropertyInfo(this.Properties["TVA"]);
                }
                return this._tVAProperty;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Editions { 
    using Lanlavik.Configuration;
    using System.Configuration;
    using Lanlavik.Progiciel.Configuration;
    
    
    [SettingsGroupName("Default")]
    /// <summary>
    /// Classe representant la section "Default" du fichier de parametres.
    /// </summary>
    public class ParametresEditions : ParameterSectionBase {
        [System.ThreadStaticAttribute()]
        private static ParametresEditions defaultInstance;

        private RuptureTailleSection _ruptureTaille = null;

        private RuptureTempsSection _ruptureTemps = null;

        public static ParametresEditions Default
        {
            get
            {
                if ((defaultInstance == null)) {
                    defaultInstance = ((ParametresEditions)(System.Configuration.SettingsBase.Synchronized(new ParametresEditions())));
                }
                return defaultInstance;
            }
        }

        public RuptureTailleSection RuptureTaille
        {
            get
            {
                if ((this._ruptureTaille == null))
                {
                    this._ruptureTaille = new RuptureTailleSection(this);
                }
                return this._ruptureTaille;
            }
        }

        public RuptureTempsSection RuptureTemps
        {
            get
            {
                if ((this._ruptureTemps == null))
                {
                    this._ruptureTemps = new RuptureTempsSection(this);
                }
                return this._ruptureTemps;
            }
        }
    }
}
