using System.Windows.Media;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	/// <summary>
	/// Définit la classe HistoEtatSvgGEView.
	/// </summary>
	public  partial class HistoEtatSvgGEView
		
	{

		#region Propriétés

		/// <summary>
		/// Obtient la couleur associée à la propriété Libelle.
		/// </summary>
		public SolidColorBrush CouleurLibelle { get { return _couleurLibelle; } }
		/// <summary>
		/// Stays null until the Initialized handler runs; it is set to Red when the row is deleted
		/// in the database, otherwise to DimGray.
		/// </summary>
		private SolidColorBrush _couleurLibelle;

		/// <summary>
		/// Obtient la couleur associée à la date de modification.
		/// </summary>
		public SolidColorBrush CouleurDateModification { get { return _couleurDateModification; } }
		/// <summary>
		/// Stays null when the date comparison returns no result, so the binding then gets no
		/// brush.
		/// </summary>
		private SolidColorBrush _couleurDateModification;

		/// <summary>
		/// Obtient la couleur associée à la propriété Code.
		/// </summary>
		public SolidColorBrush CouleurCode { get { return _couleurCode; } }
		private SolidColorBrush _couleurCode = Brushes.DimGray;

        /// <summary>
        /// Nom du périmètre GI
        /// </summary>
        public string LibellePerimetre
        {
			get
			{	
				string retValue = string.Empty;

				if (Module != null)
                {

					// Touching PerimetreDataProviderInstance creates the provider through Module,
					// which is why the Module check must come first.
					BusinessResult<string> businessResult = PerimetreDataProviderInstance.DonnerLibellePerimetre(this.PerimetreId);
					// A failed result or a null value leaves the label empty rather than null.
					if (this.CheckBusinessResult(businessResult) && businessResult.Value != null)
					{
						retValue = businessResult.Value;
					}
				}

				return retValue;
			}
        }

        /// <summary>
        /// Resource text for TypeEtat, resolved again on every read.
        /// </summary>
        public string LibelleTypeEtat
        {
			get
			{
				return EnumHelper.GetResourceString(TypeEtat);
			}
			
        }

		/// <summary>
		/// Provider vers le service Périmètre
		/// </summary>
		private PerimetreDataProvider PerimetreDataProviderInstance
		{
			get
			{
				// Initialise l'attribut si ce n'est pas déjà fait
				if (_perimetreDataProvider == null)
				{
					// Created once per view and reused; this assumes Module is not null here.
					this._perimetreDataProvider = this.Module.InstanceFor(PerimetreDataProvider.DefaultDescription);
				}

				return this._perimetreDataProvider;
			}
		}

#endregion


#region Fields


		/// <summary>
		/// Provider d'accès aux données du périmètre
		/// </summary>
		private PerimetreDataProvider _perimetreDataProvider;

#endregion

	}

}
