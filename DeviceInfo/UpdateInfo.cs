/*
 * Represents one update package for a product and its whole handling: it builds the server link,
 * downloads the zip asynchronously, extracts it, sorts the extracted files and recommends
 * component updates. The usual order is to construct it from server metadata or from a local zip
 * path, call DownloadFile, call GetUpdateFiles once the completion handler has fired, then query
 * the Has flags and Recommend methods. Each step reports failure text through the shared
 * ErrorMessages field. GetUpdateFiles only ever sets the Has flags to true and never clears them,
 * so calling it again on the same instance accumulates results.
 */
using System;
using System.Linq;
using System.Net;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;

namespace DeviceInfo
{
    public class UpdateInfo : Device
    {
        /// <summary>
        /// Holds the folder containing the zip. It is the local folder split off by the path
        /// constructor, or DownloadDirectory when ZipPath still has its empty default.
        /// </summary>
        public string ZippedFolderPath
        {
            get
            {
                if (ZipPath == "")
                    return DownloadDirectory;

                return ZipPath;
            }
        }
        public string DownloadDirectory { get => DeviceInfo.SAVE_FILE_LOCATION + @"\UPDATE\" + _Product._target;}
        public string DownloadPath { get => ZippedFolderPath + Path.DirectorySeparatorChar + ZipFileName; }
        /// <summary>
        /// Drops the last four characters on the assumption that they are ".zip", so "pkg.zip"
        /// extracts to DownloadDirectory\pkg. Extraction always lands under DownloadDirectory, even
        /// when the zip came from a local path.
        /// </summary>
        public string UnzippedPath { get => DownloadDirectory + "\\" + ZipFileName.Substring(0, ZipFileName.Length - 4); }
        public string UpdatePath { get => UnzippedPath + _Product.UpdateFolderStructure; }
        public bool CanUpdate { get => _Product.HasSFB; }
        string ZipFileName;

        public bool Latest;
        int GPSVersion;
        int INSVersion;
        protected string ZipPath = "";
        public string ErrorMessages = "";
        /// <summary>
        /// Used for packages listed on the server. The shell and variant versions become part of
        /// the link built by GetDownloadLink.
        /// </summary>
        public UpdateInfo(Product product, string machineType, string shellVersion, string variantVersion,
            string zipFileName, bool latest) : base (product, machineType, shellVersion, variantVersion)
        {
            MachineType = machineType;
            ShellVersion = shellVersion;
            VariantVersion = variantVersion;
            ZipFileName = zipFileName;
            Latest = latest;
        }

        /// <summary>
        /// Used for a zip chosen locally, with placeholder versions. The path must contain a slash
        /// or backslash, or the Substring below gets a negative length and throws.
        /// </summary>
        public UpdateInfo(Product product, string machineType, string ZipFilePath) : base(product, machineType, "xx.xx.xx", "xx.x")
        {
            // Keeps the text after the last separator, so "C:\fw\pkg.zip" gives "pkg.zip", and the
            // next line cuts the name and its separator off to give "C:\fw".
            ZipFileName = ZipFilePath.Split(new char[] { '\\', '/' }).Last();
            ZipPath = ZipFilePath.Substring(0, ZipFilePath.Length - ZipFileName.Length - 1);
        }

        public string GetDownloadLink()
        {
            // Produces, for example, SERVER_URL +
            // "P_type/V_machine/AGRA_target/v_shell_variant/pkg.zip".
            return Product.SERVER_URL + "P_" + _Product._productType + "/V_" + MachineType + "/AGRA_" + _Product._target + @"/v_" + ShellVersion + "_" + VariantVersion + "/" + ZipFileName;
        }
        
        /// <summary>
        /// Returning true means only that the download started; completion and errors after that
        /// reach the caller through downloadComplete.
        /// </summary>
        public bool DownloadFile(DownloadProgressChangedEventHandler downloadProgressChanged, AsyncCompletedEventHandler downloadComplete)
        {
            try
            {
                // A stale zip is deleted only when the directory already existed, so that the new
                // download does not meet an old file at DownloadPath.
                if (!System.IO.Directory.Exists(DownloadDirectory))
                    System.IO.Directory.CreateDirectory(DownloadDirectory);
                //Delete any existing zip file in the directory
                else if(System.IO.File.Exists(DownloadPath))
                    System.IO.File.Delete(DownloadPath);
            }
            catch(IOException e)
            {
                System.Console.WriteLine("Can not start download. File System Error: " + e.Message);
                ErrorMessages = "Can not start download. File System Error: " + e.Message;
                return false;
            }

            WebClient webClient = new WebClient();

            //Attatch Events
            webClient.DownloadProgressChanged += downloadProgressChanged;
            webClient.DownloadFileCompleted += downloadComplete;
            // Registered after the caller's handler, so the caller's completion code runs before
            // the client is disposed.
            webClient.DownloadFileCompleted += (sender, e) => webClient.Dispose();
            try
            {
                webClient.DownloadFileAsync(new Uri(GetDownloadLink()), DownloadPath);
            }
            catch (WebException e)
            {
                ErrorMessages = "Can not start download. Reason: " + e.Message;
                // The completion event will not fire when starting fails, so the client is
                // disposed here instead.
                webClient.Dispose();
                return false;
            }
            return true;
        }

        public Product.UnzipStatus GetUpdateFiles()
        {
            return GetUpdateFiles(DownloadPath);
        }

        /// <summary>
        /// Returns NoFileFound, CannotUnzip, CannotReadDirectory, IncorrectProduct, UnknownFiles or
        /// Success, and sets ErrorMessages to match.
        /// </summary>
        public Product.UnzipStatus GetUpdateFiles(string zipFilePath)
        {
            // The ".zip" check is case-sensitive, so "PKG.ZIP" is reported as not found.
            if (!File.Exists(zipFilePath) || !zipFilePath.EndsWith(".zip"))
            {
                ErrorMessages = "Update File Not Found: " + zipFilePath;
                return Product.UnzipStatus.NoFileFound;
            }

            try
            {
                // Earlier extraction output is removed first, because ExtractToDirectory will not
                // overwrite files that already exist.
                if (Directory.Exists(UnzippedPath))
                    Directory.Delete(UnzippedPath, true);
                ZipFile.ExtractToDirectory(zipFilePath, UnzippedPath);
            }
            catch(Exception e) when (e is IOException || e is InvalidDataException)
            {
                ErrorMessages = "Error Unzipping File: " + e.Message;
                return Product.UnzipStatus.CannotUnzip;
            }

            bool foundActualUpdate = false;
            Product incorrectProduct = null;

            try
            {
                // Only files directly inside UpdatePath are examined; subfolders are not scanned.
                DirectoryInfo updateDirectory = new DirectoryInfo(UpdatePath);
                FileInfo[] updateFiles = updateDirectory.GetFiles();

                foreach(FileInfo file in updateFiles)
                {
                    // The order of the branches matters. This product's binaries are checked
                    // first, then other products' binaries, and only files matching neither fall
                    // through to the extension and prefix checks.
                    if (_Product.BinaryFiles.Any(allowFile => allowFile.StringMatches(file.Name))){
                        foundActualUpdate = true;
                        HasFirmware = true;
                    }                    
                    else if (Product._products.Any(pr => pr.BinaryFiles.Any(allowFile => allowFile.StringMatches(file.Name)))){
                        // Files belonging to another product are deleted, and only the last such
                        // product is remembered for the message.
                        incorrectProduct = Product._products.FirstOrDefault(pr => pr.BinaryFiles.Any(allowFile => allowFile.StringMatches(file.Name)));
                        file.Delete();
                        HasFirmware = true;
                    }
                    else if (file.Extension == ".iop")
                    {
                        HasISOFiles = true;
                    }
                    else if (file.Extension == ".bin" && file.Name.ToLower().Contains("helper"))
                    {
                        HasHelperFile = true;
                    }
                    else if (file.Name.StartsWith("ins") && file.Extension == ".bin")
                    {
                        HasINSFirmware = true;
                        // Takes the digits between the three-letter prefix and the four-character
                        // extension, so "ins123.bin" gives 123. A name that does not parse leaves
                        // the previous value, which starts at 0.
                        if (int.TryParse(file.Name.Substring(3, file.Name.Length - 7), out int version))
                            INSVersion = version;
                    }
                    else if (file.Name.StartsWith("f9p") && file.Extension == ".bin")
                    {
                        HasGPSFirmware = true;
                        if (int.TryParse(file.Name.Substring(3, file.Name.Length - 7), out int version))
                            GPSVersion = version;
                    }
                    else
                    {
                        HasMiscFile = true;
                    }
                }
            }
            catch(IOException e)
            {
                ErrorMessages = "Error Reading Directory: " + e.Message;
                return Product.UnzipStatus.CannotReadDirectory;
            }

            // A folder holding only other products' firmware is rejected, even though those files
            // were already deleted.
            if(!foundActualUpdate && incorrectProduct != null)
            {
                ErrorMessages = "Update Found for: " + incorrectProduct.DisplayName + ", Expecting update for: " + _Product.DisplayName;
                return Product.UnzipStatus.IncorrectProduct;
            }

            if (!foundActualUpdate && incorrectProduct == null)
            {
                ErrorMessages = "Unspecified Update Found!";
                return Product.UnzipStatus.UnknownFiles;
            }

            if(incorrectProduct != null)
            {
                ErrorMessages = "Deleted Files for: " + incorrectProduct.DisplayName;
            }
            // With an incorrect product present, the message reads like "Update Found for: A.
            // Deleted Files for: B".
            ErrorMessages = "Update Found for: " + _Product.DisplayName + (incorrectProduct != null ? ". " + ErrorMessages : "");
            return Product.UnzipStatus.Success;
        }

        public bool UpToDate(Device currentVersion)
        {
            // An exact string comparison, so "1.2" and "1.20" count as different versions.
            return currentVersion.ShellVersion == ShellVersion && currentVersion.VariantVersion == VariantVersion;
        }

        public bool HasFirmware { get; private set; }
        public bool HasINSFirmware { get; private set; }
        public bool HasGPSFirmware { get; private set; }
        public bool HasISOFiles { get; private set; }
        public bool HasHelperFile { get; private set; }
        public bool HasMiscFile { get; private set; }

        /// <summary>
        /// The installed version is scaled by 100 and rounded, so "1.23" becomes 123 and matches
        /// "ins123.bin". A version string that cannot be parsed always leads to a recommendation.
        /// </summary>
        public bool RecommendINSUpdate(string insVersion)
        {
            if (!HasINSFirmware)
                return false;

            if (double.TryParse(insVersion, out double CurrentINSVersion))
                if ((int)Math.Round(CurrentINSVersion * 100) == INSVersion)
                    return false;

            return true;
        }

        /// <summary>
        /// Uses the same scaling as the INS check, so "1.05" matches "f9p105.bin".
        /// </summary>
        public bool RecommendGPSUpdate(string gpsVersion)
        {
            if (!HasGPSFirmware)
                return false;

            if (double.TryParse(gpsVersion, out double CurrentGPSVersion))
                if ((int)Math.Round(CurrentGPSVersion * 100) == GPSVersion)
                    return false;

            return true;
        }

        public bool RecommendISOUpdate()
        {
            if (!HasISOFiles)
                return false;
            return true;
        }

        public bool RecommendHelperUpdate()
        {
            if (!HasHelperFile)
                return false;
            return true;
        }

        /// <summary>
        /// These static checks mirror the classification in GetUpdateFiles, except that
        /// IsFirmwareFile accepts firmware for any product. All of them are case-sensitive, apart
        /// from the "helper" match.
        /// </summary>
        public static bool IsFirmwareFile(string filename)
        {
            return Product._products.Any(pr => pr.BinaryFiles.Any(allowFile => allowFile.StringMatches(filename)));
        }

        public static bool IsIsoFile(string filename)
        {
            return filename.EndsWith(".iop");
        }

        public static bool IsGPSFile(string filename)
        {
            return filename.StartsWith("f9p") && filename.EndsWith(".bin");
        }

        public static bool IsIMUFile(string filename)
        {
            return filename.StartsWith("ins") && filename.EndsWith(".bin");
        }

        public static bool IsHelperFile(string filename)
        {
            return filename.EndsWith(".bin") && filename.ToLower().Contains("helper");
        }

        /// <summary>
        /// Lists the same categories that GetUpdateFiles and the static checks assign to files.
        /// </summary>
        public enum FileType
        {
            FirmwareFile,
            GPSFile,
            IMUFile,
            HelperFile,
            ISOFile,
            MiscFile
        }
    }
}
