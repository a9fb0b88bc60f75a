/*
 * Contracts for CNT: one notifies its presence, the other checks it and reads or stores the date
 * of the last check.
 */
namespace Lanlavik.Compta.Common.MigrationBase.CNT
{
   using Lanlavik.Data;
   using System;

   public interface INotifieurPresenceCNT
   {
      BusinessResult NotifierPresenceCNT();
   }

   public interface IGestionnaireInfoCNT
   {
      BusinessResult<DateTime?> ObtenirDateDerniereVerificationCNT();

      BusinessResult EnregistrerDateDerniereVerificationCNT(DateTime date);

      BusinessResult<bool> VerifierPresenceCNT();
   }
}
