/*
 * Tests UpdateInfo and Device from the DeviceInfo library on zip files built in a temporary
 * folder. It covers unzip results and their messages, how unzipped files are sorted into kinds,
 * update recommendations by version, the download link, and the product and version read from
 * device replies. The Collection attribute keeps these tests from running in parallel with any
 * other class in the GeneralLib collection, because MakeZip sets the static
 * DeviceInfo.SAVE_FILE_LOCATION.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DeviceInfo;
using Xunit;

namespace Tests.DeviceInfoTests
{
    // Uses the Products.csv shipped with the library: GX2 (serial prefix 21, SFB, files in /Firmware, gx2_*.bin)
    // and GX1 (serial prefix 11, no SFB, gx1_*.bin).
    [Collection("GeneralLib")]
    public class UpdateInfoTests : IDisposable
    {
        /// <summary>
        /// Single fails unless Products.csv holds exactly one GX2 product.
        /// </summary>
        static Product GX2 => Product._products.Single(p => p._target == "GX2");
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, which
        /// Dispose deletes.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "devinfo-test-" + Path.GetRandomFileName());

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// Each entry holds the text "data " plus its name. With no entries the zip is empty, but
        /// the folder is still made and the save location still points into it.
        /// </summary>
        string MakeZip(string name, params string[] entries)
        {
            Directory.CreateDirectory(folder);
            string zipPath = Path.Combine(folder, name);
            using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                foreach (string entry in entries)
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                        writer.Write("data " + entry);
            global::DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION = Path.Combine(folder, "save");
            return zipPath;
        }

        [Fact]
        public void LocalZipIsUnzippedAndSortedWithItsVersions()
        {
            // gx1_5.bin belongs to the other product, so it is deleted and reported, and the
            // update folder keeps the other six files.
            string zip = MakeZip("update.zip", "Firmware/gx2_5.bin", "Firmware/gx1_5.bin", "Firmware/f9p132.bin",
                "Firmware/ins201.bin", "Firmware/helper_1.4.bin", "Firmware/app.iop", "Firmware/notes.txt");
            UpdateInfo update = new UpdateInfo(GX2, "TRACTOR", zip);

            Assert.Equal(Product.UnzipStatus.Success, update.GetUpdateFiles());
            Assert.Equal("Update Found for: Gardatix GX2. Deleted Files for: Gardatix GX1", update.ErrorMessages);
            Assert.Equal(new[] { "app.iop", "f9p132.bin", "gx2_5.bin", "helper_1.4.bin", "ins201.bin", "notes.txt" },
                Directory.GetFiles(update.UpdatePath).Select(Path.GetFileName).OrderBy(n => n));
            Assert.True(update.HasFirmware && update.HasGPSFirmware && update.HasINSFirmware && update.HasHelperFile && update.HasISOFiles && update.HasMiscFile);

            // Recommended only when the device's version differs from the file's (f9p132 = 1.32) or is unreadable.
            Assert.False(update.RecommendGPSUpdate("1.32"));
            Assert.True(update.RecommendGPSUpdate("1.31"));
            Assert.True(update.RecommendGPSUpdate("Unknown"));
            Assert.False(update.RecommendINSUpdate("2.01"));
            Assert.True(update.RecommendINSUpdate("2.00"));
            Assert.True(update.RecommendHelperUpdate() && update.RecommendISOUpdate());
        }

        [Fact]
        public void UpdateWithoutPartFilesRecommendsNone()
        {
            // Only the product firmware is in the zip, so no part update is recommended, even for
            // a version that would differ.
            UpdateInfo update = new UpdateInfo(GX2, "TRACTOR", MakeZip("update.zip", "Firmware/gx2_5.bin"));

            Assert.Equal(Product.UnzipStatus.Success, update.GetUpdateFiles());
            Assert.False(update.RecommendGPSUpdate("1.31") || update.RecommendINSUpdate("1.31") || update.RecommendHelperUpdate() || update.RecommendISOUpdate());
        }

        [Fact]
        public void FailedUnzipsGiveTheirStatus()
        {
            // Called only for its side effects: the folder exists and the save location points
            // into it.
            MakeZip("empty.zip");
            UpdateInfo missing = new UpdateInfo(GX2, "TRACTOR", Path.Combine(folder, "missing.zip"));
            Assert.Equal(Product.UnzipStatus.NoFileFound, missing.GetUpdateFiles());
            Assert.StartsWith("Update File Not Found: ", missing.ErrorMessages);

            string broken = Path.Combine(folder, "broken.zip");
            File.WriteAllText(broken, "not a zip");
            UpdateInfo brokenUpdate = new UpdateInfo(GX2, "TRACTOR", broken);
            Assert.Equal(Product.UnzipStatus.CannotUnzip, brokenUpdate.GetUpdateFiles());
            Assert.StartsWith("Error Unzipping File: ", brokenUpdate.ErrorMessages);

            // A zip holding only the other product's firmware is refused, and nothing is left in
            // the update folder.
            UpdateInfo wrongProduct = new UpdateInfo(GX2, "TRACTOR", MakeZip("gx1.zip", "Firmware/gx1_5.bin"));
            Assert.Equal(Product.UnzipStatus.IncorrectProduct, wrongProduct.GetUpdateFiles());
            Assert.Equal("Update Found for: Gardatix GX1, Expecting update for: Gardatix GX2", wrongProduct.ErrorMessages);
            Assert.Empty(Directory.GetFiles(wrongProduct.UpdatePath));

            // Holds a part file and an unknown file but no product firmware.
            UpdateInfo unknown = new UpdateInfo(GX2, "TRACTOR", MakeZip("misc.zip", "Firmware/notes.txt", "Firmware/f9p132.bin"));
            Assert.Equal(Product.UnzipStatus.UnknownFiles, unknown.GetUpdateFiles());

            // The firmware lies at the zip's root rather than under Firmware/.
            UpdateInfo noFolder = new UpdateInfo(GX2, "TRACTOR", MakeZip("flat.zip", "gx2_5.bin"));
            Assert.Equal(Product.UnzipStatus.CannotReadDirectory, noFolder.GetUpdateFiles());
        }

        [Fact]
        public void DownloadLinkIsBuiltFromProductAndVersions()
        {
            UpdateInfo update = new UpdateInfo(GX2, "TRACTOR", "01.02.03", "1.4", "update.zip", true);

            // The link is SERVER_URL followed by P_GUIDANCE, V_ with the machine type, AGRA_ with
            // the product target, v_ with the shell and bridge versions, and the file name. Here
            // TRACTOR, GX2, 01.02.03 and 1.4 give
            // .../V_TRACTOR/AGRA_GX2/v_01.02.03_1.4/update.zip.
            Assert.Equal(Product.SERVER_URL + "P_GUIDANCE/V_TRACTOR/AGRA_GX2/v_01.02.03_1.4/update.zip", update.GetDownloadLink());
        }

        [Fact]
        public void DeviceIsFilledFromVersionAndSerialReplies()
        {
            Device device = new Device();
            // The shell version reply supplies the machine type TRACTOR and the version parts
            // 01.02.03 and 1.4, which the ToString, Equals and UpToDate checks below rely on.
            device.SetShellVersion("CRG_TRACTOR_01.02.03_1.4");
            device.SetBridgeVersion("2.1");
            device.SetProduct(new SerialNumber("2123050042"));

            Assert.Equal("TRACTOR", device.MachineType);
            Assert.Equal("v_01.02.03_1.4 (Bridge 2.1)", device.ToString());
            // Serial prefix 21 selects the same GX2 instance that the product list holds.
            Assert.Same(GX2, device._Product);
            Assert.True(device.Equals(new UpdateInfo(GX2, "TRACTOR", "01.02.03", "1.4", "update.zip", true)));
            // A different shell version, 01.02.04, makes the device unequal to the update.
            Assert.False(device.Equals(new UpdateInfo(GX2, "TRACTOR", "01.02.04", "1.4", "update.zip", true)));
            Assert.True(new UpdateInfo(GX2, "TRACTOR", "01.02.03", "1.4", "update.zip", true).UpToDate(device));

            // The serial number's first digits choose the product; an unknown prefix gives none.
            device.SetProduct(new SerialNumber("1123050042"));
            Assert.Equal("Gardatix GX1", device.GetProductName());
            device.SetProduct(new SerialNumber("9923050042"));
            Assert.Equal("Unknown", device.GetProductName());
        }
    }
}
