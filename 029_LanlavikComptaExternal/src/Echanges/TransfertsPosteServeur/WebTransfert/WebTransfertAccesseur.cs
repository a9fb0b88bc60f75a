using System;
using System.IO;
using System.Net;
using System.Net.Http;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.External.WebTransfertService;
using Lanlavik.Data;
using Newtonsoft.Json;

namespace Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert
{
    /// <summary>
    /// Accès au serveur de web-transfert d'une entreprise : authentification, dépôt et réception des paquets de
    /// dossier, liste des dépôts en attente. Les échecs d'accès au serveur sont rendus en erreur dans le résultat.
    /// </summary>
    public class WebTransfertAccesseur : IDisposable
    {
        private readonly WebTransfertServiceClient _client;

        /// <summary>
        /// Accès au serveur d'adresse donnée, pour l'entreprise et sa clé de partage.
        /// </summary>
        public WebTransfertAccesseur(Uri adresse, string nomEntreprise, string clePartage)
        {
            _client = new WebTransfertServiceClient(adresse, nomEntreprise, clePartage);
        }

        /// <summary>
        /// Vérifie que le serveur reconnaît l'entreprise et sa clé.
        /// </summary>
        public SimpleBusinessResultV2 CheckAuthentification()
        {
            var result = new SimpleBusinessResultV2();
            Executer(result, () => _client.Authentifier());
            return result;
        }

        /// <summary>
        /// Dépose le paquet du flux, avec sa description et son empreinte.
        /// </summary>
        public SimpleBusinessResultV2 EnvoiDossier(TInfosEnvoi infosEnvoi, Stream paquet, string empreinte)
        {
            var result = new SimpleBusinessResultV2();
            Executer(result, () => _client.EnvoyerDossier(infosEnvoi, paquet, empreinte));
            return result;
        }

        /// <summary>
        /// Demande la réception d'un dépôt ; rend le ticket et la taille du paquet.
        /// </summary>
        public SimpleBusinessResultV2<TDownloadTicket> DebutReceptionDossier(TDownloadInfos downloadInfos)
        {
            var result = new SimpleBusinessResultV2<TDownloadTicket>();
            Executer(result, () => result.Value = _client.DebuterReception(downloadInfos));
            return result;
        }

        /// <summary>
        /// Télécharge le paquet du ticket dans le flux ; rend l'empreinte annoncée par le serveur.
        /// </summary>
        public SimpleBusinessResultV2<string> ReceptionDossier(string ticket, Stream destination)
        {
            var result = new SimpleBusinessResultV2<string>();
            Executer(result, () => result.Value = _client.Recevoir(ticket, destination));
            return result;
        }

        /// <summary>
        /// Liste les dépôts en attente de réception répondant au filtre.
        /// </summary>
        public SimpleBusinessResultV2<TWaitingReceptionInfos[]> GetListeDossierEnAttenteReception(FiltreListeDossierAttenteReception filtre)
        {
            var result = new SimpleBusinessResultV2<TWaitingReceptionInfos[]>();
            Executer(result, () => result.Value = JsonConvert.DeserializeObject<TWaitingReceptionInfos[]>(
                _client.ListerAttentes(filtre.Destinataire, filtre.Site, filtre.AfficherTousLesDossiers)) ?? new TWaitingReceptionInfos[0]);
            return result;
        }

        private static void Executer(SimpleBusinessResultV2 result, Action appel)
        {
            try
            {
                appel();
            }
            catch (Exception ex) when (ex is WebException || ex is HttpRequestException || ex is IOException || ex is JsonException)
            {
                result.Violations.Add(new SimpleViolationV2
                {
                    ErrorKind = COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert,
                    Level = SimpleViolationLevelV2.Error,
                    Message = ex.Message
                });
            }
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
