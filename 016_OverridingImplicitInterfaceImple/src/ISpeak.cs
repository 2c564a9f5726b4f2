/*
 * Single-method contract through which Talk makes any speaker print its greeting.
 */
namespace OverridingImplicitInterfaceImplementations
{
    public interface ISpeak
    {
        void Speak();
    }
}
