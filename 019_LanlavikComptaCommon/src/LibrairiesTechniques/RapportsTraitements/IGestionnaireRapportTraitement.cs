namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements
{
   using System;
   using Lanlavik.Data;
   using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
   using Lanlavik.Progiciel.Data.Treatment;

   /// <summary>
   /// Supplies the data used to identify and file a processing report.
   /// </summary>
   public interface IFournisseurInfosRapport
   {
      int DomaineId { get; }

      string Grouping { get; }

      string UserCode { get; }

      string ComputerName { get; }

      EnumTreatmentType TreatmentType { get; }

      Guid? FunctionalId { get; }
   }

   public interface IGestionnaireRapportTraitement
   {
      /// <summary>
      /// Contenu du rapport
      /// </summary>
      TreatmentReport RapportTraitement { get; }

      /// <summary>
      /// Créé le raport
      /// </summary>
      /// <returns>Résultat de l'opération</returns>
      BusinessResult CreerRapportTraitement();

      /// <summary>
      /// Clôture le rapport ouvert
      /// </summary>
      /// <param name="brResultat">Résultat du traitement pour le rapport</param>
      BusinessResult CloturerRapport(BusinessResult brResultat);

      /// <summary>
      /// Enregistrement du rapport de traitement
      /// </summary>
      BusinessResult EnregistrerRapportTraitement();

      /// <summary>
      /// Chargement d'un traitement par identifiant
      /// </summary>
      /// <param name="idRapport">Identifiant du traitement</param>
      BusinessResult ChargerRapportTraitement(Guid idRapport);     

      /// <summary>
      /// The overloads add an entry under identifiant, taken from a result, exception, state or
      /// plain message.
      /// </summary>
      BusinessResult AjouterInformationRapport(string identifiant, BusinessResult br);

      BusinessResult AjouterInformationRapport(string identifiant, BusinessResult br, string messageComplementaire);

      BusinessResult AjouterInformationRapport(string identifiant, Exception ex, string messageComplementaire);

      BusinessResult AjouterInformationRapport(string identifiant, Exception ex);

      BusinessResult AjouterInformationRapport(string identifiant, TreatmentState etat);

      BusinessResult AjouterInformationRapport(string identifiant, string message);
   }
}
