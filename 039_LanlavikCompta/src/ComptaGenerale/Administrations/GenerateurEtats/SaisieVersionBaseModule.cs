using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module associé a une form de saisie d'une version d'une forme/d'un état
    /// </summary>
    public abstract class SaisieVersionBaseModule<TVersionBase, TVersionBaseView> :
        UIItemModule<TVersionBase, TVersionBaseView>
        where TVersionBase : GeVersionBase, new()
        where TVersionBaseView : GeVersionBaseView<TVersionBase>
    {

        #region Propriétés

        /// <summary>
        /// Liste des versions
        /// </summary>
        public List<TVersionBase> ListeVersion { get; set; }

        /// <summary>
        /// Numuéro de version sur lequel on initialise la versio saisie, qui c'est passé en paramètre
        /// </summary>
        public string NoVersionModele { get; set; }

        /// <summary>
        /// Titre de la form
        /// </summary>
        public string TitreSaisie { get; set; }

        /// <summary>
        /// code de la forme/état
        /// </summary>
        public string CodeForme { get; set; }

        /// <summary>
        /// Libellé de la forme/état
        /// </summary>
        public string LibelleForme { get; set; }

        #endregion

        #region Méthodes abstraites

        /// <summary>
        /// Méthode permettant de dupliquer un version TVersion
        /// </summary>
        /// <param name="version">Ojetb version contenant les données a dupliquer </param>
        /// <returns>Nouvelle instance de TVersion, représentant la copie de version</returns>
        public abstract TVersionBase DupliquerVersion(TVersionBase version);

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        protected SaisieVersionBaseModule()
        {
            // The handler is attached to a shared view instance, so every module built adds one
            // more subscriber to the same event.
            GeVersionBaseView<TVersionBase>.GeVersionBaseViewInstance.Validating += GeVersionBaseViewInstance_Validating;
        }

        /// <summary>
        /// Méthode permettant d'initialiser le contexte du module d'ajout d'une version d'une forme
        /// </summary>
        public void InitialiserContexte(string codeForme, string libelleForme, List<TVersionBase> listeVersions, string noVersionModele)
        {
            this.CodeForme = codeForme;
            this.LibelleForme = libelleForme;
            // Each existing version is copied, so the uniqueness check never reads or changes the
            // caller's objects.
            this.ListeVersion = new List<TVersionBase>();
            this.NoVersionModele = noVersionModele;
            foreach (TVersionBase version in listeVersions)
            {
                this.ListeVersion.Add(DupliquerVersion(version));
            }
            // If no version carries the model number, no new item is prepared and the form opens
            // with no current item.
            TVersionBase versionFormeToEdit = listeVersions.FirstOrDefault(version => version.NumeroVersion.Equals(noVersionModele));
            if (versionFormeToEdit != null)
            {
                TVersionBase nouvelleVersion = DupliquerVersion(versionFormeToEdit);
                // The new item is a copy of the model version, so editing it leaves the model
                // unchanged.
                this.Manager.MoveCurrentTo(nouvelleVersion);
                this.CurrentItem.BeginEdit();
                // The next number is worked out from the model number against all existing
                // numbers, to avoid a clash.
                string noVersion = FormeRules.IncrementerNumeroVersion(noVersionModele, listeVersions.Select(version => version.NumeroVersion).ToList());
                // A number longer than 10 characters is not kept; the field is left empty so the
                // user must type one.
                if (noVersion.Length > 10)
                {
                    this.CurrentItem.NumeroVersion = string.Empty;
                }
                else
                {
                    this.CurrentItem.NumeroVersion = noVersion;
                }
                // A new version always starts as a draft, whatever the status of the model it was
                // copied from.
                this.CurrentItem.Statut = StatutVersion.Brouillon;
            }
        }


        #region Méthodes privées

        /// <summary>
        /// Méthode évènementielle qui est declechée à chaque validation de propriété
        /// </summary>
        private void GeVersionBaseViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TVersionBase, GeVersionBaseView<TVersionBase>> e)
        {
            // A number already in the list is an error. The list only holds copies of existing
            // versions, never the item being edited, so it cannot match itself.
            if (ListeVersion.Exists(version => version.NumeroVersion.Equals(this.CurrentItem.NumeroVersion)))
            {
                e.BusinessResult.AddError(() => e.EntityView.NumeroVersion, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionFormeForm.NoVersionExistant");
            }
        }

        #endregion

    }
}
