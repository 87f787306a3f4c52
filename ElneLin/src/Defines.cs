namespace ElneLin
{
    /// <summary>
    /// Defines the version number
    /// </summary>
    public class Defines
    {
        /// <summary>
        /// A const is copied into callers at compile time, so dependent assemblies must be rebuilt
        /// after a change.
        /// </summary>
        public const int VERSION = 2;
    }
}
