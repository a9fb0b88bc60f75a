using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Logique d'interaction pour CreationBrancheProgTravailForm.xaml
    /// </summary>
    public partial class CreationBrancheProgTravailForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<CreationBrancheProgTravailModule>();
        }
        /// <summary>
        /// Permet d'ouvrir la fenêtre en passant des paramètres et de récupérer des données
        /// </summary>
        /// <param name="typeBrancheCreee"></param>
        /// <param name="creationInfos"></param>
        /// <returns></returns>
        public DialogResult OuvrirCreationBranche(ProgTrvBrancheType typeBrancheCreee, CreationBrancheProgTravailUI creationInfos)
        {
            // Pasage du paramétre type de branche à créer dans le module 
            Module.CurrentItem.BrancheType = typeBrancheCreee;
            
            // si une instance de creationInfos a été passé en paramètre avec des valeurs on l'affiches sur la fenêtre de création
            if (creationInfos != null && !string.IsNullOrEmpty(creationInfos.Code) && !string.IsNullOrEmpty(creationInfos.Libelle))
            {
                // Edit the updating copy, then push it back with SetValues, so the values go
                // through the edit mechanism rather than being written straight to the entity.
                CreationBrancheProgTravailUI local = Module.CurrentItem.UpdatingEntity;

                // on sauvegarde les champs qui ont pu être renseigné dans la fenêtre d'analyse lors de l'ouverture de la fenêtre de création
                local.Code = creationInfos.Code;
                local.Libelle = creationInfos.Libelle;
                // The worksheet fields are copied only for a worksheet branch; other types have no
                // worksheet lookup.
                if (typeBrancheCreee == ProgTrvBrancheType.FeuilleTravail)
                {
                    local.FeuilleTrvSelectionneeId = creationInfos.FeuilleTrvSelectionneeId;
                    local.CodeFeuilleTrvSelectionnee = creationInfos.CodeFeuilleTrvSelectionnee;
                }

                Module.CurrentItem.SetValues(local, true);
            }
            
            // On affiche le code transmis dans le champ code
            if (creationInfos != null && !string.IsNullOrEmpty(creationInfos.Code))
            {
                // Shows the code in the user control, separately from the item values above.
                xUCCode.xCode.SelectedText = creationInfos.Code;
            }

            // On ouvre la fenêtre
            DialogResult dialogResult = ShowDialog();
            
            // On Cancel, or with no creationInfos, the caller's object is left untouched. It is
            // filled in place, which is why it is a parameter and not a return value.
            if (dialogResult == DialogResult.OK && creationInfos != null)
            {
                // on récupére les valeurs saisi par l'utilisateur dans le form de création de branche
                creationInfos.Code = Module.CurrentEntity.Code;
                creationInfos.Libelle = Module.CurrentEntity.Libelle;
                creationInfos.FeuilleTrvSelectionneeId = Module.CurrentEntity.FeuilleTrvSelectionneeId;
                // The code is read from the lookup's displayed text, because the item holds only
                // the selected id.
                creationInfos.CodeFeuilleTrvSelectionnee = xFeuille.SelectedText;
                Module.CurrentEntity.CodeFeuilleTrvSelectionnee = creationInfos.CodeFeuilleTrvSelectionnee;
            }

            return dialogResult;
        }

        /// <summary>
        /// Initialisation du form
        /// </summary>
        public CreationBrancheProgTravailForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        #endregion

        #region Propriétes

        new public CreationBrancheProgTravailModule Module
        {
            get
            {
                return (CreationBrancheProgTravailModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = value;
            }
        }
        #endregion
    }
}
