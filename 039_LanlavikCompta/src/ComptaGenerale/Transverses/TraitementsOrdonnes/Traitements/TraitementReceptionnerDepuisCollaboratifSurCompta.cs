using System;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement ordonné dossier : réception des entrées dossier depuis le Collaboratif
    /// </summary>
    public class TraitementReceptionnerDepuisCollaboratifSurCompta : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        public TraitementReceptionnerDepuisCollaboratifSurCompta(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
            TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Indique si le traitement doit être executé
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // Unlike the interop steps, base.NeedExecute is not consulted here. The step is
                // due only when the application is not itself running on the collaborative side
                // and the dossier entry type is collaborative-to-accounting.
                return ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Collaboratif &&
                    Definition.TypeEntreeDossier.Equals(TypeEntreeDossier.CollaboratifVersCompta);
            }
        }

        /// <summary>
        /// Nom du traitement à afficher à l'utilisateur
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                // The label shown while receiving is read from the resource catalogue.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementReceptionnerDepuisCollaboratifSurCompta");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            // The UI manager's result is returned as is, so its failures follow the step's
            // configured error behaviour.
            return EchangesCollaboratifUIManager.ReceptionnerDepuisCollaboratifSurComptaEntreeDossier();
        }
    }
}
