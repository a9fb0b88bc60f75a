using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Base des extracteurs de fichiers d'échange prestataire : lit une page du répertoire de travail
    /// de la source à chaque appel et dit si le conteneur a été alimenté.
    /// </summary>
    /// <typeparam name="TDefinition">Définition du format échangé</typeparam>
    public abstract class ExtracteurFichierEchangePrestBase<TDefinition> : DataTransferPaginatedExtractorFileBase<FournisseurSupportFichierDonneesEchangePrest, TDefinition, NotificationEchangesPrest>
        where TDefinition : class
    {
        /// <summary>
        /// Initialise l'extracteur sur la source et la définition du format
        /// </summary>
        /// <param name="source">Le support des fichiers à lire</param>
        /// <param name="definition">La définition du format</param>
        protected ExtracteurFichierEchangePrestBase(FournisseurSupportFichierDonneesEchangePrest source, TDefinition definition)
            : base(source, definition)
        {
        }

        /// <summary>
        /// Indique si le conteneur doit être fourni à l'aval : au moins une de ses tables contient une ligne
        /// </summary>
        /// <param name="conteneur">le conteneur à tester</param>
        /// <returns>true si le conteneur contient au moins une ligne, false sinon</returns>
        protected virtual bool EstConteneurAlimente(IDataTransferContainer conteneur)
        {
            if (conteneur == null)
            {
                return false;
            }
            for (int indexTable = 0; indexTable < conteneur.TableCount(); indexTable++)
            {
                if (conteneur.RowCount(conteneur.GetTableName(indexTable)) > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
