using System;
using System.IO;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Helper pour Tracer les paramètres et résultats d'éditions
    /// </summary>
    /// <remarks>
    /// Cette classe sert pour le développement uniquement.
    /// Activer le mode entraine la trace de tous les appels d'edition ( paramètres et réponse)
    /// </remarks>
    public static class EditionDebugHelper
    {
        /// <summary>
        /// Défini si les traces sont actives et écrites pour tous les appels d'éditions
        /// </summary>
        public static bool ModeTraceActif { get; set; } = false;

        /// <summary>
        /// Nom du répertoire de génération de traces
        /// </summary>
        public static string TraceRepertoireGenerationMaster { get; set; } = @"E:\_tfs\Lanlavik.CO\V13.83\Jalrovia\DotNet\Sources\CO.ComptaGenerale.Contracts.Test\Editions\Analytiques\CompteExploitation\Masters";

        /// <summary>
        /// Nom du fichier de tracesdes paramètres. Sera généré dans le répertoire TraceRepertoireGenerationMaster
        /// </summary>
        public static string TraceNomFichierParametres { get; set; } = "ParametresEditionsCompteExploitationAnalytiquesTest.xml";

        /// <summary>
        /// Nom du fichier de traces pour mémoriser l'unique fichier généré par une édition qui ne retournerait qu'un fichier
        /// Dans le cas des éditions qui retournent plusieurs fichiers, les fichiers seront générés et nommés selon ceux envoyés par l'édition
        /// </summary>
        public static string TraceNomFichierResultat { get; set; } = "ResultatEditionsCompteExploitationAnalytiquesTest.xml";

        /// <summary>
        /// Génère une copie du fichier IFM renvoyé. Écrit dans le même répertoire que pour le fichier de résultat <see cref="TraceNomFichierResultat"/>
        /// </summary>
        public static bool GenerationIFM { get; set; } = false;


        #region private helper

        /// <summary>
        /// Returns the configured path whether or not the directory had to be created, so callers
        /// can combine file names with it directly.
        /// </summary>
        private static string CreeRepertoireDeTraces()
        {
            if (!Directory.Exists(TraceRepertoireGenerationMaster))
            {
                Directory.CreateDirectory(TraceRepertoireGenerationMaster);
            }
            return TraceRepertoireGenerationMaster;
        }

        #endregion




        #region export




        /// <summary>
        /// Écrit les paramètres d'une edition
        /// </summary>
        /// <param name="parametres">Paramètres</param>
        /// <param name="idPerimetre">il a été choppé une fois pour tous, puis on efface pour les re-générations. Et idem à chaque rebuild</param>
        public static void TraceParametres(ParametresEdition parametres, Guid? idPerimetre)
        {
            // Serialization comes first because the perimeter id is substituted in the serialized
            // text, not in the object.
            string serialized = DataContractSerializerHelper.SerializeObject(parametres);

            string sNomFichier = Path.Combine(CreeRepertoireDeTraces(), TraceNomFichierParametres);

            // Only a non-null, non-empty id triggers the substitution. Every textual occurrence is
            // replaced, in the default lowercase hyphenated form that Guid.ToString gives, so the
            // traced parameters do not depend on the perimeter of the run.
            if (!GuidHelper.IsNullOrEmpty(idPerimetre))
            {
                serialized = serialized.Replace(idPerimetre.Value.ToString(), "693e8f70-00ad-497e-b155-ddde687f6d25");
            }

            // Overwrites any previous parameters trace with the same name.
            File.WriteAllText(sNomFichier, serialized);
        }

        /// <summary>
        /// Charge les paramètres d'une édition à partir d'un fichier
        /// </summary>
        /// <param name="nomFichierParametresACharger">fichier des paramètres à charger</param>
        /// <returns>paramètres d'édition</returns>
        public static ParametresEdition ChargeParametres(string nomFichierParametresACharger)
        {
            // A missing file yields null rather than an exception, so callers must test the
            // result.
            if(File.Exists(nomFichierParametresACharger))
            {
                return DataContractSerializerHelper.Deserialize<ParametresEdition>(File.ReadAllText(nomFichierParametresACharger));
            }
            return null;
        }


        /// <summary>
        /// Trace la réponse dans le fichier <see cref="TraceNomFichierResultat"/>
        /// </summary>
        /// <param name="reponse">réponse de l'édition</param>
        /// <returns>fichier de sortie généré</returns>
        public static BusinessResult<string> TraceReponse(ReponseEdition reponse)
        {
            return InternalTraceReponse(reponse, CreeRepertoireDeTraces(), TraceNomFichierResultat);
        }

        /// <summary>
        /// Trace la réponse dans les paramètres spécifiés
        /// </summary>
        /// <param name="reponse">réponse de l'édition</param>
        /// <param name="repertoireDeSortie">répertoire de sortie des fichiers. Pour éviter les problèmes de partage, les fichiers sont envoyés dans des répertoires uniques</param>
        /// <param name="nomFichierSortie">nom du fichier de sortie</param>
        /// <returns>fichier de sortie généré</returns>
        public static BusinessResult<string> TraceReponse(ReponseEdition reponse, string repertoireDeSortie, string nomFichierSortie)
        {
            return InternalTraceReponse(reponse, repertoireDeSortie, nomFichierSortie);
        }


        /// <summary>
        /// Nothing is copied when the response already carries errors. The result then only holds
        /// the merged errors, and Value stays unset.
        /// </summary>
        private static BusinessResult<string> InternalTraceReponse(ReponseEdition reponse, string repertoireDeSortie, string nomFichierSortie)
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(reponse.Br);
            if (result.IsSuccess)
            {
                string sNomFichier = Path.Combine(repertoireDeSortie, nomFichierSortie);

                // The response stream is consumed by the copy. It is replaced by this in-memory
                // copy so that the caller can still read the response after tracing.
                MemoryStream memStream = new MemoryStream();

                StreamHelper.CopyStream(reponse.Stream, memStream);

                reponse.Stream = memStream;
                // Rewind before the file-set reader reads the copy, because CopyStream leaves the
                // position at the end.
                memStream.Seek(0, SeekOrigin.Begin);

                using (var readerFileSet = FileSetHelper.CreateFileSetReader(memStream))
                {
                    // Every non-IFM file is written to the same path. With several files, the last
                    // one overwrites the others and Value holds that single path.
                    foreach (var fileName in readerFileSet.Files)
                    {
                        // Cas du fichier IFM
                        if (string.Compare(Path.GetFileName(fileName), "IFM", true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                        {
                            // The IFM copy always goes to TraceRepertoireGenerationMaster, named
                            // after TraceNomFichierResultat, even when the overload with an
                            // explicit directory and file name is used.
                            if (GenerationIFM)
                            {
                                var nomFichierIFM = Path.ChangeExtension(TraceNomFichierResultat, ".IFM");
                                nomFichierIFM = Path.Combine(TraceRepertoireGenerationMaster, nomFichierIFM);
                                readerFileSet.GetFile(fileName, nomFichierIFM);
                            }
                        }
                        else
                        {
                            readerFileSet.GetFile(fileName, sNomFichier);
                            result.Value = sNomFichier;
                        }
                    }
                }

                // Rewind again so the caller reads the replaced stream from the start.
                reponse.Stream.Seek(0, SeekOrigin.Begin);
            }


            return result;
        }



        #endregion
    }
}
