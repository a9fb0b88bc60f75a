using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Module de lookup des différents logiciels de mail proposés à l'utilisateur.<br />
    /// Appel du module depuis un code :
    /// <code>
    /// <![CDATA[
    /// var availableMailPrograms = MessagingClientLookupModule.Instance.LookupList;
    /// foreach (var availableMailProgram in availableMailPrograms) { }
    /// ]]>
    /// </code>
    /// </summary>
    internal class MessagingClientLookupModule : UIValueLookupModule<MessagingClientLookupModule, string, LookupParamsEmpty>
    {
        /// <summary>
        /// Charge le lookup des différentes programmes de mails proposés à l'utilisateur
        /// </summary>
        protected override IEnumerable<string> LoadValues()
        {
            // Values come from the provider singleton. Its list is built once per provider
            // instance, so later loads reuse it.
            return InstanceFor<MailProgramDataProvider>(FullCachedBusinessDataProviderBase<MailProgramDataProvider, string, string>.Description).DefaultMailPrograms;
        }
    }
}
