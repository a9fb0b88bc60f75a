namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL
{
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Drawing;
	using System.Xml.Serialization;
	using Lanlavik;
	using Lanlavik.Data;
	using Lanlavik.Reflection;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Prototype;
	using Lanlavik.Rights;
	#pragma warning disable CSCPW1
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
	#region User Custom using
	using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
	#endregion

	/// <summary>
	/// <para>Rapprochement de la vue RapprochementView.</para>
	/// <para>Spécifie une présentation d'un Rapprochement.</para>
	/// <seealso cref="Rapprochement" />
	/// </summary>
	public class RapprochementView: EntityViewBase<Rapprochement>
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="RapprochementView" />.
		/// </summary>
        public RapprochementView()
        {
            //2 montant
            Montant.ParametrerPropertyMontant(
            SoldeDebitAObtenirProperty);
            Montant.ParametrerPropertyMontant(
            SoldeCreditAObtenirProperty);
            //2 montant
            Montant.ParametrerPropertyMontant(
            SoldeDebitCalculeProperty);
            Montant.ParametrerPropertyMontant(
            SoldeCreditCalculeProperty);
        }

        /// <summary>
        /// Obtient ecart rapprochement.
        /// </summary>
        /// <value>
        /// Ecart rapprochement.
        /// </value>
        [DependOn("SoldeCreditCalcule")]
        [DependOn("SoldeDebitCalcule")]
        [DependOn("SoldeCreditAObtenir")]
        [DependOn("SoldeDebitAObtenir")]
        public string Ecart
        {
            get
            {
                return PointagesRules.CalculerEcart(Entity).ToStringMontantFormate();
            }
        }

        /// <summary>
        /// Obtient le solde de la vue
        /// </summary>
        [DependOn("SoldeCreditCalcule")]
        [DependOn("SoldeDebitCalcule")]
        public string SoldePointes
        {
            get
            {
                var soldePointes = SoldeDebitCalcule - SoldeCreditCalcule;

                if (SoldeDebitCalcule == null && SoldeCreditCalcule != null)
                {
                    soldePointes = -SoldeCreditCalcule;
                }

                if (SoldeCreditCalcule == null && SoldeDebitCalcule != null)
                {
                    soldePointes = SoldeDebitCalcule;
                }

                if (soldePointes != null)
                {
                    if (soldePointes < 0)
                    {
                        return System.Math.Abs((decimal)soldePointes).ToStringMontantFormate() + " C";
                    }
                    return System.Math.Abs((decimal)soldePointes).ToStringMontantFormate() + " D";
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Obtient le solde a obtenir de la vue
        /// </summary>
        [DependOn("SoldeCreditAObtenir")]
        [DependOn("SoldeDebitAObtenir")]
        public string SoldeAObtenir
        {
            get
            {
                if (SoldeDebitAObtenir != null)
                {
                    return ((decimal)SoldeDebitAObtenir).ToStringMontantFormate(2) + " D";
                }

                if (SoldeCreditAObtenir != null)
                {
                    return ((decimal)SoldeCreditAObtenir).ToStringMontantFormate(2) + " C";
                }

                return string.Empty;
            }
        }


        /// <summary>
        /// Propriété DroitModificationP de la vue.
        /// </summary>
        /// <value>
        /// Propriété Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.DroitModificationP de l'entité.
        /// </value>
        /// <seealso cref="Rapprochement.DroitModificationP" />
        public static readonly ViewValueProperty<RapprochementView, RightType> DroitModificationPProperty = new ViewValueProperty<RapprochementView, RightType>("DroitModificationP");

        /// <summary>
        /// Obtient ou définit la valeur de la propriété DroitModificationP pour cette instance de l'entité.
        /// </summary>
        /// <value>
        /// Propriété Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.DroitModificationP de l'entité.
        /// </value>
        /// <seealso cref="Rapprochement.DroitModificationP" />
        public RightType DroitModificationP
        {
            get
            {
                return GetValue(DroitModificationPProperty);
            }
            set
            {
                SetValue(DroitModificationPProperty, value);
            }
        }

        /// <summary>
        /// Obtient la couleur de la date de pointage.
        /// </summary>
        /// <value>
        /// La couleur de la date de pointage.
        /// </value>
        [DependOn("DateRapprochement")]
        public Brush CouleurDatePointage
        {
            get
            {
                if (DateRapprochement != null)
                {
                    return Brushes.Green;
                }
                return Brushes.Black;
            }
        }

		/// <summary>
		/// Description de l'objet de rendu '<see cref="RapprochementView" />'.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Rapprochement, RapprochementView> RapprochementViewInstance = new EntityInstanceProperty<Rapprochement, RapprochementView>();

		/// <summary>
		/// Propriété <c>Commentaire</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.Commentaire" />
		/// </value>
		/// <seealso cref="Rapprochement.Commentaire" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, string> CommentaireProperty = new EntityValueProperty<Rapprochement, RapprochementView, string>("Commentaire");

		/// <summary>
		/// Propriété <c>CompteId</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.CompteId" />
		/// </value>
		/// <seealso cref="Rapprochement.CompteId" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Guid>> CompteIdProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Guid>>("CompteId");

		/// <summary>
		/// Propriété <c>DateModification</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.DateModification" />
		/// </value>
		/// <seealso cref="Rapprochement.DateModification" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>> DateModificationProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>>("DateModification");

		/// <summary>
		/// Propriété <c>DateRapprochement</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.DateRapprochement" />
		/// </value>
		/// <seealso cref="Rapprochement.DateRapprochement" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>> DateRapprochementProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>>("DateRapprochement");

		/// <summary>
		/// Propriété <c>DossierId</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.DossierId" />
		/// </value>
		/// <seealso cref="Rapprochement.DossierId" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Guid> DossierIdProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Guid>("DossierId");

		/// <summary>
		/// Propriété <c>EstRapprochementTVA</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.EstRapprochementTVA" />
		/// </value>
		/// <seealso cref="Rapprochement.EstRapprochementTVA" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<bool>> EstRapprochementTVAProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<bool>>("EstRapprochementTVA");

		/// <summary>
		/// Propriété <c>Id</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.Id" />
		/// </value>
		/// <seealso cref="Rapprochement.Id" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Guid> IdProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Guid>("Id");

		/// <summary>
		/// Propriété <c>SoldeCreditAObtenir</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.SoldeCreditAObtenir" />
		/// </value>
		/// <seealso cref="Rapprochement.SoldeCreditAObtenir" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>> SoldeCreditAObtenirProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>>("SoldeCreditAObtenir");

		/// <summary>
		/// Propriété <c>SoldeCreditCalcule</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.SoldeCreditCalcule" />
		/// </value>
		/// <seealso cref="Rapprochement.SoldeCreditCalcule" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>> SoldeCreditCalculeProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>>("SoldeCreditCalcule");

		/// <summary>
		/// Propriété <c>SoldeDebitAObtenir</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.SoldeDebitAObtenir" />
		/// </value>
		/// <seealso cref="Rapprochement.SoldeDebitAObtenir" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>> SoldeDebitAObtenirProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>>("SoldeDebitAObtenir");

		/// <summary>
		/// Propriété <c>SoldeDebitCalcule</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.SoldeDebitCalcule" />
		/// </value>
		/// <seealso cref="Rapprochement.SoldeDebitCalcule" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>> SoldeDebitCalculeProperty = new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<decimal>>("SoldeDebitCalcule");

		/// <summary>
		/// Propriété <c>ListeMvtId</c> de la vue <see cref="RapprochementView" />.
		/// </summary>
		/// <value>
		/// Propriété de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement.ListeMvtId" />
		/// </value>
		/// <seealso cref="Rapprochement.ListeMvtId" />
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<Rapprochement, RapprochementView, System.Guid> ListeMvtIdProperty = new EntityListPrimitiveProperty<Rapprochement, RapprochementView, System.Guid>("ListeMvtId");

		/// <summary>
		/// Obtient ou définit la propriété <c>Commentaire</c>
		/// </summary>
		/// <value>
		/// Propriété <c>Commentaire</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get
			{
				return GetValue(CommentaireProperty);
			}
			set
			{
				SetValue(CommentaireProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>CompteId</c>
		/// </summary>
		/// <value>
		/// Propriété <c>CompteId</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> CompteId
		{
			get
			{
				return GetValue(CompteIdProperty);
			}
			set
			{
				SetValue(CompteIdProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>DateModification</c>
		/// </summary>
		/// <value>
		/// Propriété <c>DateModification</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateModification
		{
			get
			{
				return GetValue(DateModificationProperty);
			}
			set
			{
				SetValue(DateModificationProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>DateRapprochement</c>
		/// </summary>
		/// <value>
		/// Propriété <c>DateRapprochement</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateRapprochement
		{
			get
			{
				return GetValue(DateRapprochementProperty);
			}
			set
			{
				SetValue(DateRapprochementProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>DossierId</c>
		/// </summary>
		/// <value>
		/// Propriété <c>DossierId</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return GetValue(DossierIdProperty);
			}
			set
			{
				SetValue(DossierIdProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>EstRapprochementTVA</c>
		/// </summary>
		/// <value>
		/// Propriété <c>EstRapprochementTVA</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstRapprochementTVA
		{
			get
			{
				return GetValue(EstRapprochementTVAProperty);
			}
			set
			{
				SetValue(EstRapprochementTVAProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>Id</c>
		/// </summary>
		/// <value>
		/// Propriété <c>Id</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>SoldeCreditAObtenir</c>
		/// </summary>
		/// <value>
		/// Propriété <c>SoldeCreditAObtenir</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> SoldeCreditAObtenir
		{
			get
			{
				return GetValue(SoldeCreditAObtenirProperty);
			}
			set
			{
				SetValue(SoldeCreditAObtenirProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>SoldeCreditCalcule</c>
		/// </summary>
		/// <value>
		/// Propriété <c>SoldeCreditCalcule</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> SoldeCreditCalcule
		{
			get
			{
				return GetValue(SoldeCreditCalculeProperty);
			}
			set
			{
				SetValue(SoldeCreditCalculeProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>SoldeDebitAObtenir</c>
		/// </summary>
		/// <value>
		/// Propriété <c>SoldeDebitAObtenir</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> SoldeDebitAObtenir
		{
			get
			{
				return GetValue(SoldeDebitAObtenirProperty);
			}
			set
			{
				SetValue(SoldeDebitAObtenirProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>SoldeDebitCalcule</c>
		/// </summary>
		/// <value>
		/// Propriété <c>SoldeDebitCalcule</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> SoldeDebitCalcule
		{
			get
			{
				return GetValue(SoldeDebitCalculeProperty);
			}
			set
			{
				SetValue(SoldeDebitCalculeProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété <c>ListeMvtId</c>
		/// </summary>
		/// <value>
		/// Propriété <c>ListeMvtId</c> de la vue
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<System.Guid> ListeMvtId
		{
			get
			{
				return GetValue(ListeMvtIdProperty);
			}
			set
			{
				SetValue(ListeMvtIdProperty, value);
			}
		}
	}
}
