/*
 * Turns a report representation for downloaded files into a TreatmentReport. Header fields are
 * copied onto the report properties, and the body sections are assembled into one text stored in
 * Comment. A null representation yields a new report with none of these fields set.
 */
using System.Text;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public static class ConstructeurRapportDepuisRepresentationRapport
    {
        public static TreatmentReport ConstruireRapport(RepresentationRapportTraitementTelechargement representationRapport)
        {
            var rapport = new TreatmentReport();
            if(representationRapport != null)
            {
                AlimenterInfosRapportDepuisRepresentationEntete(rapport, representationRapport.RepresentationEntete);
                AlimenterInfosRapportDepuisRepresentationCorps(rapport, representationRapport.RepresentationCorps);
            }
            return rapport;
        }

        private static void AlimenterInfosRapportDepuisRepresentationEntete(TreatmentReport rapport, RepresentationEnteteRapportTraitementTelechargement representationEnteteRapport)
        {
            rapport.ComputerName = representationEnteteRapport.NomOrdinateur;
            rapport.DomainId = representationEnteteRapport.DomaineId;
            rapport.Id = representationEnteteRapport.Id;
            rapport.StartDate = representationEnteteRapport.DateDebut;
            rapport.EndDate = representationEnteteRapport.DateFin;
            rapport.Title = representationEnteteRapport.Titre;
            // The information collection starts empty; nothing here adds entries to it.
            rapport.TreatmentReportInformations = new System.Collections.ObjectModel.Collection<TreatmentReportInformation>();
            rapport.TreatmentState = representationEnteteRapport.Etat;
            // TreatmentType gets only an Id: the numeric value of TypeTraitement, read as
            // EnumTreatmentType and narrowed to short.
            rapport.TreatmentType = new TreatmentType { Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(representationEnteteRapport.TypeTraitement) };
            rapport.UserCode = representationEnteteRapport.CodeUtilisateur;
            rapport.VersionApplication = representationEnteteRapport.VersionApplication;
        }

        private static void AlimenterInfosRapportDepuisRepresentationCorps(TreatmentReport rapport, RepresentationCorpsRapportTraitementTelechargement representationCorpsRapport)
        {
            // The text opens with a blank line, followed by the two summary lines. A null summary
            // still writes an empty line, because StringBuilder.AppendLine with a null string
            // appends only the line terminator.
            var sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine(representationCorpsRapport.ResumeInfosFichiersDisponibles);
            sb.AppendLine(representationCorpsRapport.ResumeInfosFichiersTelecharges);

            // Each optional section is written only when its title is not blank. It is preceded by
            // a blank line and lists its detail lines one per line. A blank title skips that
            // section's detail list entirely.
            if (!string.IsNullOrWhiteSpace(representationCorpsRapport.TitreDetailInfosFichiersTelecharges))
            {
                sb.AppendLine();
                sb.AppendLine(representationCorpsRapport.TitreDetailInfosFichiersTelecharges);
                foreach (string ligneDetailInfosFichiersTelecharge in representationCorpsRapport.DetailInfosFichiersTelecharges)
                {
                    sb.AppendLine(ligneDetailInfosFichiersTelecharge);
                }
            }

            if (!string.IsNullOrWhiteSpace(representationCorpsRapport.TitreDetailInfosFichiersNonTelecharges))
            {
                sb.AppendLine();
                sb.AppendLine(representationCorpsRapport.TitreDetailInfosFichiersNonTelecharges);
                foreach (string ligneDetailInfosFichiersNonTelecharge in representationCorpsRapport.DetailInfosFichiersNonTelecharges)
                {
                    sb.AppendLine(ligneDetailInfosFichiersNonTelecharge);
                }
            }

            if (!string.IsNullOrWhiteSpace(representationCorpsRapport.Avertissement))
            {
                sb.AppendLine();
                sb.AppendLine(representationCorpsRapport.Avertissement);
            }

            // Comment receives the whole text as a char array, including the terminator of the
            // last appended line.
            rapport.Comment = sb.ToString().ToCharArray();
        }
    }
}
