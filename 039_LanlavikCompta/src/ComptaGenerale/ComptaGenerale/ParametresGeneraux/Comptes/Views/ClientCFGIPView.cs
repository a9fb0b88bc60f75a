using System;
using System.Collections;
using System.Xml.Serialization;
using System.Windows;
using Lanlavik.CFGIP.General.Tiers;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    public class ClientCFGIPView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.ClientCFGIP> {

        #region Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView> ClientCFGIPViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView>();

        #region TiersId

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Guid> TiersIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Guid>("TiersId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid TiersId {
            get {
                return this.GetValue<System.Guid>(TiersIdProperty);
            }
            set {
                this.SetValue(TiersIdProperty,value);
            }
        }

        #endregion TiersId
        #region Code

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string> CodeProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get {
                return this.GetValue<string>(CodeProperty);
            }
            set {
                this.SetValue(CodeProperty,value);
            }
        }

        #endregion Code
        #region VisibleDansLesListes

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Nullable<bool>> VisibleDansLesListesProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Nullable<bool>>("VisibleDansLesListes");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> VisibleDansLesListes {
            get {
                return this.GetValue<System.Nullable<bool>>(VisibleDansLesListesProperty);
            }
            set {
                this.SetValue(VisibleDansLesListesProperty,value);
            }
        }

        #endregion VisibleDansLesListes
        #region NumeroCompte

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string> NumeroCompteProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string>("NumeroCompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompte {
            get {
                return this.GetValue<string>(NumeroCompteProperty);
            }
            set {
                this.SetValue(NumeroCompteProperty,value);
            }
        }

        #endregion NumeroCompte
        #region ARelancer

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Nullable<bool>> ARelancerProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Nullable<bool>>("ARelancer");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ARelancer {
            get {
                return this.GetValue<System.Nullable<bool>>(ARelancerProperty);
            }
            set {
                this.SetValue(ARelancerProperty,value);
            }
        }

        #endregion ARelancer
        #region PerimetreId

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Nullable<System.Guid>> PerimetreIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, System.Nullable<System.Guid>>("PerimetreId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PerimetreId {
            get {
                return this.GetValue<System.Nullable<System.Guid>>(PerimetreIdProperty);
            }
            set {
                this.SetValue(PerimetreIdProperty,value);
            }
        }

        #endregion PerimetreId
        #region Commentaire

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string> CommentaireProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string>("Commentaire");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire {
            get {
                return this.GetValue<string>(CommentaireProperty);
            }
            set {
                this.SetValue(CommentaireProperty,value);
            }
        }

        #endregion Commentaire
        #region ListeNumeroCompte

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string> ListeNumeroCompteProperty = new EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView, string>("ListeNumeroCompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeNumeroCompte {
            get {
                return this.GetValue<IList<string>>(ListeNumeroCompteProperty);
            }
            set {
                this.SetValue(ListeNumeroCompteProperty,value);
            }
        }

        #endregion ListeNumeroCompte
        #endregion Properties
    }
}
