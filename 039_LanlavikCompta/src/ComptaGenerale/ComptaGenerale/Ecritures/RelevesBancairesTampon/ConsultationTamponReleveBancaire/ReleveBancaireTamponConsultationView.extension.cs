using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaire
{
	/// <summary>
	/// Liste des informations des relevés bancaires tampon selon un compte bancaire en consultation.
	/// </summary>
	public class ReleveBancaireTamponConsultationView : EntityViewBase<ReleveBancaireTamponConsultation>
    {
	    /// <summary>
	    /// Propriété d'entité de vue pour <see cref="CommentaireLigne " />.
	    /// </summary>
		public static readonly ViewValueProperty<ReleveBancaireTamponConsultationView, string> CommentaireLigneProperty =
			new ViewValueProperty<ReleveBancaireTamponConsultationView, string>("CommentaireLigne ");

	    /// <summary>
	    /// Propriété d'entité de vue pour <see cref="CommentaireLigneRejetee " />.
	    /// </summary>
		public static readonly ViewValueProperty<ReleveBancaireTamponConsultationView, string> CommentaireLigneRejeteeProperty =
			new ViewValueProperty<ReleveBancaireTamponConsultationView, string>("CommentaireLigneRejetee ");
	    #region Propriétés
        /// <summary>
        /// Propriété d'instance de <see cref="ReleveBancaireTamponConsultationView"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityInstanceProperty<ReleveBancaireTamponConsultation,
		    ReleveBancaireTamponConsultationView> ReleveBancaireTamponConsultationViewInstance =
			    new EntityInstanceProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView>();

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="CodeBanque"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>
		    CodeBanqueProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>("CodeBanque");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="CodeDossier"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>
		    CodeDossierProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>("CodeDossier");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="CodeGuichet"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>
		    CodeGuichetProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>("CodeGuichet");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="CompteBancaireId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, Guid>
		    CompteBancaireIdProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, Guid>("CompteBancaireId");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="EtatOperation"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView,
		    EtatOperationReleveBancaireTampon> EtatOperationProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView,
				    EtatOperationReleveBancaireTampon>("EtatOperation");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="NombreOperations"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, int?>
		    NombreOperationsProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, int?>("NombreOperations");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="NombreOperationsRejetees"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, int?>
		    NombreOperationsRejeteesProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, int?>("NombreOperationsRejetees");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="NumeroCompteBancaire"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	    public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>
		    NumeroCompteBancaireProperty =
			    new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView, string>("NumeroCompteBancaire");

        /// <summary>
        /// Propriété d'entité de vue pour <see cref="MotifRejetOperationTampon"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView,
			MotifRejetOperationTampon?> MotifRejetOperationTamponProperty =
				new EntityValueProperty<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView,
					MotifRejetOperationTampon?>("MotifRejetOperationTampon");
        #endregion
	#region Propriétés Calculées
        /// <summary>
        /// Obtient le commentaire de la ligne selon le nombre d'opérations.
        /// </summary>
        public string CommentaireLigne
		{
			get
			{
				var tempCommentaireLigne = "";

				if (NombreOperations != null)
				{
					tempCommentaireLigne = ReleveBancaireTamponUIRules.ConstruireCommentaireLigneTampon(NombreOperations.Value, EtatOperation);
				}

				return tempCommentaireLigne;
			}
		}

        /// <summary>
        /// Obtient le commentaire de la ligne selon le nombre d'opérations rejetées.
        /// </summary>
        public string CommentaireLigneRejetee
        {
            get
            {
                var tempCommentaireLigneRejetee = "";

                if (NombreOperationsRejetees != null)
                {
                    tempCommentaireLigneRejetee = ReleveBancaireTamponUIRules.ConstruireCommentaireLigneRejeteeTampon(NombreOperationsRejetees.Value);
                }

                return tempCommentaireLigneRejetee;
            }
        }

        /// <summary>
        /// Obtient le motif de rejet correspondant à l'opération rejetée du compte bancaire sélectionné.
        /// </summary>
        [DependOn(nameof(MotifRejetOperationTampon))]
        public string DernierMotifRejet
        {
            get
            {
                return MotifRejetOperationTampon != null ? ApplicationResources.Instance.GetString("ReferenceResources.CO_COMMUN.MotifRejetOperationTampon." + MotifRejetOperationTampon) : string.Empty;
            }
        }
#endregion
		#region Propriétés de ReleveBancaireTamponConsultation
		/// <summary>
		/// Obtient ou définit CodeBanque.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeBanque
		{
			get
			{
				return GetValue(CodeBanqueProperty);
			}
			set
			{
				SetValue(CodeBanqueProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit CodeDossier.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeDossier
		{
			get
			{
				return GetValue(CodeDossierProperty);
			}
			set
			{
				SetValue(CodeDossierProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit CodeGuichet.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeGuichet
		{
			get
			{
				return GetValue(CodeGuichetProperty);
			}
			set
			{
				SetValue(CodeGuichetProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit CompteBancaireId.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CompteBancaireId
		{
			get
			{
				return GetValue(CompteBancaireIdProperty);
			}
			set
			{
				SetValue(CompteBancaireIdProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit EtatOperation.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatOperationReleveBancaireTampon EtatOperation
		{
			get
			{
				return GetValue(EtatOperationProperty);
			}
			set
			{
				SetValue(EtatOperationProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit NombreOperations.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NombreOperations
		{
			get
			{
				return GetValue(NombreOperationsProperty);
			}
			set
			{
				SetValue(NombreOperationsProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit NombreOperationsRejetees.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NombreOperationsRejetees
		{
			get
			{
				return GetValue(NombreOperationsRejeteesProperty);
			}
			set
			{
				SetValue(NombreOperationsRejeteesProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit NumeroCompteBancaire.
		/// </summary>
		/// <remarks>
		/// Générée/Mise à jour automatiquement.
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroCompteBancaire
		{
			get
			{
				return GetValue(NumeroCompteBancaireProperty);
			}
			set
			{
				SetValue(NumeroCompteBancaireProperty, value);
			}
		}

        /// <summary>
        /// Obtient ou définit MotifRejetOperationTampon.
        /// </summary>
        /// <remarks>
        /// Générée/Mise à jour automatiquement.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public MotifRejetOperationTampon? MotifRejetOperationTampon
		{
			get
			{
				return GetValue(MotifRejetOperationTamponProperty);
			}
			set
			{
				SetValue(MotifRejetOperationTamponProperty, value);
			}
		}
#endregion
	}
}
