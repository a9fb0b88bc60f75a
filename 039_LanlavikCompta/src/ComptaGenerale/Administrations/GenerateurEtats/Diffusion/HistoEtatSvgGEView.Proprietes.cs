using System;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	/// <summary>
	/// Définit la classe HistoEtatSvgGEView.
	/// </summary>
	public  partial class HistoEtatSvgGEView	
        :EntityViewBase<HistoEtatSvgGE>
    {

        #region Match Entity - View Descriptors
        
        /// <summary>
	    /// Référence à un descripteur de lien pour le lien de l'instance
	    ///  vers l'instance View.
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<HistoEtatSvgGE, HistoEtatSvgGEView> HistoEtatSvgGEViewInstance = new EntityInstanceProperty<HistoEtatSvgGE, HistoEtatSvgGEView>();

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : Périmètre
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Guid> PerimetreIdProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Guid>("PerimetreId");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : TypeEtat
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, TypeEtat> TypeEtatProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, TypeEtat>("TypeEtat");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : Code
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.String> CodeProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.String>("Code");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : Libelle
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.String> LibelleProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.String>("Libelle");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : DateModification
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Nullable<System.DateTime>> DateModificationProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Nullable<System.DateTime>>("DateModification");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : DateModifFichier
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Nullable<System.DateTime>> DateModifFichierProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Nullable<System.DateTime>>("DateModifFichier");

	    /// <summary>
	    /// Référénce à un descripteur de propriétés pour la propriété de l'entité : EstSupprimeEnBase
	    /// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Nullable<System.Boolean>> EstSupprimeEnBaseProperty = new EntityValueProperty<HistoEtatSvgGE, HistoEtatSvgGEView, System.Nullable<System.Boolean>>("EstSupprimeEnBase");

        #endregion


        #region Constructeur statique

        /// <summary>
        /// Abonne la gestion de l'initialisation de l'instance associée à cet entity view.
        /// </summary>
        static HistoEtatSvgGEView()
        {
            HistoEtatSvgGEViewInstance.Initialized += HistoEtatSvgGEViewInstance_Initialized;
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
        /// Type de l'état
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat TypeEtat
        {
            get
            {
                return this.GetValue(TypeEtatProperty);
            }
            set
            {
				this.SetValue(TypeEtatProperty, value);
            }
        }

        /// <summary>
        /// Code de l'état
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
        /// Libellé de l'état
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
        /// Date depuis la base de données
        /// </summary>

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get
            {
                return this.GetValue(DateModificationProperty);
            }
            set
            {
				this.SetValue(DateModificationProperty, value);
            }
        }

        /// <summary>
        /// Date du Fichier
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
        /// Indique si l'état est supprimé en base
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
        private static void HistoEtatSvgGEViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<HistoEtatSvgGE, HistoEtatSvgGEView> e)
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

            // Si la date de modification en base est postérieure à celle au niveau du fichier, la date de modification associée à l'état doit être affichée en rouge pour signifier qu'il s'agit de la dernière version
            // Sinon, affichage en gris
            System.Nullable<bool> estPlusRecente = DiffusionUIRules.EstDateModificationEnBasePlusRecente(e.EntityView.DateModifFichier, e.EntityView.DateModification);

            if (estPlusRecente.HasValue)
            {
                e.EntityView._couleurDateModification = estPlusRecente.Value ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.DimGray;
            }

       }
        #endregion // EntityView Initialized
        
	}

}
