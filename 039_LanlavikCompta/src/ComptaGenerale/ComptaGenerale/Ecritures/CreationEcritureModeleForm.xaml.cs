using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Interaction logic for CreationEcritureModeleForm.xaml
	/// </summary>
	public partial class CreationEcritureModeleForm : UIForm
    {
		/// <summary>
		/// Initialise le module
		/// </summary>
		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<CreationEcritureModeleModule>();
		}

		/// <summary>
		/// Obtient ou définit le module.
		/// </summary>
		/// <value>Le module.</value>
		public new CreationEcritureModeleModule Module
		{
			get
			{
				return (CreationEcritureModeleModule)(object)InternalModule;
			}
			set
			{
				InternalModule = value;
			}
		}
        
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CreationEcritureModeleForm"/>.
        /// </summary>
        public CreationEcritureModeleForm()
		{
			InitializeComponent();
			InitializeModule();
            // A new item is added at construction, so the dialog always opens on a blank template.
            Module.Manager.Add();
		}

        /// <summary>
		/// Méthode à appeler pour afficher la modale et en récupérer le résultat.
		/// </summary>
		/// <param name="ecritureLiee">L'écriture liée.</param>
		/// <param name="ajoutDepuisSaisie">if set to <c>true</c> s'agit d'un ajout depuis la saisie modale .</param>
		/// <returns>L'entité UI ModeleEcriture saisie ou null si l'utilisateur a annulé la saisie.</returns>
		public EcritureModeleDescription AfficherModale(EcritureModele ecritureLiee, bool ajoutDepuisSaisie)
		{
            // This is set before the dialog is shown so the item knows where the add came from
            // while it is being edited.
            Module.CurrentItem.AjoutDepuisSaisie = ajoutDepuisSaisie;
		    if (ShowDialog() == DialogResult.OK)
			{
			    // A linked entry is attached only after OK, so cancelling leaves it untouched.
			    // DisposeEcritureLiee is set before EcritureLiee.
			    if (ecritureLiee != null)
			    {                
			        Module.CurrentEntity.DisposeEcritureLiee = true;
			        Module.CurrentEntity.EcritureLiee = ecritureLiee;
			    }				
			    return Module.CurrentEntity;
            }
			// A null return means the user cancelled.
			return null;
		}

    }
}
