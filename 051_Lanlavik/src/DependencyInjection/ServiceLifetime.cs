/*
 * Three service lifetimes; Singleton is 0 and so is the default value.
 */
namespace Lanlavik.DependencyInjection
{
    public enum ServiceLifetime
    {
        Singleton,
        Scoped,
        Transient
    }
}
