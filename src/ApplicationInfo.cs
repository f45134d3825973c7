using System;

namespace CommonResources
{
    /// <summary>
    /// The calling program's details that the About window shows.
    /// </summary>
    public class ApplicationInfo
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public Version Version { get; set; }
    }
}
