/*
 * Languages to choose from; ResourceWrapper maps German to de-DE, others en-US.
 */
namespace LangResources
{
    public enum Language
    {
        English,
        German
    }
}
