// Stand-in for the enum of the same name in the Keyoti RapidSpell spell checker.
namespace Keyoti.RapidSpell
{
    /// <summary>
    /// Which text an operation covers.
    /// </summary>
    public enum OperationScope
    {
        CurrentDocument
    }
}
