using System.Resources;
using System.Drawing;

namespace TelneVo.Library.GUI
{
    /**
     * @class ResourceManagerExtension
     * 
     * @inherit N/A
     * 
     * @date   Oct 12 2020
     * 
     * @brief Extension methods for ResourceManager that could work with GUI resources
     */
    public static class ResourceManagerExtension
    {
        /// <summary>
        /// Looks up a resource string by name; names match case-insensitively unless another
        /// comparison is passed.
        /// </summary>
        public static string FindString(this ResourceManager resManager, string name, System.StringComparison comparisonType = System.StringComparison.OrdinalIgnoreCase)
        {
            return resManager.Find<string>(name, comparisonType);
        }

        /// <summary>
        /// Image counterpart of FindString, with the same default name matching.
        /// </summary>
        public static Image FindImage(this ResourceManager resManager, string name, System.StringComparison comparisonType = System.StringComparison.OrdinalIgnoreCase)
        {
            return resManager.Find<Image>(name, comparisonType);
        }
    }
}
