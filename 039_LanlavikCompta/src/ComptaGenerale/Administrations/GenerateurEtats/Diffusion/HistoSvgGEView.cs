using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    /// <summary>
    /// <para>Donne une vue d'une element metier : (HistoSvgGEView)
    /// Historique des sauvegardes des états. </para>
    /// </summary>
    public class HistoSvgGEView : EntityViewBase<HistoSvgGE>
    {
        #region Attributs
        private string _typeSauvegardeTraduction;

        #endregion

        #region Properties

        #region Metadata
        #region HistoSvgGEViewInstance

        /// <summary>
        /// Permet de récuperer ou définir une instance de backup pour l'entité.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView> HistoSvgGEViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView>();
        #endregion

        #region Id

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (Id)
        /// Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Guid>("Id");
        #endregion

        #region DomaineId

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (DomaineId)
        /// Identifiant du domaine associé dans le rapport.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Nullable<int>> DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Nullable<int>>("DomaineId");
        #endregion

        #region TypeSauvegarde

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (TypeSauvegarde)
        /// Type de sauvegarde du rapport ou de la collation :
        /// - Incrémentale,
        /// - Totale.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations.TypeSvgGE> TypeSauvegardeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations.TypeSvgGE>("TypeSauvegarde");
        #endregion

        #region NomFichier

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (NomFichier)
        /// Nom du fichier de sauvegarde.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.String> NomFichierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.String>("NomFichier");
        #endregion

        #region DateTraitement

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (DateTraitement)
        /// Date et heure de traitement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Nullable<global::System.DateTime>> DateTraitementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Nullable<global::System.DateTime>>("DateTraitement");
        #endregion

        #region ListeStatutVersion

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (ListeStatutVersion)
        /// Liste des versions ou parties de données incluses dans la sauvegardes.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> ListeStatutVersionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>("ListeStatutVersion");
        #endregion

        #region CodeColla

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (CodeColla)
        /// Code collation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.String> CodeCollaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.String>("CodeColla");
        #endregion

        #region IdRapport

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (IdRapport)
        /// Identifiant du rapport.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Guid> IdRapportProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::System.Guid>("IdRapport");
        #endregion

        #region ListeEtat

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (ListeEtat)
        /// Liste d'états lies.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoEtatSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoEtatSvgGEView> ListeEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoEtatSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoEtatSvgGEView>("ListeEtat");
        #endregion

        #region ListeForme

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (ListeForme)
        /// Liste d'états lies.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoFormeSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoFormeSvgGEView> ListeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoFormeSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoFormeSvgGEView>("ListeForme");
        #endregion

        #endregion

        #region Id

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (Id)
        /// Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            get { return base.GetValue<global::System.Guid>(IdProperty); }
            set { base.SetValue<global::System.Guid>(IdProperty, value); }
        }
        #endregion

        #region DomaineId

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (DomaineId)
        /// Identifiant du domaine associé dans le rapport.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> DomaineId
        {
            get { return base.GetValue<global::System.Nullable<int>>(DomaineIdProperty); }
            set { base.SetValue<global::System.Nullable<int>>(DomaineIdProperty, value); }
        }
        #endregion

        #region TypeSauvegarde

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (TypeSauvegarde)
        /// Type de sauvegarde du rapport ou de la collation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations.TypeSvgGE TypeSauvegarde
        {
            get { return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations.TypeSvgGE>(TypeSauvegardeProperty); }
            set { base.SetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations.TypeSvgGE>(TypeSauvegardeProperty, value); }
        }
        #endregion

        #region NomFichier

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (NomFichier)
        /// Nom du fichier de sauvegarde.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String NomFichier
        {
            get { return base.GetValue<global::System.String>(NomFichierProperty); }
            set { base.SetValue<global::System.String>(NomFichierProperty, value); }
        }
        #endregion

        #region DateTraitement

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (DateTraitement)
        /// Date et heure de traitement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateTraitement
        {
            get { return base.GetValue<global::System.Nullable<global::System.DateTime>>(DateTraitementProperty); }
            set { base.SetValue<global::System.Nullable<global::System.DateTime>>(DateTraitementProperty, value); }
        }
        #endregion

        #region ListeStatutVersion

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (ListeStatutVersion)
        /// Liste des versions ou parties de données incluses dans la sauvegardes.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Collections.Generic.IList<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> ListeStatutVersion
        {
            get { return base.GetValue<global::System.Collections.Generic.IList<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>>(ListeStatutVersionProperty); }
            set { base.SetValue<global::System.Collections.Generic.IList<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>>(ListeStatutVersionProperty, value); }
        }
        #endregion

        #region CodeColla

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (CodeColla)
        /// Code collation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String CodeColla
        {
            get { return base.GetValue<global::System.String>(CodeCollaProperty); }
            set { base.SetValue<global::System.String>(CodeCollaProperty, value); }
        }
        #endregion

        #region IdRapport

        /// <summary>
        /// Permet de récuperer ou définir la valeur de : (IdRapport)
        /// Identifiant du rapport.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid IdRapport
        {
            get { return base.GetValue<global::System.Guid>(IdRapportProperty); }
            set { base.SetValue<global::System.Guid>(IdRapportProperty, value); }
        }
        #endregion

        #region ListeEtat

        /// <summary>
        /// Permet de récuperer la valeur de : (ListeEtat)
        /// Liste d'états lies.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoEtatSvgGEView> ListeEtat
        {
            get { return base.GetValue<Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoEtatSvgGEView>>(ListeEtatProperty); }
        }
        #endregion

        #region ListeForme

        /// <summary>
        /// Permet de récuperer la valeur de : (ListeForme)
        /// Liste des formes liées.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoFormeSvgGEView> ListeForme
        {
            get { return base.GetValue<Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoFormeSvgGEView>>(ListeFormeProperty); }
        }
        #endregion

        #endregion

        #region Methods

        #region Metadata
        static HistoSvgGEView()
        {
            HistoSvgGEViewInstance.Initialized += HistoSvgGEViewInstance_Initialized;
        }

        private static void HistoSvgGEViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGEView> e)
        {
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            
            // Récupération de la traduction du type de sauvegarde.
            e.EntityView._typeSauvegardeTraduction = 
                e.EntityView.TypeSauvegarde.GetResourceString();
        }
        #endregion

        /// <summary>
        /// Constructeur.
        /// </summary>
        public HistoSvgGEView()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Traduction du type de la sauvegarde.
        /// </summary>
        public string TypeSauvegardeTraduction
        {
            get { return _typeSauvegardeTraduction; }
        }

        #region Métadonnées de la liste

        [DependOn("ListeStatutVersion")]
        public string VersionsSauvegardees
        {
            get
            {
                string result = string.Empty;
                if (!ListeStatutVersion.IsNullOrEmpty())
                {
                    foreach (StatutVersion elementEnumere in ListeStatutVersion)
                    {
                        if (result.IsEmpty())
                        {
                            result += elementEnumere.GetResourceString();
                        }
                        else
                        {
                            result += ", ";
                            result += elementEnumere.GetResourceString();
                        }

                    }
                }

                return result;
            }
        }

        #endregion

        #endregion
    }
}
