/*
 * Contract for a component that opens files by name and reports an extension.
 */
namespace CommonResources
{
    public interface IConsole
    {
        string Extension { get; }

        void Open(string filename);
    }
}
