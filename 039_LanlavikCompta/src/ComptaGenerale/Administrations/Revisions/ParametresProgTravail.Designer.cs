namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions {
    using System;
    
    
    /// <summary>
    /// Configurateur pour la section <c>ParametresProgTravail</c>.
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    public class ParametresProgTravail : Lanlavik.Configuration.ParameterSectionBase {
        /// <summary>
        /// A l'instance de cette classe.
        /// </summary>
        [System.ThreadStaticAttribute()]
        private static ParametresProgTravail defaultInstance;
        
        /// <summary>
        /// Stocke les informations concernant la propriété 
        /// <see cref="DernierCheminParmetrageDiffuse"/>.
        /// </summary>
        private Lanlavik.Configuration.ParameterPropertyInfo _dernierCheminParmetrageDiffuseProperty;

        /// <summary>
        /// Obtient l'instance par défaut de cette classe.
        /// </summary>
        public static ParametresProgTravail Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance =
                        ((ParametresProgTravail)(global::System.Configuration.SettingsBase.Synchronized(new ParametresProgTravail())));
                }
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Renvoie le dernier chemin du paramétrage diffusé.
        /// </summary>
        /// <value>Le dernier chemin du paramétrage diffusé.</value>
        [global::System.Configuration.SettingsProviderAttribute(typeof(Lanlavik.Progiciel.Configuration.UserComputerApplicationProvider))]
        [Lanlavik.Configuration.SettingValueAttribute()]
        public string DernierCheminParmetrageDiffuse {
            get {
                return ((string)(this["DernierCheminParmetrageDiffuse"]));
            }
            set {
                this["DernierCheminParmetrageDiffuse"] = value;
            }
        }
        
        /// <summary>
        /// Demande la description de la propriété 
        /// <see cref="DernierCheminParmetrageDiffuse"/>.
        /// </summary>
        public Lanlavik.Configuration.ParameterPropertyInfo DernierCheminParmetrageDiffuseProperty {
            get {
                if ((this._dernierCheminParmetrageDiffuseProperty == null)) {
                    this._dernierCheminParmetrageDiffuseProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DernierCheminParmetrageDiffuse"]);
                }
                return this._dernierCheminParmetrageDiffuseProperty;
            }
        }
    }
}
