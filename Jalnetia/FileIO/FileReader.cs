/*
 * Lists device data files. GetDeviceFileNames rescans the device data folder on every call and
 * keeps the full paths of files with the .oddf extension. It returns them as a new array, or null
 * when the folder does not exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnetia.Utilities;
using System.IO;

namespace Jalnetia.FileIO
{
    public class FileReader
    {
        private List<String> deviceFileNames = new List<string>();

        public FileReader()
        {
        }

        private bool detectSupportedDevices()
        {
            string directoryPath = PathInformation.DeviceDataFilePath;
            if (!Directory.Exists(directoryPath))
            {
                return false;
            }
            deviceFileNames.Clear();
            String[] files = Directory.GetFiles(directoryPath);
            foreach (var file in files)
            {
                FileInfo fileInfo = new FileInfo(file);
                // The extension comparison is exact and case-sensitive, so a file ending in .ODDF
                // is skipped.
                if (fileInfo.Extension == ".oddf")
                {
                    deviceFileNames.Add(file);
                }
            }
            return true;
        }

        public string[] GetDeviceFileNames()
        {
            if (!detectSupportedDevices())
            {
                return null;
            }
            return deviceFileNames.ToArray();
        }
    }
}
