#pragma warning disable

using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    
    public class PersonnePhysiqueView : Lanlavik.CFGIP.General.Tiers.TiersView<Lanlavik.CFGIP.General.Tiers.PersonnePhysique>
    {
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView> PersonnePhysiqueViewInstance;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<System.DateTime>> DateNaissanceProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueDescriptionView> DescriptionProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PaysView> PaysNaissanceProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> NirProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> CleControleNirProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> PrenomProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> NomNaissanceProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> CommuneNaissanceProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> DepartementNaissanceIdProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> DepartementNaissanceProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, byte[]> PhotoProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>> SexeProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> CodeInseeCommuneNaissanceProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.UtilisateurView> UtilisateurProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<System.DateTime>> DateDecesProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<System.DateTime>> DateDebutActiviteProperty;
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string> NumeroFiscalProperty;

        static PersonnePhysiqueView()
        {
            PersonnePhysiqueViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView>();
            DateNaissanceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateNaissance");
            DescriptionProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueDescriptionView>("Description");
            PaysNaissanceProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PaysView>("PaysNaissance");
            NirProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("Nir");
            CleControleNirProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("CleControleNir");
            PrenomProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("Prenom");
            NomNaissanceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("NomNaissance");
            CommuneNaissanceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("CommuneNaissance");
            DepartementNaissanceIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("DepartementNaissanceId");
            DepartementNaissanceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("DepartementNaissance");
            PhotoProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, byte[]>("Photo");
            SexeProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>>("Sexe");
            CodeInseeCommuneNaissanceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("CodeInseeCommuneNaissance");
            UtilisateurProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.UtilisateurView>("Utilisateur");
            DateDecesProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateDeces");
            DateDebutActiviteProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateDebutActivite");
            NumeroFiscalProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueView, string>("NumeroFiscal");
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateNaissance
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateNaissanceProperty);
            }
            set
            {
                base.SetValue(DateNaissanceProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueDescriptionView Description
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PersonnePhysiqueDescriptionView>(DescriptionProperty);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PaysView PaysNaissance
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.PaysView>(PaysNaissanceProperty);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string Nir
        {
            get
            {
                return base.GetValue<string>(NirProperty);
            }
            set
            {
                base.SetValue(NirProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string CleControleNir
        {
            get
            {
                return base.GetValue<string>(CleControleNirProperty);
            }
            set
            {
                base.SetValue(CleControleNirProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string Prenom
        {
            get
            {
                return base.GetValue<string>(PrenomProperty);
            }
            set
            {
                base.SetValue(PrenomProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string NomNaissance
        {
            get
            {
                return base.GetValue<string>(NomNaissanceProperty);
            }
            set
            {
                base.SetValue(NomNaissanceProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string CommuneNaissance
        {
            get
            {
                return base.GetValue<string>(CommuneNaissanceProperty);
            }
            set
            {
                base.SetValue(CommuneNaissanceProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string DepartementNaissanceId
        {
            get
            {
                return base.GetValue<string>(DepartementNaissanceIdProperty);
            }
            set
            {
                base.SetValue(DepartementNaissanceIdProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string DepartementNaissance
        {
            get
            {
                return base.GetValue<string>(DepartementNaissanceProperty);
            }
            set
            {
                base.SetValue(DepartementNaissanceProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public byte[] Photo
        {
            get
            {
                return base.GetValue<byte[]>(PhotoProperty);
            }
            set
            {
                base.SetValue(PhotoProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe> Sexe
        {
            get
            {
                return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>>(SexeProperty);
            }
            set
            {
                base.SetValue(SexeProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string CodeInseeCommuneNaissance
        {
            get
            {
                return base.GetValue<string>(CodeInseeCommuneNaissanceProperty);
            }
            set
            {
                base.SetValue(CodeInseeCommuneNaissanceProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.UtilisateurView Utilisateur
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.UtilisateurView>(UtilisateurProperty);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateDeces
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDecesProperty);
            }
            set
            {
                base.SetValue(DateDecesProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutActivite
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDebutActiviteProperty);
            }
            set
            {
                base.SetValue(DateDebutActiviteProperty, value);
            }
        }
        
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.33.0.0")]
        public string NumeroFiscal
        {
            get
            {
                return base.GetValue<string>(NumeroFiscalProperty);
            }
            set
            {
                base.SetValue(NumeroFiscalProperty, value);
            }
        }
    }
}
#pragma warning restore
