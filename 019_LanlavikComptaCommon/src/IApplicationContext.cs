namespace Lanlavik.Compta.Common
{
   using Lanlavik.CFGIP.General.Entities;

   public interface IApplicationContext
   {
      /// <summary>
      /// True on a Lanlavik support workstation.
      /// </summary>
      bool EstPosteSupportLanlavik { get; }
   }
}
