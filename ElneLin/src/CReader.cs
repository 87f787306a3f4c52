/*
 * Keeps one shared NativeResourceReader, built from a dll name, and returns strings from it by
 * numeric id.
 */
using System.Windows.Forms;
using os.homeip.NativeResources;

namespace ElneLin
{
    public static class CReader
    {
        private static NativeResourceReader reader;

        public static void LoadLib(string dll)
        {
            // Later calls are ignored until FreeLib clears the reader, even if they name a
            // different dll.
            if (reader == null)
            {
                reader = new NativeResourceReader(dll);
            }
        }

        public static void FreeLib()
        {
            if (reader != null)
            {
                reader = null;
            }
        }

        public static string ReadResource(int idx)
        {
            string sResource = null;

            try
            {
                // Returns null if no reader is loaded or the lookup throws.
                sResource = reader.GetString(idx);
            }
            catch
            {
            }

            return sResource;
        }
    }
}
