// Stand-in for the host kernel's Kernel.Tag.ITagProperty, which the host hands to custom logic.
namespace Kernel.Tag
{
    public interface ITagProperty
    {
    }
}
