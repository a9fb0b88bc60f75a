using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Paramètres d'enregistrement de la photo d'un utilisateur collaboratif
    /// </summary>
    [MessageContract()]
    public class ParamEnregistrementPhotoUtilisateurCollaboratif : StreamParameters
    {/// <summary>
     /// Identifiant unique du collaborateur
     /// </summary>
        [MessageHeader]
        public Guid UtilisateurId { get; set; }
    }
}
