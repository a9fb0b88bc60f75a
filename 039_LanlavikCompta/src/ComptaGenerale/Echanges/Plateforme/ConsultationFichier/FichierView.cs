using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier
{
    public class FichierView : EntityViewBase<Fichier>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Fichier, FichierView> FichierViewInstance = new EntityInstanceProperty<Fichier, FichierView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Fichier, FichierView, System.Guid> IdProperty = new EntityValueProperty<Fichier, FichierView, System.Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Fichier, FichierView, DossierPlateforme, DossierPlateformeView> DossierProperty = new EntityReferenceProperty<Fichier, FichierView, DossierPlateforme, DossierPlateformeView>("Dossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Fichier, FichierView, DescriptionFichier, DescriptionFichierView> DescriptionProperty = new EntityReferenceProperty<Fichier, FichierView, DescriptionFichier, DescriptionFichierView>("Description");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Fichier, FichierView, HistoriqueFichier, HistoriqueFichierView> ListeHistoriqueProperty = new EntityListProperty<Fichier, FichierView, HistoriqueFichier, HistoriqueFichierView>("ListeHistorique");

        [DependOn("Description.Etat")]
        public string EtatFichierTrad
        {
            get { return EnumHelper.GetResourceString(Description.Etat); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DossierPlateformeView Dossier
        {
            get { return GetValue(DossierProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DescriptionFichierView Description
        {
            get { return GetValue(DescriptionProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<HistoriqueFichierView> ListeHistorique
        {
            get { return GetValue(ListeHistoriqueProperty); }
        }
    }
}
#pragma warning restore 1591
