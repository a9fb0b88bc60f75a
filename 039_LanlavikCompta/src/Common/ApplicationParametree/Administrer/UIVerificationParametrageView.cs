/*
 * Hand-written half of the verification view over UIVerificationParametrage, adding computed
 * display properties on top of the generated value properties. InformationModification builds a
 * tooltip from the login and the modification date. IconeNiveauAlerte and InformationAlerte map
 * EtatValidation to an icon id and a label. Each of these properties declares with DependOn the
 * properties it is computed from.
 */
using System;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class UIVerificationParametrageView : EntityViewBase<UIVerificationParametrage>
    {
		private const string _imageWarning = "IconeAlerte2";
		private const string _imageErreur = "IconeAlerte3";

		[DependOn("LoginUtilisateur")]
		[DependOn("DateModification")]
		public string InformationModification
		{
			get
			{
				// A blank login or a date equal to DateTime.MinValue yields no tooltip at all,
				// rather than a message containing empty data.
				if (String.IsNullOrWhiteSpace(LoginUtilisateur) ||
					DateTime.MinValue.IsEqualTo(DateModification)) //DateModification contient une valeur par défaut
				{
					return null;
				}
				return ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.InfoBulleModif", LoginUtilisateur,
																									 DateModification);
			}
		}

		[DependOn("EtatValidation")]
		public string IconeNiveauAlerte
		{
			// Avertissement gives IconeAlerte2 and Erreur gives IconeAlerte3; a null state, or any
			// other state, gives null, so no icon is shown.
			get
			{
				if (EtatValidation != null)
				{
					switch (EtatValidation)
					{
						case EnumEtatValidation.Avertissement:
							return _imageWarning;
						case EnumEtatValidation.Erreur:
							return _imageErreur;
						default: //EtatValidation.Valide
							return null;
					}
				}
				return null;
			}
		}

		[DependOn("EtatValidation")]
		public string InformationAlerte
		{
			// Uses the same cases as IconeNiveauAlerte, but returns fixed labels written in the
			// code instead of resource lookups.
			get
			{
				if (EtatValidation != null)
				{
					switch (EtatValidation)
					{
						case EnumEtatValidation.Avertissement:
							return "Avertissement";
						case EnumEtatValidation.Erreur:
							return "Erreur";
						default: //EtatValidation.Valide
							return null;
					}
				}
				return null;
			}
		}



		#region constructeur

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public UIVerificationParametrageView()
            : base()
        {
        }
        #endregion
    }
}
