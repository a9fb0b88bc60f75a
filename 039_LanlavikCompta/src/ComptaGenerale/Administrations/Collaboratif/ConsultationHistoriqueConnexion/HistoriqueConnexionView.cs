using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Windows.Media;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion
{
    using Lanlavik.Compta.Common.Administrations;

    /// <summary>
    /// Vue de l'entité HistoriqueConnexion
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class HistoriqueConnexionView : EntityViewBase<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion>
    {
        /// <summary>
        /// Date de connexion en heure locale, mémorisée
        /// </summary>
        private Nullable<DateTime> _dateConnexionLocalTime;

        #region Accesseurs autres

        /// <summary>
        /// Nom de l'utilisateur
        /// </summary>
        public string NomCompletUtilisateur
        {
            get { return NomUtilisateur + " " + PrenomUtilisateur; }
        }

        /// <summary>
        /// Nom du dossier qui sera affiché dans la grille
        /// </summary>
        [DependOn("CodeDossier")]
        [DependOn("LibelleDossier")]
        public string CodeNomDossier
        {
            get
            {
                return string.Format(CultureInfo.CurrentCulture, "{0} - {1}", CodeDossier, LibelleDossier);
            }
        }

        /// <summary>
        /// Libellé du module
        /// </summary>
        [DependOn("ModuleCollaboratif")]
        public string LibelleModule
        {
            get
            {
                if (ModuleCollaboratif.HasValue)
                {
                    return EnumHelper.GetResourceString(EnumHelper.GetValueOfEnum<TypeModuleCollaboratif>(ModuleCollaboratif.Value));
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Couleur du module
        /// </summary>
        public SolidColorBrush CouleurModule
        {
            get
            {
                if (ModuleCollaboratif.HasValue && !LibelleModule.IsNullOrEmpty())
                {
                    var valeurModuleCollaboratif = EnumHelper.GetValueOfEnum<TypeModuleCollaboratif>(ModuleCollaboratif.Value);
                    if (valeurModuleCollaboratif == TypeModuleCollaboratif.ComptaEnLigne || valeurModuleCollaboratif == TypeModuleCollaboratif.GestionFraisCalculPaie)
                    {
                        return Brushes.Black;
                    }
                }

                return Brushes.Gray;
            }
        }

        /// <summary>
        /// Date de connexion en heure local
        /// </summary>
        [DependOn("DtConnexion")]
        public Nullable<DateTime> DateConnexionLocalTime
        {
            get
            {
                if (!_dateConnexionLocalTime.HasValue)
                {
                    if (DtConnexion.HasValue)
                    {
                        _dateConnexionLocalTime = DtConnexion.Value.ToLocalTime();
                    }
                }

                return _dateConnexionLocalTime;
            }
        }

        #endregion

        /// <summary>
        /// Instance de la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView> HistoriqueConnexionViewInstance = new EntityInstanceProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView>();

        /// <summary>
        /// Référence à la propriété Métier DomaineId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Nullable<int>> DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Nullable<int>>("DomaineId");

        /// <summary>
        /// Référence à la propriété Métier Id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Guid>("Id");

        /// <summary>
        /// Référence à la propriété Métier DtConnexion
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Nullable<DateTime>> DtConnexionProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Nullable<DateTime>>("DtConnexion");

        /// <summary>
        /// Référence à la propriété Métier IPConnexion
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> IPConnexionProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("IPConnexion");

        /// <summary>
        /// Référence à la propriété Métier Localisation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> LocalisationProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("Localisation");

        /// <summary>
        /// Référence à la propriété Métier SystemeExploitation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> SystemeExploitationProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("SystemeExploitation");

        /// <summary>
        /// Référence à la propriété Métier Navigateur
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> NavigateurProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("Navigateur");

        /// <summary>
        /// Référence à la propriété Métier ResolutionEcran
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> ResolutionEcranProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("ResolutionEcran");

        /// <summary>
        /// Référence à la propriété Métier NomUtilisateur
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> NomUtilisateurProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("NomUtilisateur");

        /// <summary>
        /// Référence à la propriété Métier PrenomUtilisateur
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> PrenomUtilisateurProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("PrenomUtilisateur");

        /// <summary>
        /// Référence à la propriété Métier CodeDossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> CodeDossierProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("CodeDossier");

        /// <summary>
        /// Référence à la propriété Métier ModuleCollaboratif
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Nullable<int>> ModuleCollaboratifProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, Nullable<int>>("ModuleCollaboratif");

        /// <summary>
        /// Référence à la propriété Métier LibelleDossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string> LibelleDossierProperty = new EntityValueProperty<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion, HistoriqueConnexionView, string>("LibelleDossier");

        #region Accesseurs métier existants

        /// <summary>
        /// Accesseur sur la propriété Id<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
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
        /// Accesseur sur la propriété DtConnexion<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtConnexion
        {
            get
            {
                return this.GetValue(DtConnexionProperty);
            }
            set
            {
                this.SetValue(DtConnexionProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété IPConnexion<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string IPConnexion
        {
            get
            {
                return this.GetValue(IPConnexionProperty);
            }
            set
            {
                this.SetValue(IPConnexionProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété Localisation<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Localisation
        {
            get
            {
                return this.GetValue(LocalisationProperty);
            }
            set
            {
                this.SetValue(LocalisationProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété SystemeExploitation<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string SystemeExploitation
        {
            get
            {
                return this.GetValue(SystemeExploitationProperty);
            }
            set
            {
                this.SetValue(SystemeExploitationProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété Navigateur<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Navigateur
        {
            get
            {
                return this.GetValue(NavigateurProperty);
            }
            set
            {
                this.SetValue(NavigateurProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété ResolutionEcran<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ResolutionEcran
        {
            get
            {
                return this.GetValue(ResolutionEcranProperty);
            }
            set
            {
                this.SetValue(ResolutionEcranProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété NomUtilisateur<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomUtilisateur
        {
            get
            {
                return this.GetValue(NomUtilisateurProperty);
            }
            set
            {
                this.SetValue(NomUtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété PrenomUtilisateur<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PrenomUtilisateur
        {
            get
            {
                return this.GetValue(PrenomUtilisateurProperty);
            }
            set
            {
                this.SetValue(PrenomUtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété CodeDossier<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossier
        {
            get
            {
                return this.GetValue(CodeDossierProperty);
            }
            set
            {
                this.SetValue(CodeDossierProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété ModuleCollaboratif<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> ModuleCollaboratif
        {
            get
            {
                return this.GetValue(ModuleCollaboratifProperty);
            }
            set
            {
                this.SetValue(ModuleCollaboratifProperty, value);
            }
        }

        /// <summary>
        /// Accesseur sur la propriété LibelleDossier<br />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossier
        {
            get
            {
                return this.GetValue(LibelleDossierProperty);
            }
            set
            {
                this.SetValue(LibelleDossierProperty, value);
            }
        }
        
        #region Accesseur sur la propriété DomaineId

        /// <summary>
        /// Accesseur sur la propriété DomaineId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DomaineId
        {
            get
            {
                return this.GetValue(DomaineIdProperty);
            }
            set
            {
                this.SetValue(DomaineIdProperty, value);
            }
        }

        #endregion

        #endregion
    }
}
