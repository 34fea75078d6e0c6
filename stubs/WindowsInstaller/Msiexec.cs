// Stand-in for msiexec.exe, the Windows Installer program that these machines lack. The script
// msiexec.exe beside it runs it: put their folder on PATH.
//
// It keeps the store folder named by the environment variable MSI_STORE, which libmsi.so (msi.c)
// reads in place of msi.dll:
//   products/<ProductCode>              an installed product: ProductVersion=<version>, then the
//                                       Registry= lines of its package with [SourceDir] expanded
//   patches/<ProductCode>/<PatchCode>   an installed patch: lines DisplayName=<name> and
//                                       Uninstallable=<1|0>; write such a file to install a patch
//   msiexec.log                         the arguments of each call, a line each, which the
//                                       script msiexec.exe writes
//
// A stand-in package (.msi) is a text file of ProductCode=, ProductVersion= and optional
// Registry=<key>|<value name>|<data> lines, like the rows of an MSI's Registry table: data #<n> is
// a whole number, and [SourceDir] in data stands for the package's folder.
//
// Calls: /i <package> installs (or updates) its product and writes its registry values;
// /i {ProductCode} maintains an installed product; MSIPATCHREMOVE=<patch code>[;<patch code>]
// among the arguments of /i removes those patches; /x {ProductCode} removes the product and its
// patches; /f<mode> {ProductCode} repairs it, writing its registry values again; /q<level> is
// accepted. Exit codes are Windows Installer's.
namespace Pelrenor.Setup.Stubs
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    static class Msiexec
    {
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_INSTALL_FAILURE = 1603;
        private const int ERROR_UNKNOWN_PRODUCT = 1605;
        private const int ERROR_INSTALL_PACKAGE_OPEN_FAILED = 1619;
        private const int ERROR_INVALID_COMMAND_LINE = 1639;
        private const int ERROR_UNKNOWN_PATCH = 1647;
        private const int ERROR_PATCH_REMOVAL_DISALLOWED = 1648;

        static int Main(string[] args)
        {
            string sStore = Environment.GetEnvironmentVariable("MSI_STORE");
            if (string.IsNullOrEmpty(sStore))
                return ERROR_INSTALL_FAILURE;
            Directory.CreateDirectory(Path.Combine(sStore, "products"));

            string sMode = null;
            string sTarget = null;
            List<string> patchList = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string sArg = args[i];
                if (sArg.StartsWith("/"))
                {
                    string sSwitch = sArg.Substring(1).ToLowerInvariant();
                    if (sSwitch.StartsWith("q"))
                        continue;
                    if ((sSwitch != "i" && sSwitch != "x" && !sSwitch.StartsWith("f")) || sMode != null || i + 1 == args.Length)
                        return ERROR_INVALID_COMMAND_LINE;
                    sMode = sSwitch;
                    sTarget = args[++i];
                }
                else if (sArg.StartsWith("MSIPATCHREMOVE=", StringComparison.OrdinalIgnoreCase))
                {
                    patchList.AddRange(sArg.Substring(15).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                }
                // other public properties change nothing here
            }
            if (sMode == null || (patchList.Count > 0 && sMode != "i"))
                return ERROR_INVALID_COMMAND_LINE;

            string sProductCode = sTarget;
            if (!sTarget.StartsWith("{"))
            {
                if (sMode != "i")
                    return ERROR_INVALID_COMMAND_LINE;
                if (!File.Exists(sTarget))
                    return ERROR_INSTALL_PACKAGE_OPEN_FAILED;
                string[] saPackage = File.ReadAllLines(sTarget);
                string sSourceDir = Path.GetDirectoryName(Path.GetFullPath(sTarget)) + Path.DirectorySeparatorChar;
                sProductCode = GetValue(saPackage, "ProductCode");
                List<string> productLines = new List<string>();
                productLines.Add("ProductVersion=" + GetValue(saPackage, "ProductVersion"));
                productLines.AddRange(saPackage.Where(s => s.StartsWith("Registry=")).Select(s => s.Replace("[SourceDir]", sSourceDir)));
                File.WriteAllLines(Path.Combine(sStore, "products", sProductCode), productLines.ToArray());
            }
            string sProductFile = Path.Combine(sStore, "products", sProductCode);
            if (!File.Exists(sProductFile))
                return ERROR_UNKNOWN_PRODUCT;
            string sPatchFolder = Path.Combine(Path.Combine(sStore, "patches"), sProductCode);

            if (sMode == "x")
            {
                File.Delete(sProductFile);
                if (Directory.Exists(sPatchFolder))
                    Directory.Delete(sPatchFolder, true);
                return ERROR_SUCCESS;
            }

            // install, maintenance and repair write the product's registry values
            foreach (string sLine in File.ReadAllLines(sProductFile).Where(s => s.StartsWith("Registry=")))
            {
                string[] saRow = sLine.Substring(9).Split(new char[] { '|' }, 3);
                object oData = saRow[2].StartsWith("#") ? (object)int.Parse(saRow[2].Substring(1)) : saRow[2];
                Registry.SetValue(saRow[0], saRow[1], oData);
            }

            foreach (string sPatchCode in patchList)
            {
                string sPatchFile = Path.Combine(sPatchFolder, sPatchCode);
                if (!File.Exists(sPatchFile))
                    return ERROR_UNKNOWN_PATCH;
                if (GetValue(File.ReadAllLines(sPatchFile), "Uninstallable") != "1")
                    return ERROR_PATCH_REMOVAL_DISALLOWED;
                File.Delete(sPatchFile);
            }
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// The value of the line "name=value"; empty when there is none.
        /// </summary>
        private static string GetValue(string[] saLines, string sName)
        {
            string sLine = saLines.FirstOrDefault(s => s.StartsWith(sName + "="));
            return sLine == null ? string.Empty : sLine.Substring(sName.Length + 1);
        }
    }
}
