namespace CommonResources.Services
{
    /// <summary>
    /// The class constraint lets Open return null when nothing is loaded.
    /// </summary>
    public interface IFileService
    {
        string Extension { get; }
        string CurrentPath { get; }

        // Open a file and guess the path
        T Open<T>(string filePath) where T : class;

        // Open a file and let user choose path
        T Open<T>() where T : class;

        void Save<T>(T content) where T : class;

        void SaveAs<T>(T content) where T : class;

        /// <summary>
        /// After this, CurrentPath no longer refers to the earlier file.
        /// </summary>
        void ClearPath();
    }
}
