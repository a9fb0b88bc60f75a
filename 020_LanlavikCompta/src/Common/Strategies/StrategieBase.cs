/*
 * Declares the base type for strategies and a description that creates them through Activator with
 * context scope.
 */
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using System.Runtime.Versioning;

namespace Lanlavik.Compta.Common.Strategies
{
    public abstract class StrategieBase : DescriptableObjectContextOwnerBase
    {
        protected StrategieBase()
        {
        }
    }

    /// <summary>
    /// The new() constraint lets CreateInstance build any StrategieBase subtype with its
    /// parameterless constructor.
    /// </summary>
    public class StrategieDescription<TStrategie> : ObjectDescriptionBase<TStrategie> where TStrategie:StrategieBase, new()
    {
        public StrategieDescription() : base(ObjectScope.Context)
        {
        }

        protected override TStrategie CreateInstance()
        {
            return System.Activator.CreateInstance<TStrategie>();
        }
    }
}
