namespace Lanlavik.Compta.Common
{

   public interface IApplicationContext
   {
      /// <summary>
      /// True on a Lanlavik support workstation.
      /// </summary>
      bool EstPosteSupportLanlavik { get; }
   }
}
