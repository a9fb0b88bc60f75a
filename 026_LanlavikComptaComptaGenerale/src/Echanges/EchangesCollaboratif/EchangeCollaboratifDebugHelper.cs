/*
 * Copies a synchronisation data stream into a debug directory so it can be inspected, and creates
 * that directory first if needed. The generic overload reads the stream as T with
 * DataContractSerializer and writes the re-serialized text to a .xml file. The other overload
 * passes the raw stream to EchangesRules.CreerFichierPhysique. Both rewind the stream afterwards
 * so the caller can still read it, and both send IOException and UnauthorizedAccessException to
 * Trace instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public static class EchangeCollaboratifDebugHelper
    {
        /// <summary>
        /// Activer ou non les collecteurs de flux pour les synchro
        /// </summary>
        public static bool ModeTraceActif { get; set; } = false;

        /// <summary>
        /// This holds a name, not a path: the collect methods take the directory path as a
        /// parameter.
        /// </summary>
        public static readonly string RepertoireDebugSynchro = "RepertoireDebugSynchro";

        #region Méthodes publiques

        public static void CollecterFluxDonneesSynchronisees<T>(Stream fluxDonnees, string cheminRepertoireDebugSynchro, string typeDonnee)
        {
            try
            {
                // Directory.CreateDirectory also creates any missing parent directories of the
                // path.
                if (!Directory.Exists(cheminRepertoireDebugSynchro))
                {
                    Directory.CreateDirectory(cheminRepertoireDebugSynchro);
                }

                // The inner finally rewinds the stream even when deserialization fails. A
                // SerializationException is not caught here, so it still reaches the caller, but
                // only after the rewind.
                try
                {
                    //deserialisation du flux
                    T donnees = Deserialize<T>(fluxDonnees);

                    string xmlString = DataContractSerializerHelper.SerializeObject(donnees);
                    // The file name is typeDonnee, an underscore, then two digits each for day,
                    // month, year, hour (12-hour clock), minute and second. Two calls with the
                    // same type in the same second write to the same file, and WriteAllText
                    // overwrites it.
                    File.WriteAllText(Path.Combine(Path.Combine(cheminRepertoireDebugSynchro, typeDonnee + '_' + DateTime.Now.ToString("ddMMyyhhmmss")) + ".xml"), xmlString);
                }
                finally
                {
                    // This seeks to position 0, not back to where the stream stood on entry, and
                    // it needs a seekable stream.
                    fluxDonnees.Seek(0, SeekOrigin.Begin);
                }
            }
            catch (IOException ex)
            {
                Trace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
            catch (UnauthorizedAccessException ex)
            {
                Trace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        public static void CollecterFluxDonneesSynchronisees(Stream fluxDonnees, string cheminRepertoireDebugSynchro, string typeDonnees)
        {
            try
            {
                if (!Directory.Exists(cheminRepertoireDebugSynchro))
                {
                    Directory.CreateDirectory(cheminRepertoireDebugSynchro);
                }

                try
                {
                    // The name passed here has no extension.
                    EchangesRules.CreerFichierPhysique(fluxDonnees, cheminRepertoireDebugSynchro, typeDonnees + '_' + DateTime.Now.ToString("ddMMyyhhmmss"));
                }
                finally
                {
                    fluxDonnees.Seek(0, SeekOrigin.Begin);
                }
            }
            catch (IOException ex)
            {
                Trace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
            catch (UnauthorizedAccessException ex)
            {
                Trace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        #endregion Méthodes publiques

        /// <summary>
        /// Deserialisation
        /// </summary>
        /// <typeparam name="T">type de retour de la deserialisation</typeparam>
        /// <param name="stream">stream à dersilarisé</param>
        /// <param name="knownTypes">type connus par le dersilarizer</param>
        /// <returns>Instance de type T</returns>
        private static T Deserialize<T>(Stream stream, IEnumerable<Type> knownTypes = null)
        {
            // Reading starts at the stream's current position. The generic collect method never
            // passes knownTypes, so only the types reachable from T's data contract are accepted.
            DataContractSerializer ser = new DataContractSerializer(typeof(T), knownTypes);
            return (T)ser.ReadObject(stream);
        }
    }
}
