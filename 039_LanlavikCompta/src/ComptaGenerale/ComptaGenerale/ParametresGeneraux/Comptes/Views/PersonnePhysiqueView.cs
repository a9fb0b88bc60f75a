using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;


using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Classe auto-générée adossée aux entités de l’assemblage Lanlavik.CFGIP.General.dll
    /// Personne physique
    /// </summary>
	
	public class PersonnePhysiqueView : TiersView<Lanlavik.CFGIP.General.Tiers.PersonnePhysique>
	{
		#region Description Of Fields
		/// <summary>
        /// Propriété Descriptor Statique sur la propriété entity de la vue.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView> PersonnePhysiqueViewInstance;
        /// <summary>
        /// Descriptor de la propriété exposée 'DateNaissance' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, System.Nullable<System.DateTime>> DateNaissanceProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'Description' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueDescriptionView> DescriptionProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'PaysNaissance' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PaysView> PaysNaissanceProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'Nir' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> NirProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'CleControleNir' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> CleControleNirProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'Prenom' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> PrenomProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'NomNaissance' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> NomNaissanceProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'CommuneNaissance' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> CommuneNaissanceProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'DepartementNaissanceId' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> DepartementNaissanceIdProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'DepartementNaissance' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> DepartementNaissanceProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'Photo' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, byte[]> PhotoProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'Sexe' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Sexe?> SexeProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'CodeInseeCommuneNaissance' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> CodeInseeCommuneNaissanceProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'Utilisateur' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.UtilisateurView> UtilisateurProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'DateDeces' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, System.Nullable<System.DateTime>> DateDecesProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'DateDebutActivite' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, System.Nullable<System.DateTime>> DateDebutActiviteProperty;
        /// <summary>
        /// Descriptor de la propriété exposée 'NumeroFiscal' dans la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string> NumeroFiscalProperty;
        static PersonnePhysiqueView()
        {
			PersonnePhysiqueViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, PersonnePhysiqueView>();
			DateNaissanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateNaissance");
			DescriptionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueDescriptionView>("Description");
			PaysNaissanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PaysView>("PaysNaissance");
			NirProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("Nir");
			CleControleNirProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("CleControleNir");
			PrenomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("Prenom");
			NomNaissanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("NomNaissance");
			CommuneNaissanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("CommuneNaissance");
			DepartementNaissanceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("DepartementNaissanceId");
			DepartementNaissanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("DepartementNaissance");
			PhotoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, byte[]>("Photo");
			SexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Sexe?>("Sexe");
			CodeInseeCommuneNaissanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("CodeInseeCommuneNaissance");
			UtilisateurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.UtilisateurView>("Utilisateur");
			DateDecesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateDeces");
			DateDebutActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateDebutActivite");
			NumeroFiscalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueView, string>("NumeroFiscal");
        }
		#endregion
		#region Description Of Properties
		/// <summary>
        /// Propriété exposée 'DateNaissance' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateNaissance
		{
            get
			{
                    return base.GetValue<System.Nullable<System.DateTime>>(DateNaissanceProperty);
			}
            set
			{
					base.SetValue<System.Nullable<System.DateTime>>(DateNaissanceProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'Description' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueDescriptionView Description
		{
            get
			{
                    return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PersonnePhysiqueDescriptionView>(DescriptionProperty);
			}
		}
        /// <summary>
        /// Propriété exposée 'PaysNaissance' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PaysView PaysNaissance
		{
            get
			{
                    return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.PaysView>(PaysNaissanceProperty);
			}
		}
        /// <summary>
        /// Propriété exposée 'Nir' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nir
		{
            get
			{
                    return base.GetValue<string>(NirProperty);
			}
            set
			{
					base.SetValue<string>(NirProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'CleControleNir' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CleControleNir
		{
            get
			{
                    return base.GetValue<string>(CleControleNirProperty);
			}
            set
			{
					base.SetValue<string>(CleControleNirProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'Prenom' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
		{
            get
			{
                    return base.GetValue<string>(PrenomProperty);
			}
            set
			{
					base.SetValue<string>(PrenomProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'NomNaissance' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomNaissance
		{
            get
			{
                    return base.GetValue<string>(NomNaissanceProperty);
			}
            set
			{
					base.SetValue<string>(NomNaissanceProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'CommuneNaissance' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CommuneNaissance
		{
            get
			{
                    return base.GetValue<string>(CommuneNaissanceProperty);
			}
            set
			{
					base.SetValue<string>(CommuneNaissanceProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'DepartementNaissanceId' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DepartementNaissanceId
		{
            get
			{
                    return base.GetValue<string>(DepartementNaissanceIdProperty);
			}
            set
			{
					base.SetValue<string>(DepartementNaissanceIdProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'DepartementNaissance' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DepartementNaissance
		{
            get
			{
                    return base.GetValue<string>(DepartementNaissanceProperty);
			}
            set
			{
					base.SetValue<string>(DepartementNaissanceProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'Photo' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Photo
		{
            get
			{
                    return base.GetValue<byte[]>(PhotoProperty);
			}
            set
			{
					base.SetValue<byte[]>(PhotoProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'Sexe' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.Sexe? Sexe
		{
            get
			{
                    return base.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe?>(SexeProperty);
			}
            set
			{
					base.SetValue<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe?>(SexeProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'CodeInseeCommuneNaissance' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInseeCommuneNaissance
		{
            get
			{
                    return base.GetValue<string>(CodeInseeCommuneNaissanceProperty);
			}
            set
			{
					base.SetValue<string>(CodeInseeCommuneNaissanceProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'Utilisateur' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.UtilisateurView Utilisateur
		{
            get
			{
                    return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.UtilisateurView>(UtilisateurProperty);
			}
		}
        /// <summary>
        /// Propriété exposée 'DateDeces' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDeces
		{
            get
			{
                    return base.GetValue<System.Nullable<System.DateTime>>(DateDecesProperty);
			}
            set
			{
					base.SetValue<System.Nullable<System.DateTime>>(DateDecesProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'DateDebutActivite' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutActivite
		{
            get
			{
                    return base.GetValue<System.Nullable<System.DateTime>>(DateDebutActiviteProperty);
			}
            set
			{
					base.SetValue<System.Nullable<System.DateTime>>(DateDebutActiviteProperty, value);
			}
		}
        /// <summary>
        /// Propriété exposée 'NumeroFiscal' dans la vue de type de base
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroFiscal
		{
            get
			{
                    return base.GetValue<string>(NumeroFiscalProperty);
			}
            set
			{
					base.SetValue<string>(NumeroFiscalProperty, value);
			}
		}
		#endregion
    }
}
