using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Transfer;
using Lanlavik.Notify;
using Lanlavik.Compta.Common;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.MisesANiveau
{
    /// <summary>
    /// Classe de base permettant la mise au niveau d'une définition d'import
    /// </summary>
    public abstract class MiseANiveauFormatCSVInterfacesPCBase : MiseANiveauInterfacesPCBase<DefinitionInterfacesPC>
    {
        /// <summary>
        /// Méthode permettant de mettre à niveau le conteneur
        /// </summary>
        /// <param name="conteneur">Le conteneur à mettre à jour</param>
        /// <returns>Le résultat de la mise à jour</returns>
        protected abstract BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur);

        /// <summary>
        /// Partage des données au travers des interfaces PC
        /// </summary>
        public PartageDonneesInterfacesPC DiffuseurDonnee { get; private set; }

        /// <summary>
        /// Instancie un nouvel objet <see cref="MiseANiveauFormatCSVInterfacesPCBase"/>
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="definition">Définition de l'interface PC qui sera utiliser lors de la mise à niveau</param>
        protected MiseANiveauFormatCSVInterfacesPCBase(IFournisseurDonneesInterfacesPC fournisseur, DefinitionInterfacesPC definition) : base(definition, fournisseur)
        {

        }

        /// <summary>
        /// Instancie un nouvel objet <see cref="MiseANiveauFormatCSVInterfacesPCBase"/>
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="definition">Définition de l'interface PC qui sera utiliser lors de la mise à niveau</param>
        /// <param name="diffuseurDonnees">Object permettant le partage de donnée</param>
        protected MiseANiveauFormatCSVInterfacesPCBase(IFournisseurDonneesInterfacesPC fournisseur, DefinitionInterfacesPC definition, PartageDonneesInterfacesPC diffuseurDonnees) : base(definition, fournisseur)
        {
            // Only this constructor sets the shared data; the other one leaves it null.
            this.DiffuseurDonnee = diffuseurDonnees;
        }

        /// <summary>
        /// Mettre à niveau le conteneur passé en paramètre
        /// </summary>
        /// <param name="container">Conteneur à mettre à jour</param>
        protected sealed override void UpdateContainer(IDataTransferContainer container)
        {
            // Sealed so that every upgrade sends exactly one notification. That notification
            // carries the result of the format-specific upgrade, and derived classes only
            // implement that upgrade.
            NotificationEchange notification = new NotificationEchange();
            notification.BusinessResult = this.MettreANiveauConteneur(container);

            // The result is published whether it succeeded or failed; subscribers read the success
            // or failure from the result itself.
            this.Notifiable.OnNext(notification);
        }
    }
}
