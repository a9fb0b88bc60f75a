using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    /// <summary>
    /// Contenu HTTP lu depuis un flux, envoyé par blocs de 8192 octets en notifiant le pourcentage envoyé.
    /// </summary>
    public class ProgressableStreamContent : HttpContent
    {
        private const int TailleBloc = 8192;

        private readonly Stream _stream;
        private readonly INotificationProgression _notificationProgression;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="stream">Flux à envoyer</param>
        /// <param name="notificationProgression">Destinataire de l'avancement (optionnel)</param>
        public ProgressableStreamContent(Stream stream, INotificationProgression notificationProgression)
        {
            _stream = stream ?? throw new ArgumentNullException(nameof(stream));
            _notificationProgression = notificationProgression;
        }

        /// <summary>
        /// Envoie le flux par blocs ; l'avancement va de 0 à 100.
        /// </summary>
        protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            long taille = _stream.CanSeek ? _stream.Length - _stream.Position : 0;
            long totalEnvoye = 0;
            byte[] buffer = new byte[TailleBloc];

            _notificationProgression?.OnStart(100);

            int lu;
            while ((lu = await _stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
            {
                await stream.WriteAsync(buffer, 0, lu).ConfigureAwait(false);
                totalEnvoye += lu;
                if (_notificationProgression != null && taille > 0)
                {
                    _notificationProgression.OnProgress(Convert.ToInt32((totalEnvoye * 100) / taille));
                }
            }
        }

        /// <summary>
        /// La longueur est celle du reste du flux quand il la connaît.
        /// </summary>
        protected override bool TryComputeLength(out long length)
        {
            if (_stream.CanSeek)
            {
                length = _stream.Length - _stream.Position;
                return true;
            }
            length = 0;
            return false;
        }

        /// <summary>
        /// Libère le flux avec le contenu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _stream.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
