using System;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	/// <summary>
	/// Définit la classe HistoFormeSvgGEView.
	/// </summary>
	public  partial class HistoFormeSvgGEView	
        :EntityViewBase<HistoFormeSvgGE>
    {

        #region Match Entity - View Descriptors
        
        /// <summary>
	    /// Référence à un descripteur de lien pour le lien de l'instance
	    ///  vers l'instance View.
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<HistoFormeSvgGE, HistoFormeSvgGEView> HistoFormeSvgGEViewInstance = new EntityInstanceProperty<HistoFormeSvgGE, HistoFormeSvgGEView>();

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : Périmètre
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Guid> PerimetreIdProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Guid>("PerimetreId");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : TypeForme
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, TypeForme> TypeFormeProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, TypeForme>("TypeForme");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : Code
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.String> CodeProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.String>("Code");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : Libelle
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.String> LibelleProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.String>("Libelle");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : DateModif
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Nullable<System.DateTime>> DateModifProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Nullable<System.DateTime>>("DateModif");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : DateModifFichier
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Nullable<System.DateTime>> DateModifFichierProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Nullable<System.DateTime>>("DateModifFichier");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : EstSupprimeEnBase
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Nullable<System.Boolean>> EstSupprimeEnBaseProperty = new EntityValueProperty<HistoFormeSvgGE, HistoFormeSvgGEView, System.Nullable<System.Boolean>>("EstSupprimeEnBase");

        #endregion


        #region Constructeur statique

        /// <summary>
        /// Abonne la gestion de l'initialisation de l'instance associée à cet entity view.
        /// </summary>
        static HistoFormeSvgGEView()
        {
            HistoFormeSvgGEViewInstance.Initialized += HistoFormeSvgGEViewInstance_Initialized;
        }

        #endregion


        #region PropertyView

        /// <summary>
        /// Perimètre GI
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
				this.SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Type de la forme
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeForme
        {
            get
            {
                return this.GetValue(TypeFormeProperty);
            }
            set
            {
				this.SetValue(TypeFormeProperty, value);
            }
        }

        /// <summary>
        /// Code de la forme
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
				this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Libellé de la forme
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
				this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Date de modification depuis la base de données
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModif
        {
            get
            {
                return this.GetValue(DateModifProperty);
            }
            set
            {
				this.SetValue(DateModifProperty, value);
            }
        }

        /// <summary>
        /// Date de modification du fichier
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModifFichier
        {
            get
            {
                return this.GetValue(DateModifFichierProperty);
            }
            set
            {
				this.SetValue(DateModifFichierProperty, value);
            }
        }

        /// <summary>
        /// Indique si la forme est supprimée en base
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstSupprimeEnBase
        {
            get
            {
                return this.GetValue(EstSupprimeEnBaseProperty);
            }
            set
            {
				this.SetValue(EstSupprimeEnBaseProperty, value);
            }
        }
        
        #endregion


        #region EntityView Initialized

        /// <summary>
        /// 	<para>Gestion de l'initialisation de l'instance associée à cet entity view. </para>
        /// </summary>
        /// <param name="sender">
        /// 	<para>L'expéditeur de l'évènement.</para>
        /// </param>
        /// <param name="e">
        /// 	<para>Les arguments d'évènement</para>
        /// </param>
        private static void HistoFormeSvgGEViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<HistoFormeSvgGE, HistoFormeSvgGEView> e)
        {
			// Dans le cas d'un Refresh, ne pas ré-exécuter le code de cette méthode.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}

            if (e.EntityView.EstSupprimeEnBase.HasValue && e.EntityView.EstSupprimeEnBase.Value)
            {
                e.EntityView.SetValueWithoutEdit(LibelleProperty, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.HistoriqueSauvegardeGEForm.LibelleNonPresent"));
                e.EntityView._couleurLibelle = System.Windows.Media.Brushes.Red;
            }
            else
            {
                e.EntityView._couleurLibelle = System.Windows.Media.Brushes.DimGray;
            }

            // Si la date de modification en base est postérieure à celle au niveau du fichier, la date de modification associée à la forme doit être affichée en rouge pour signifier qu'il s'agit de la dernière version
            // Sinon, affichage en gris
            System.Nullable<bool> estPlusRecente = DiffusionUIRules.EstDateModificationEnBasePlusRecente(e.EntityView.DateModifFichier, e.EntityView.DateModif);

            if (estPlusRecente.HasValue)
            {
                e.EntityView._couleurDateModification = estPlusRecente.Value ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.DimGray;
            }
        }

        #endregion // EntityView Initialized

	}

}
