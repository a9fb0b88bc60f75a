using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    public class InformationDossierServeurView : InformationDossierBaseView<InformationDossierServeur>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InformationDossierServeur, InformationDossierServeurView> InformationDossierServeurViewInstance
        = new EntityInstanceProperty<InformationDossierServeur, InformationDossierServeurView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string> NomPosteProperty = new EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string>("NomPoste");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string> NomServeurProperty = new EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string>("NomServeur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string> CollaborateurDetenteurProperty = new EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string>("CollaborateurDetenteur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string> SiteProperty = new EntityValueProperty<InformationDossierServeur, InformationDossierServeurView, string>("Site");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InformationDossierServeur, InformationDossierServeurView, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDemandesTravaux, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier.InformationDemandesTravauxView> DemandesTravauxProperty = new EntityReferenceProperty<InformationDossierServeur, InformationDossierServeurView, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDemandesTravaux, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier.InformationDemandesTravauxView>("DemandesTravaux");
        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public string NomPoste
        {
            get { return this.GetValue(NomPosteProperty); }
            set { this.SetValue(NomPosteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomServeur
        {
            get { return this.GetValue(NomServeurProperty); }
            set { this.SetValue(NomServeurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CollaborateurDetenteur
        {
            get { return this.GetValue(CollaborateurDetenteurProperty); }
            set { this.SetValue(CollaborateurDetenteurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Site
        {
            get { return this.GetValue(SiteProperty); }
            set { this.SetValue(SiteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier.InformationDemandesTravauxView DemandesTravaux
        {
            get { return this.GetValue(DemandesTravauxProperty); }
        } 
        #endregion
    }
}
