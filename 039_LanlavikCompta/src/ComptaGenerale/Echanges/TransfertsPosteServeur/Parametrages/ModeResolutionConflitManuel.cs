using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Comportement pour la demande du choix de résolution de conflit de transfert poste serveur.
    /// </summary>
    public class ModeResolutionConflitManuel : IDemandeModeResolutionConflit
    {
        /// <summary>
        /// Demande à l'utilisateur du choix de la resolution du conflit
        /// </summary>
        /// <param name="caracteristiquesServeur">Les caracteristiques du serveur</param>
        /// <param name="nomPosteCourant">Nom du poste de travail</param>
        /// <param name="typePosteCourant">Le type du poste courant</param>
        /// <returns>Le choix de l'utilisateur</returns>
        public ModeResolutionConflit DemandeModeResolutionConflit(CaracteristiquesServeur caracteristiquesServeur, string nomPosteCourant, TypePoste typePosteCourant)
        {
            // caracteristiquesServeur and its ServeurTransfert must not be null; the server label
            // and the folder code are read from them without checks.
            return UIFormProxy<SaisieChoixConflitEmplacementFormProxy>.Instance.ShowSaisie(nomPosteCourant,
                caracteristiquesServeur.ServeurTransfert.LibelleServeur,
                caracteristiquesServeur.CodeDossier,
                typePosteCourant);
        }
    }
}
