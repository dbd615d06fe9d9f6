using System;
using System.IO;
using System.CodeDom.Compiler;

namespace Wizard2004
{
    public class Converter
    {
        /// <summary>
        /// Returns the converted bytes, or the input array itself when the data lacks the legacy
        /// header or no legacy converter is set; converted is true only after a conversion ran.
        /// Input shorter than four bytes throws IndexOutOfRangeException.
        /// </summary>
        public static Byte[] ConvertWizspec(Byte[] inputData, out bool converted)
        {
            converted = false;

            // Only data carrying the legacy header is converted
            if (inputData[0] != '"' || inputData[1] != 'M' || inputData[2] != 'K')
            {
                return inputData;
            }

            // The fourth byte must also match before the data counts as legacy.
            if (inputData[3] != 'O')
            {
                return inputData;
            }

            TempFileCollection tempFiles;  // used for initializing the temp dir
            // write data to legacy file
            string fileName;

            Shell.Logger.LogInfo("Loading older version input data", "Convert to new file format");
            tempFiles = new TempFileCollection();
            {
                // get new temp file name
                fileName = tempFiles.AddExtension("wizspec",true );  //keep the tmp file cause we need it

                // write data to temp file
                FileStream fs = File.Create( fileName );
                fs.Write( inputData, 0, inputData.GetLength(0) );
                fs.Close();

                // convert legacy file to native format
                if (Session.LegacyConverter != null)
                {
                    // The converter reads from the file path, which is why the bytes were written
                    // to disk first.
                    byte[] convertedData = Session.LegacyConverter.CreateNew().Convert(fileName);
                    Shell.Logger.LogInfo("Converting from Legacy", "WizPowerpoint");

                    // delete temporary file
                    System.IO.File.Delete(fileName);

                    converted = true;
                    return convertedData;
                }
            }
            // return original data
            return inputData;
        }
    }
}
