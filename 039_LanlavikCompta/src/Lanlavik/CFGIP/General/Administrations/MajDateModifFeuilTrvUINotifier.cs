/*
 * Lazily builds an ObjectDescription with application scope for a UINotifier of
 * MajDateModifFeuilTrvEventArgs on the first read of Description, caches it in a static field, and
 * returns that cached instance on later reads.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;

namespace Lanlavik.CFGIP.General.Administrations
{
  public static class MajDateModifFeuilTrvUINotifier
  {
    private static ObjectDescription<UINotifier<MajDateModifFeuilTrvEventArgs>> _description;

    public static ObjectDescription<UINotifier<MajDateModifFeuilTrvEventArgs>> Description
    {
      get
      {
        if (_description == null)
        {
          _description = new ObjectDescription<UINotifier<MajDateModifFeuilTrvEventArgs>>(ObjectScope.Application);
        }
        return _description;
      }
    }
  }
}
