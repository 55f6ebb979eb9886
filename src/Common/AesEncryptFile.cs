namespace PCtool.Common
{
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Packs a device's download folder into a password-protected zip.
    /// </summary>
    public class AesEncryptFile
    {
        /// <summary>
        /// Zips every file under strFolderPath, named relative to that folder, into strZipPath.
        /// Each entry is AES-encrypted with strPassword, key size CMConstant.COM_AES_TYPE bits.
        /// </summary>
        public void CompressFolderToZip(string strFolderPath, string strZipPath, string strPassword)
        {
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(strZipPath)))
            {
                zipStream.Password = strPassword;
                foreach (string strFile in Directory.GetFiles(strFolderPath, "*", SearchOption.AllDirectories))
                {
                    ZipEntry entry = new ZipEntry(ZipEntry.CleanName(strFile.Substring(strFolderPath.Length).TrimStart('\\', '/')));
                    entry.AESKeySize = CMConstant.COM_AES_TYPE;
                    entry.DateTime = File.GetLastWriteTime(strFile);
                    entry.Size = new FileInfo(strFile).Length;
                    zipStream.PutNextEntry(entry);
                    using (FileStream fileStream = File.OpenRead(strFile))
                    {
                        fileStream.CopyTo(zipStream);
                    }
                }
            }
        }
    }
}
