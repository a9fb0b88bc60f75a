using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier
{
    public class DescriptionFichierView : EntityViewBase<DescriptionFichier>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DescriptionFichier, DescriptionFichierView> DescriptionFichierViewInstance = new EntityInstanceProperty<DescriptionFichier, DescriptionFichierView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String> NomProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String>("Nom");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String> VersionProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String>("Version");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, EtatFichier> EtatProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, EtatFichier>("Etat");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, TypeFluxFichier> TypeFluxProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, TypeFluxFichier>("TypeFlux");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, OrigineFichier> OrigineProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, OrigineFichier>("Origine");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.Nullable<System.DateTime>> DateDepotProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.Nullable<System.DateTime>>("DateDepot");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.Nullable<System.DateTime>> DateChangementEtatProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.Nullable<System.DateTime>>("DateChangementEtat");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String> CodeUtilisateurProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String>("CodeUtilisateur");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String> NomUtilisateurProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String>("NomUtilisateur");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String> LibelleProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.String>("Libelle");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.Nullable<System.Int64>> TailleProperty = new EntityValueProperty<DescriptionFichier, DescriptionFichierView, System.Nullable<System.Int64>>("Taille");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Version
        {
            get { return GetValue(VersionProperty); }
            set { SetValue(VersionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatFichier Etat
        {
            get { return GetValue(EtatProperty); }
            set { SetValue(EtatProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFluxFichier TypeFlux
        {
            get { return GetValue(TypeFluxProperty); }
            set { SetValue(TypeFluxProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public OrigineFichier Origine
        {
            get { return GetValue(OrigineProperty); }
            set { SetValue(OrigineProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDepot
        {
            get { return GetValue(DateDepotProperty); }
            set { SetValue(DateDepotProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateChangementEtat
        {
            get { return GetValue(DateChangementEtatProperty); }
            set { SetValue(DateChangementEtatProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeUtilisateur
        {
            get { return GetValue(CodeUtilisateurProperty); }
            set { SetValue(CodeUtilisateurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String NomUtilisateur
        {
            get { return GetValue(NomUtilisateurProperty); }
            set { SetValue(NomUtilisateurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int64> Taille
        {
            get { return GetValue(TailleProperty); }
            set { SetValue(TailleProperty, value); }
        }
    }
}
#pragma warning restore 1591
