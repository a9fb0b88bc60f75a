using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Resources;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Component CO_SaisieChoixConflitEmplacementModule
    /// </summary>
    public class SaisieChoixConflitEmplacementModule : UICustomModule<ChoixConflitEmplacementUI>
    {
        /// <summary>
        /// Gets or sets the Dossier.
        /// </summary>
        public string Dossier
        {
            get { return GetValue(DossierProperty); }
            set { SetValue(DossierProperty, value); }
        }

        /// <summary>
        /// Property fab description for Dossier.
        /// </summary>
        public static readonly EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, string> DossierProperty = new EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, string>("Dossier");


        /// <summary>
        /// Gets or sets the Poste.
        /// </summary>
        public string Poste
        {
            get { return GetValue(PosteProperty); }
            set { SetValue(PosteProperty, value); }
        }

        /// <summary>
        /// Property fab description for Poste.
        /// </summary>
        public static readonly EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, string> PosteProperty = new EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, string>("Poste");


        /// <summary>
        /// Gets or sets the Serveur.
        /// </summary>
        public string Serveur
        {
            get { return GetValue(ServeurProperty); }
            set { SetValue(ServeurProperty, value); }
        }

        /// <summary>
        /// Property fab description for Serveur.
        /// </summary>
        public static readonly EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, string> ServeurProperty = new EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, string>("Serveur");

        /// <summary>
        /// Gets or sets the ModeResolution.
        /// </summary>
        public ModeResolutionConflit ModeResolution
        {
            get { return GetValue(ModeResolutionProperty); }
            set { SetValue(ModeResolutionProperty, value); }
        }

        /// <summary>
        /// Property fab description for ModeResolution.
        /// </summary>
        public static readonly EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, ModeResolutionConflit> ModeResolutionProperty = new EntityValueProperty<ChoixConflitEmplacementUI, SaisieChoixConflitEmplacementModule, ModeResolutionConflit>("ModeResolution");

        /// <summary>
        /// Gets the description of the conflict choice.
        /// </summary>
        public string LibellePresentationChoixConflit
        {
            get
            {
                // Format arguments in order: folder, type label, server, workstation; the resource
                // text must use placeholders in that same order.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieChoixConflitEmplacementForm.LibelleChoixConflitEmplacement"
                    , Dossier, _libelleTypePoste, Serveur, Poste);
            }
        }

        /// <summary>
        /// Gets a text to describe which element is set as correct one.
        /// </summary>
        public string LibelleChoixPosteCourantCorrect
        {
            get
            {
                // Same arguments as the presentation text minus the folder: type label, server,
                // workstation.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieChoixConflitEmplacementForm.ChoixPosteCourantCorrect", _libelleTypePoste, Serveur, Poste);
            }
        }

        /// <summary>
        /// Stores if it's a workstation or a server.
        /// </summary>
        public TypePoste TypePosteCourant { get; set; }

        /// <summary>
        /// Returns a translated type of workstation.
        /// </summary>
        private string _libelleTypePoste
        {
            get
            {
                // Every type other than Serveur is shown as "poste"; these labels are fixed French
                // text and are not taken from the resources.
                return TypePosteCourant == TypePoste.Serveur ? "serveur" : "poste";
            }
        }

        /// <summary>
        /// Initialises the conflict choice form.
        /// </summary>
        /// <param name="nomPoste">End user name.</param>
        /// <param name="nomServeur">Server name.</param>
        /// <param name="nomDossier">Directory name.</param>
        /// <param name="typePosteCourant">Type of computer (workstation or server).</param>
        public void Initialiser(string nomPoste, string nomServeur, string nomDossier, TypePoste typePosteCourant)
        {
            // BeginEdit is called only when no edit is open yet, so a second call to Initialiser
            // reuses the open edit instead of starting another.
            if (!IsEditing)
            {
                BeginEdit();
            }
            // The values are set after the edit has begun, so the changes are tracked by that
            // edit.
            Dossier = nomDossier;
            Poste = nomPoste;
            Serveur = nomServeur;
            // TypePosteCourant is set last, and the labels read it only when they are evaluated,
            // so they already use the new type.
            TypePosteCourant = typePosteCourant;
        }
    }
}
