using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion {
    public class ParamEtatView : EntityViewBase<ParamEtat> {

        #region Entity properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEtat, ParamEtatView> ParamEtatViewInstance = new EntityInstanceProperty<ParamEtat, ParamEtatView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, string> CodeProperty = new EntityValueProperty<ParamEtat, ParamEtatView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, DateTime?> DateCreationProperty = new EntityValueProperty<ParamEtat, ParamEtatView, DateTime?>("DateCreation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, DateTime?> DateModificationProperty = new EntityValueProperty<ParamEtat, ParamEtatView, DateTime?>("DateModification");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, int?> DomaineIdProperty = new EntityValueProperty<ParamEtat, ParamEtatView, int?>("DomaineId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, bool?> EstControleCoherenceProperty = new EntityValueProperty<ParamEtat, ParamEtatView, bool?>("EstControleCoherence");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, string> LibelleProperty = new EntityValueProperty<ParamEtat, ParamEtatView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, Guid> PerimetreIdProperty = new EntityValueProperty<ParamEtat, ParamEtatView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, TypeEtat> TypeEtatProperty = new EntityValueProperty<ParamEtat, ParamEtatView, TypeEtat>("TypeEtat");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView> VersionsProperty = new EntityListProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView>("Versions");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEtat, ParamEtatView, GEHistorique, GEHistoriqueView> HistoriquesProperty = new EntityListProperty<ParamEtat, ParamEtatView, GEHistorique, GEHistoriqueView>("Historiques");
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEtat, ParamEtatView, ParamNoteEtat, ParamNoteEtatView> NoteProperty = new EntityReferenceProperty<ParamEtat, ParamEtatView, ParamNoteEtat, ParamNoteEtatView>("Note");
       
	   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView> VersionTravailProperty = new EntityReferenceProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView>("VersionTravail");

        #endregion

        #region Other properties

        public static readonly ViewValueProperty<ParamEtatView, bool> EstAjouteAuPanierProperty =
            new ViewValueProperty<ParamEtatView, bool>("EstAjouteAuPanier", false);

        private PerimetreDataProvider _perimetreDataProvider;

        public bool EstAjouteAuPanier {
            get { return GetValue(EstAjouteAuPanierProperty); }
            set { SetValue(EstAjouteAuPanierProperty, value); }
        }

        [DependOn("EstAjouteAuPanier")]
        public SolidColorBrush CouleurCode {
            get {
                return DiffusionUIRules.ObtenirCouleurEtatFormeDansPanier(EstAjouteAuPanier);
            }
        }

        [DependOn("EstAjouteAuPanier")]
        public SolidColorBrush CouleurLibelle {
            get {
                return DiffusionUIRules.ObtenirCouleurEtatFormeDansPanier(EstAjouteAuPanier);
            }
        }

        private SolidColorBrush _couleurDateModification = Brushes.DimGray;
        public SolidColorBrush CouleurDateModification {
            get {
                return _couleurDateModification;
            }
        }

        private string _libellePerimetre = string.Empty;
        public string LibellePerimetre {
            get {
                if (string.IsNullOrWhiteSpace(_libellePerimetre) && Module != null) {
                    BusinessResult<string> donneeLibellePerimetre = PerimetreDataProviderInstance.DonnerLibellePerimetre(this.PerimetreId);
                    if (CheckBusinessResult(donneeLibellePerimetre) && donneeLibellePerimetre.Value != null) {
                        _libellePerimetre = donneeLibellePerimetre.Value;
                    }
                }
                return _libellePerimetre;
            }
            set {
                _libellePerimetre = value;
            }
        }

        public string LibelleTypeEtat {
            get {
                return EnumHelper.GetResourceString(TypeEtat);
            }
        }

        private PerimetreDataProvider PerimetreDataProviderInstance {
            get {
                if (_perimetreDataProvider == null) {
                    _perimetreDataProvider = Module.InstanceFor(PerimetreDataProvider.DefaultDescription);
                }
                return _perimetreDataProvider;
            }
        }

        #endregion

        #region Properties
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation {
            get { return GetValue(DateCreationProperty); }
            set { SetValue(DateCreationProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification {
            get { return GetValue(DateModificationProperty); }
            set { SetValue(DateModificationProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstControleCoherence {
            get { return GetValue(EstControleCoherenceProperty); }
            set { SetValue(EstControleCoherenceProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeEtat TypeEtat {
            get { return GetValue(TypeEtatProperty); }
            set { SetValue(TypeEtatProperty, value); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamVersionEtatView> Versions {
            get { return GetValue(VersionsProperty); }
        }
        
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<GEHistoriqueView> Historiques {
            get { return GetValue(HistoriquesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamNoteEtatView Note {
            get { return GetValue(NoteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamVersionEtatView VersionTravail {
            get { return GetValue(VersionTravailProperty); }
        }

        #endregion
    }
}
