using System;
using System.Xml;

namespace PRiMAtool
{
    /// <summary>
    /// Converts settings files of the first file format (V1) into the current one, the XML file
    /// with DATA/HEADER and DATA/RECORD (T, V, D) that savePanelConfigFile writes.
    /// </summary>
    public static class PRiMAFileConverter
    {
        /// <summary>
        /// True when the file is a V1 settings file. Nothing in the program describes the V1
        /// format, so no file is taken for one and every file is refused.
        /// </summary>
        public static bool isV1File(string fileName)
        {
            return false;
        }

        /// <summary>
        /// Returns the settings of a V1 file as a document in the current format. Only reached
        /// for a file isV1File accepts; the V1 format is not known, so there is no conversion.
        /// </summary>
        public static XmlDocument convertV1File(string fileName)
        {
            throw new NotSupportedException();
        }
    }
}
