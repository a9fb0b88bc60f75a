namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Vue de l'entité <see cref="ArbreEtat.NoeudArbreEtatUI" /> pour l'application.
    /// </summary>
    public class NoeudArbreEtatUIView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI>
    {
        
        /// <summary>
        /// Propriété de la vue <see cref="LibelleNoeud" />.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI>.ViewValueProperty<NoeudArbreEtatUIView, string> LibelleNoeudProperty = new Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI>.ViewValueProperty<NoeudArbreEtatUIView, string>("LibelleNoeud");

        /// <summary>
        ///Description de la propriété de valeur d'instance
        ///pour <see cref = "NoeudArbreEtatUIView" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView> NoeudArbreEtatUIViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView>();
        
        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "NoeudArbreEtatUIView.CodeEtat" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, string> CodeEtatProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, string>("CodeEtat");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "NoeudArbreEtatUIView.Libelle" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, string> LibelleProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, string>("Libelle");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "NoeudArbreEtatUIView.PerimetreId" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, System.Guid> PerimetreIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, System.Guid>("PerimetreId");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "NoeudArbreEtatUIView.TypeNoeud" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> TypeNoeudProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>("TypeNoeud");

        /// <summary>
        ///Description de la propriété de collection
        ///pour <see cref = "NoeudArbreEtatUIView.ListeNoeudEnfant" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView> ListeNoeudEnfantProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI
                , NoeudArbreEtatUIView>("ListeNoeudEnfant");

        /// <summary>
        ///Description de la propriété de collection
        ///pour <see cref = "NoeudArbreEtatUIView.ListeVersion" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView> ListeVersionProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.NoeudArbreEtatUI, NoeudArbreEtatUIView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView>("ListeVersion");

        public global::System.Windows.Media.ImageSource IconeEtat
        {
            get
            {
                if (this.ListeNoeudEnfant == null)
                {
                    string iconeName = string.Empty;
                    global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> perimetre = this.Module.InstanceFor<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetreDataProvider>(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetreParId(PerimetreId);
                    if (CheckBusinessResult(perimetre) && perimetre.Value != null)
                    {
                        if (perimetre.Value.TypePerimetre == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPerimetre.CodeDossier)
                        {
                            iconeName = global::Lanlavik.Compta.Common.ApplicationHelper.EstTortaliaLive() ? "IconeLancementTortaliaLive" : "IconeLancementTortalia";
                        }
                        else
                        {
                            iconeName = perimetre.Value.DomaineId == global::Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.IdDomaine ? "IconeUtilisateur" : "IconeAssocieBleu";
                        }
                    }

                    return (global::System.Windows.Media.ImageSource)(Lanlavik.Windows.Themes.ThemeHelper.FindResource(iconeName));
                }

                return null;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeEtat
        {
            get
            {
                return GetValue(CodeEtatProperty);
            }
            set
            {
                SetValue(CodeEtatProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        public string LibelleNoeud
        {
            get
            {
                if (this.ListeNoeudEnfant != null)
                {
                    return this.Libelle;
                }

                return this.CodeEtat + " - " + this.Libelle;
            }
            set
            {
                this.SetValue(LibelleNoeudProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return GetValue(PerimetreIdProperty);
            }
            set
            {
                SetValue(PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat TypeNoeud
        {
            get
            {
                return GetValue(TypeNoeudProperty);
            }
            set
            {
                SetValue(TypeNoeudProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<NoeudArbreEtatUIView> ListeNoeudEnfant
        {
            get
            {
                return GetValue(ListeNoeudEnfantProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<ParamVersionEtatView> ListeVersion
        {
            get
            {
                return GetValue(ListeVersionProperty);
            }
        }
    }
}
