/*
 * Packs folders into ZIP archives and unpacks them with SharpZipLib. CreateZip walks a folder tree
 * recursively and stores each file under its path relative to the root. ExtractZipToFolder streams
 * every file entry to disk, while ExtractSingleFilesToFolder does the same for named entries only,
 * and both pass entry names through IsRelativeEntryPath. ReadZip and the ReadFilefromZip overloads
 * return contents in memory instead; the byte-array overload goes through a temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.Web
{
    /// <summary>
    /// This class implements the creation and reading of ZIP files.
    /// </summary>
    public class Zip
    {

        /// <summary>
        /// This function calls the Compress function to pack up the directory contents into a ZIP file.
        /// </summary>
        /// <param name="directory">Directory to pack into ZIP</param>
        /// <param name="zipFilename">File name of the created ZIP file</param>
        public static void CreateZip(string directory, string zipFilename)
        {
            StartZip(directory, zipFilename);
        }

        /// <summary>
        /// The offset is the root's length plus its separator, so each file path can be cut down to
        /// an entry name: for C:\Out the offset is 7, and C:\Out\a\b.txt becomes a\b.txt.
        /// </summary>
        private static void StartZip(string folderName, string zipFilename)
        {
            // Create a ZIP stream
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(zipFilename));
            // Level 3
            ZipStream.SetLevel(3);
            //0-9, 9 being the highest compression
            int folderOffset = folderName.Length + (folderName.EndsWith("\\") ? 0 : 1);
            // Compress directory
            CompressFolder(folderName, ZipStream, folderOffset);
            // Close the ZIP file
            ZipStream.IsStreamOwner = true;
            // IsStreamOwner makes closing the zip stream also close the file stream that
            // File.Create opened.
            ZipStream.Close();
        }

        private static void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset)
        {
            // Files of the current folder are written first, then each subfolder recursively, all
            // with the same root offset so that entry names stay relative to the starting folder.
            foreach (var file in LongFilenameHelper.GetFiles(path, SearchOption.TopDirectoryOnly))
            {
                // CleanName turns the relative Windows path into ZIP entry form, so a\b.txt is
                // stored with a forward slash.
                ZipEntry newEntry = new ZipEntry(ZipEntry.CleanName(file.Substring(folderOffset)));
                newEntry.Size = LongFilenameHelper.GetFileLength(file);
                zipStream.PutNextEntry(newEntry);
                // Zip the file in buffered chunks
                // the "using" will close the stream even if an exception occurs
                byte[] buffer = new byte[4096];
                using (FileStream streamReader = LongFilenameHelper.OpenRead(file))
                {
                    StreamUtils.Copy(streamReader, zipStream, buffer);
                }
                zipStream.CloseEntry();
            }
            foreach (string folder in LongFilenameHelper.GetDirectories(path))
            {
                CompressFolder(folder, zipStream, folderOffset);
            }
        }

        /// <summary>
        /// Extracts a ZIP file into the specified directory.
        /// </summary>
        /// <param name="pathOfPackage">Original ZIP file</param>
        /// <param name="folder">Directory to extract into</param>
		public static void ExtractZipToFolder(string pathOfPackage, string folder) {
			// Creates the target folder, including any missing parents, before extraction writes
			// into it.
			if (!LongFilenameHelper.DirectoryExists(folder)) {
				LongFilenameHelper.CreateDirectoryRecursively(folder);
			}
			ExtractZipFile(pathOfPackage, folder);
		}

        /// <summary>
        /// Uncompress a ZIP file to a target directory.
        /// </summary>
        /// <param name="archiveFilenameIn">ZIP file path</param>
        /// <param name="outFolder">Target directory</param>
        private static void ExtractZipFile(string archiveFilenameIn, string outFolder)
        {
            ZipFile zf = null;
            try
            {
				// The stream opened here is closed in the finally block through IsStreamOwner.
				zf = new ZipFile(LongFilenameHelper.OpenRead(archiveFilenameIn));
                foreach (ZipEntry zipEntry in zf)
                {
                    // Directory entries are skipped; the folders they describe are created on
                    // demand from each file's path below.
                    if (!zipEntry.IsFile)
                    {
                        continue; // Ignore directories
                    }
                    string entryFileName = zipEntry.Name;
                    // Entry names use forward slashes, and converting them lets the check below
                    // and Path.Combine treat them as Windows paths.
                    entryFileName = entryFileName.Replace("/", "\\");
                    // Names that are rooted, contain a drive colon or step up with dots are
                    // skipped without an error, so the extracted tree can hold fewer files than
                    // the archive.
                    if (!IsRelativeEntryPath(entryFileName))
                    {
                        continue;
                    }

                    byte[] buffer = new byte[4096];     // 4K is optimum
                    Stream zipStream = zf.GetInputStream(zipEntry);

					string fullZipToPath = Path.Combine(outFolder, entryFileName);
                    string directoryName = LongFilenameHelper.GetDirectoryName(fullZipToPath);
                    // Creates missing folders for nested entries such as css\site\a.css before the
                    // file is opened.
                    if (directoryName.Length > 0 && !(LongFilenameHelper.DirectoryExists(directoryName)))
                    {
                        LongFilenameHelper.CreateDirectoryRecursively(directoryName);
                    }
					// Unzip file in buffered chunks. This is just as fast as unpacking to a buffer the full size
					// of the file, but does not waste memory.
					// The "using" will close the stream even if an exception occurs.
					// The stream is opened by path: Mono never closes a handle that a FileStream
					// is built on, which would keep the file locked after extraction.
					using (FileStream streamWriter = LongFilenameHelper.OpenWrite(fullZipToPath)) {
									// Copies in 4 KB chunks from the entry stream into the file.
									StreamUtils.Copy(zipStream, streamWriter, buffer);
					}
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown with both the archive and target paths, keeping the
                // original exception as the inner one.
                throw new Exception("Could not extract '" + archiveFilenameIn + "' to folder '" + outFolder + "'", e);
            }
            finally
            {
                if (zf != null)
                {
                    // Setting IsStreamOwner before Close makes the ZipFile also close the stream
                    // opened on the archive.
                    zf.IsStreamOwner = true;
                    zf.Close();
                }
            }
        }

        private static bool IsRelativeEntryPath(string entryFileName)
        {
            // Rejects empty names, rooted names such as \x, and any name with a colon, such as
            // C:\x.
            if (string.IsNullOrEmpty(entryFileName) || Path.IsPathRooted(entryFileName) || entryFileName.Contains(":"))
            {
                return false;
            }
            foreach (string part in entryFileName.Split('\\', '/'))
            {
                string trimmed = part.Trim(' ');
                // A part is treated as a parent reference when, after trimming spaces, it consists
                // of two or more dots only: .. and ... are rejected, while . and ..foo pass.
                if (trimmed.StartsWith("..") && trimmed.Trim('.').Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This function creates a <see cref="OBNOZO.Engine.PortableSerializer.ZipPackageContents"/> from a byte array.
        /// </summary>
        /// <param name="zippedFile">ZIP file as byte array.</param>
        public static ZipPackageContents ReadZip(byte[] zippedFile)
        {
            ZipPackageContents result = new ZipPackageContents();

            // Reads the archive from memory; every non-directory entry becomes a ZipPackageEntry
            // with its folder, file name and bytes.
            using (ZipFile zf = new ZipFile(new MemoryStream(zippedFile)))
            {
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsDirectory)
                    {
                        ZipPackageEntry newEntry = new ZipPackageEntry();
                        result.Files.Add(newEntry);
                        // A top-level entry such as a.txt gives an empty folder.
                        newEntry.Folder = Path.GetDirectoryName(zipEntry.Name);
                        newEntry.Filename = Path.GetFileName(zipEntry.Name);
                        if (newEntry.Filename.StartsWith("/")) {
                            newEntry.Filename = newEntry.Filename.Substring(1);
                        }
                        using (Stream s = zf.GetInputStream(zipEntry))
                        {
                            // The buffer is sized from the entry's uncompressed Size and read
                            // to its end.
                            byte[] buffer = new byte[zipEntry.Size];
                            StreamUtils.ReadRequestedBytes(s, buffer, 0, buffer.Length);
                            newEntry.Data = buffer;
                        }
                    }
                    
                }
            }
            return result;

        }

        /// <summary>
        /// This function extracts one file from the ZIP file contents.
        /// </summary>
        /// <param name="zipPath">ZIP file path</param>
        /// <param name="fileName">Name of the file to extract</param>
        /// <returns>content of the file as byte array</returns>
        public static byte[] ReadFilefromZip(string zipPath, string fileName)
        {
            // Stays null when the archive has no entry with the given name.
            byte[] resultContent = null;
            // The archive is opened by path and closed in the finally block, whether or not the
            // entry was found.
            ZipFile _zipFile = new ZipFile(zipPath);
            try
            {
                ZipEntry _entry = _zipFile.GetEntry(fileName);
                if (_entry != null)
                {
                    Stream R = _zipFile.GetInputStream(_entry);
                    resultContent = new byte[_entry.Size];
                    StreamUtils.ReadRequestedBytes(R, resultContent, 0, resultContent.Length);
                }
            }
            finally
            {
                _zipFile.Close();
            }
            return resultContent;

        }

		/// <summary>
		/// This function extracts one file from the ZIP file contents.
		/// </summary>
		/// <param name="resultPackage">ZIP content as byte array (will be stored to a temporary file and deleted afterwards)</param>
		/// <param name="reportPath">Name of the file to extract</param>
		/// <returns>content of the file as byte array</returns>
		internal static byte[] ReadFilefromZip(byte[] resultPackage, string reportPath) {
			// The bytes go to a temporary file because the other overload opens archives by path;
			// the file is deleted afterwards, and a failed delete is ignored.
			string temporaryFileName = Path.GetTempFileName();
			try {
				File.WriteAllBytes(temporaryFileName, resultPackage);
				return ReadFilefromZip(temporaryFileName, reportPath);
			} finally {
				try {
					File.Delete(temporaryFileName);
				} catch{
				}
			}
		}

		/// <summary>
		/// This function extracts only certain files from a ZIP file.
		/// </summary>
		/// <param name="pathToProjectFile">ZIP file path</param>
		/// <param name="pathToFolder">Target directory</param>
		/// <param name="fileNames">List of files inside the ZIP file to be extracted</param>
		internal static void ExtractSingleFilesToFolder(string pathToProjectFile, string pathToFolder, List<string> fileNames) {
			// Only names that pass IsRelativeEntryPath and exist in the archive are written; all
			// others are skipped silently.
			if (!LongFilenameHelper.DirectoryExists(pathToFolder)) {
				LongFilenameHelper.CreateDirectoryRecursively(pathToFolder);
			}
			ZipFile zz = new ZipFile(pathToProjectFile);
			foreach (string fileName in fileNames) {
				if (!IsRelativeEntryPath(fileName)) {
					continue;
				}
				ZipEntry entry = zz.GetEntry(fileName);
				if (entry != null) {
					byte[] buffer = new byte[4096];
					Stream R = zz.GetInputStream(entry);
					// Each file is written to pathToFolder joined with the given entry name.
					using (FileStream streamWriter = LongFilenameHelper.OpenWrite(Path.Combine(pathToFolder, fileName))) {
						StreamUtils.Copy(R, streamWriter, buffer);
					}
				}
			}
		}
	}

    

}
