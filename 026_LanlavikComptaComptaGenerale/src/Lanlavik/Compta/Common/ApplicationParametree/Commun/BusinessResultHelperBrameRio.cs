/*
 * Converts business results to and from stream responses, and reshapes their violation lists by
 * removing duplicates, changing levels and prefixing messages. ToStreamResponse and
 * ToBusinessResult mirror each other. The violations travel in Br, and the value travels as a
 * serialized stream only when the result succeeds.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class BusinessResultHelperBrameRio
    {
        /// <summary>
        /// The value is serialized only if the merged result succeeds, so a failed result gives a
        /// response whose Stream is left unset.
        /// </summary>
        public static Lanlavik.ServiceModel.Streaming.StreamResponse ToStreamResponse<T>(BusinessResult<T> br) where T : class
        {
            var response = new StreamResponse { Br = new BusinessResult() };
            response.Br.Merge(br);

            if (response.Br.IsSuccess)
            {
                response.Stream = SerialisationHelperBrameRio.SerialiserEnStream(br.Value);
            }

            return response;
        }

        /// <summary>
        /// The stream response is disposed before this returns, so the caller must not reuse it. On
        /// failure Value stays unset.
        /// </summary>
        public static BusinessResult<T> ToBusinessResult<T>(this StreamResponse streamResponse) where T : class
        {
            var resultBr = new BusinessResult<T>();
            using (streamResponse)
            {
                resultBr.Merge(streamResponse.Br);
                if (resultBr.IsSuccess)
                {
                    resultBr.Value = SerialisationHelperBrameRio.DeserialiserStream<T>(streamResponse.Stream);
                }
            }
            return resultBr;
        }

        /// <summary>
        /// Violations of the given kind are removed and then put back without duplicates. Two
        /// violations count as equal when their error kinds match and their messages match ignoring
        /// case, and Distinct keeps the first of each group.
        /// </summary>
        public static void DistinctViolations<T>(T br, int kind) where T : BusinessResult
        {
            if (br.HasViolations(kind))
            {
                var violationsList = br.AllViolations(kind);
                br.Clear(kind);
                br.Violations.AddRange(violationsList.Distinct(new GenericEqualityComparer<BusinessViolation>((v1, v2) => v1.ErrorKind == v2.ErrorKind
                                                                                                                            && string.Equals(v1.Message, v2.Message, StringComparison.OrdinalIgnoreCase))));
            }
        }

        public static void AjouterInformationBr<T>(T brRef, string messageEntete) where T : BusinessResult
        {
            if (brRef.HasViolations())
            {
                DistinctViolations(brRef, BusinessErrorKindsApplicationParametree.CriterePasAssezDiscriminent);
                // Example: header 'H' and first message 'M' give 'H :\nM'.
                brRef.Violations.First().Message = string.Format(CultureInfo.InstalledUICulture, "{0} :\n{1}", messageEntete, brRef.Violations.First().Message);
            }
        }

        /// <summary>
        /// Violations already at the target level are left as they are. Each other violation is
        /// removed and replaced by a copy with the same data and the new level.
        /// </summary>
        public static void ChangeViolationsLevel<T>(T source, BusinessViolationLevel level) where T : BusinessResult
        {
            var enListe = source.Violations.Where(d => d.Level != level).ToList();
            source.Violations.RemoveRange(enListe);
            source.Violations.AddRange(enListe.Select(v => new BusinessViolation(v.ErrorKind, v.IdResource, v.EntityRefKey, v.PropertyName, level, v.ResourceType, v.Arguments)));
        }

        /// <summary>
        /// Permet de préfixer les violations avec la référence du dossier en cours
        /// </summary>
        /// <param name="br"></param>
        /// <param name="dossierId"></param>
        public static void PrefixerViolationsAvecDossierId(this Lanlavik.Data.BusinessResult br, Guid dossierId)
        {
            br.CompleteMessage("Dossier = " + dossierId);
        }
    }

}
