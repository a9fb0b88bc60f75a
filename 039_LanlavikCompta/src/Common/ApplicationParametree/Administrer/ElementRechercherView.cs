using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Text;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// View Model representing the <see cref="ElementRechercher"/> class
    /// </summary>
    public class ElementRechercherView : EntityViewBase<ElementRechercher>
    {
        #region property descriptors

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ElementRechercher, ElementRechercherView> ElementRechercherViewInstance = new EntityInstanceProperty<ElementRechercher, ElementRechercherView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, EnumTypeElement> TypeElementProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, EnumTypeElement>("TypeElement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, Guid> ElementIdProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, Guid>("ElementId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, string> CodeElementProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, string>("CodeElement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, Guid> ElementParametrableIdProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, Guid>("ElementParametrableId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, string> LibelleProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, DateTime?> DateModificationProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, DateTime?>("DateModification");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementRechercher, ElementRechercherView, string> UtilisateurIdProperty = new EntityValueProperty<ElementRechercher, ElementRechercherView, string>("UtilisateurId");

        #endregion

        #region properties

        /// <summary>
        /// Permet d'obtenir l'information de modification (utilisateur et date) de l'élément
        /// </summary>
        public string InformationModification
        {
            get
            {
                if (string.IsNullOrWhiteSpace(UtilisateurId) || (DateHelper.IsEqualTo(DateModification, DateTime.MinValue)))
                    return null;
                return ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.InfoBulleModif", UtilisateurId, DateModification);
            }
        }

        /// <summary>
        /// Permet de connaitre le type de package d'un élément
        /// </summary>
        public string TypePackageElement
        {
            get
            {
                if (!TypeElement.Equals(EnumTypeElement.Aucun))
                {
                    var packageElement = VersionParametrageRules.ObtenirPackageElementPourTypeElement(TypeElement);

                    return EnumHelper.GetResourceString(packageElement);
                }
                return ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.TypeElementFonction");
            }
        }

        /// <summary>
        /// Permet de déterminer la visibilité de l'info-bulle Lancer la recherche sur l'élément.
        /// </summary>
        public bool EstVisibleLancerRechercheElementSelectionne
        {
            get
            {
                switch (TypeElement)
                {
                    case EnumTypeElement.ZoneLibreFonction:
                    case EnumTypeElement.ZoneLibreResultat:
                    case EnumTypeElement.ConteneurFormulaire:
                    case EnumTypeElement.ConteneurFormulairePersonnalise:
                    case EnumTypeElement.ConteneurColumnar:
                    case EnumTypeElement.NomenclatureEmecCategorieLibre:
                    case EnumTypeElement.NomenclatureEmecEntreeComptable:
                    case EnumTypeElement.NomenclatureEmecEntiteLibre:
                    case EnumTypeElement.NomenclatureEmecZoneDeSaisieEntitesLibres:
                    case EnumTypeElement.NomenclatureEmecZoneDeSaisieLibre:
                    case EnumTypeElement.NomenclatureEmecTypeLiaisonPieceEntite:
                    case EnumTypeElement.ConteneurBaliseParametrage:
                    case EnumTypeElement.FILTRECHAMP:
                    case EnumTypeElement.InformationApercuApplication:
                    case EnumTypeElement.NomenclatureEmecZoneReference:
                    case EnumTypeElement.ChampAffichageSurOngletConteneurFormulaire:
                    case EnumTypeElement.FiltreOngletConteneurFormulaire:
                    case EnumTypeElement.NomenclatureEmecParametrageCode:
                        return false;

                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Permet de déterminer la visibilité de l'info-bulle Ouvrir dans le module de paramétrage
        /// </summary>
        public bool EstVisibleOuvrirParametrage
        {
            get
            {
                return !(TypeElement.Equals(EnumTypeElement.Aucun));
            }
        }

        /// <summary>
        /// Type de l'élément
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeElement TypeElement
        {
            get { return base.GetValue<EnumTypeElement>(TypeElementProperty); }
            set { base.SetValue<EnumTypeElement>(TypeElementProperty, value); }
        }

        /// <summary>
        /// Identifiant de l'élément
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ElementId
        {
            get { return base.GetValue<Guid>(ElementIdProperty); }
            set { base.SetValue<Guid>(ElementIdProperty, value); }
        }

        /// <summary>
        /// Code de l'élément
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeElement
        {
            get { return base.GetValue<string>(CodeElementProperty); }
            set { base.SetValue<string>(CodeElementProperty, value); }
        }

        /// <summary>
        /// Identifiant de l'élément paramétrable
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ElementParametrableId
        {
            get { return base.GetValue<Guid>(ElementParametrableIdProperty); }
            set { base.SetValue<Guid>(ElementParametrableIdProperty, value); }
        }

        /// <summary>
        /// Libellé de l'élément
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue<string>(LibelleProperty, value); }
        }

        /// <summary>
        /// Date de modification de l'élément
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return base.GetValue<DateTime?>(DateModificationProperty); }
            set { base.SetValue<DateTime?>(DateModificationProperty, value); }
        }

        /// <summary>
        /// Identifiant de l'utilisateur ayant modifié l'élément
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string UtilisateurId
        {
            get { return base.GetValue<string>(UtilisateurIdProperty); }
            set { base.SetValue<string>(UtilisateurIdProperty, value); }
        }

        #endregion
    }
}
