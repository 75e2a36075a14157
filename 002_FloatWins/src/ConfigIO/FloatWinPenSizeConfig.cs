/*
 * Saves a pen button size to disk as a two-element double array, width first, in the XML that
 * DataContractSerializer writes.
 */
using System.IO;
using System.Runtime.Serialization;

namespace ConfigIO
{
    public class FloatWinPenSizeConfig
    {
        /// <summary>
        /// Overwrites PenSize.dat, beside ShortCutButs.dat, with { width, height }.
        /// </summary>
        public void SavePenSizeConfig(double width, double height)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(double[]));
            // FileMode.Create empties an existing file, so the old size is replaced;
            // C:\iWiiBoardConfig must already exist or the FileStream throws.
            using (Stream stream = new FileStream("C:\\iWiiBoardConfig\\PenSize.dat", FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                serializer.WriteObject(stream, new double[] { width, height });
            }
        }
    }
}
