/*
 * Packs a folder tree into a zip file and unpacks an archive into a folder, through
 * LongFilenameHelper for file system access. It also reads entries from a zip file on disk or from
 * bytes in memory. ReadTextEntry and QueueEntryUpdate open the archive exclusively, so concurrent
 * callers collide with a sharing violation; reads retry in place, while updates go through a
 * static queue that any caller drains. Entry names from an archive pass EnsureEntryStaysInFolder
 * before they are joined to a target folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Engine
{
    using ICSharpCode.SharpZipLib.Core;

    public class Zip
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process; each QueueEntryUpdate drains
        /// whatever is queued, including requests enqueued by other threads.
        /// </summary>
        private static ConcurrentQueue<ZipUpdateRequest> m_Requests = new ConcurrentQueue<ZipUpdateRequest>();

        public static void CreateZip(string directory, string zipFilename)
        {
            CreateZipHelper(directory, zipFilename);
        }

        private static void CreateZipHelper(string inputFolderPath, string outputPathAndFilename)
        {
            ZipOutputStream outStream = new ZipOutputStream(File.Create(outputPathAndFilename));
            outStream.SetLevel(3); //0-9, 9 being the highest level of compression
            // Number of characters cut from each file path so entry names are relative to the root
            // folder. For "C:\data" (7 characters, no trailing backslash) it is 8, so
            // "C:\data\sub\a.txt" becomes "sub\a.txt".
            int folderOffset = inputFolderPath.Length + (inputFolderPath.EndsWith("\\") ? 0 : 1);

            // Recursion keeps the same offset at every depth, so nested files keep their subfolder
            // prefix in the entry name.
            CompressFolder(inputFolderPath, outStream, folderOffset);

            // Set before Close so that closing the zip stream also closes the FileStream from
            // File.Create.
            outStream.IsStreamOwner = true;
            outStream.Close();
        }

        private static void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset)
        {
            // Files of a folder are written before its subfolders are visited.
            string[] files = LongFilenameHelper.GetFiles(path, SearchOption.TopDirectoryOnly);

            foreach (string filename in files)
            {
                // CleanName turns the relative Windows path into a zip-style name with forward
                // slashes.
                ZipEntry newEntry = new ZipEntry(ZipEntry.CleanName(filename.Substring(folderOffset)))
                {
                    // The size is set before PutNextEntry so the entry header carries the file
                    // length.
                    Size = LongFilenameHelper.GetFileLength(filename)
                };
                zipStream.PutNextEntry(newEntry);

                //// Zip the file in buffered chunks

                //// the "using" will close the stream even if an exception occurs
                byte[] buffer = new byte[4096];
                using (FileStream streamReader = LongFilenameHelper.OpenRead(filename))
                {
                    StreamUtils.Copy(streamReader, zipStream, buffer);
                }

                zipStream.CloseEntry();
            }

            string[] folders = LongFilenameHelper.GetDirectories(path);

            foreach (string folder in folders)
            {
                CompressFolder(folder, zipStream, folderOffset);
            }
        }

        /// <summary>
        /// Recursively extracts a zip file to the given destination folder, and its sub folders,
        /// Giving it an input file name corresponding to the zip file is required
        /// </summary>
        public static void ExtractZipToFolder(string pathOfPackage, string folder)
        {
            if (!LongFilenameHelper.DirectoryExists(folder))
            {
                LongFilenameHelper.CreateDirectoryRecursively(folder);
            }

            ExtractZipToFolderHelper(pathOfPackage, folder);
        }

        /// <summary>
        /// Any failure, including the InvalidDataException for an entry that points outside the
        /// folder, is rethrown wrapped with the archive path and target folder, with the original
        /// as inner exception.
        /// </summary>
        private static void ExtractZipToFolderHelper(string path, string folder)
        {
            ZipFile file = null;
            try
            {
                // This stream is not disposed on its own; it is closed through the ZipFile in the
                // finally block once IsStreamOwner is set.
                FileStream fileStreamIn = LongFilenameHelper.OpenRead(path);
                file = new ZipFile(fileStreamIn);
                foreach (ZipEntry zipEntry in file)
                {
                    // Directory entries are skipped; folders are created from the paths of the
                    // files they hold.
                    if (zipEntry.IsFile)
                    {
                        String filePath = zipEntry.Name;
                        byte[] buffer = new byte[4096]; // 4K is optimum
                        Stream zipStream = file.GetInputStream(zipEntry);

                        // Manipulate the output filename here as desired.
                        String fullZipToPath = filePath.Replace('/', '\\');
                        EnsureEntryStaysInFolder(fullZipToPath);

                        // Create output directory if it does not exist.
                        String fullZipToPathDirectory = Path.Combine(folder, fullZipToPath);
                        string directoryName = LongFilenameHelper.GetDirectoryName(fullZipToPathDirectory);
                        // An empty directory name is skipped, since there is nothing to create.
                        if ((directoryName.Length > 0) && !LongFilenameHelper.DirectoryExists(directoryName))
                        {
                            LongFilenameHelper.CreateDirectoryRecursively(directoryName);
                        }

                        // Unzip file in buffered chunks. This is just as fast as unpacking
                        // to a buffer the full size of the file, but does not waste memory
                        // Open the output file
                        using (FileStream streamWriter = LongFilenameHelper.OpenWrite(fullZipToPathDirectory))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error in extract fro path '" + path + "' to folder: '" + folder + "' . Error: ", e);
            }
            finally
            {
                if (file != null)
                {
                    file.IsStreamOwner = true; // Makes close also shut the underlying stream
                    file.Close(); // Ensure we release resources
                }
            }
        }
        public static ZipPackageContents ReadZip(byte[] zippedFile)
        {
            ZipPackageContents toReturn = new ZipPackageContents();
            using (MemoryStream ms = new MemoryStream(zippedFile))
            using (ZipFile zf = new ZipFile(ms))
            {
                foreach (ZipEntry ze in zf)
                {
                    // Only file entries are returned; folders appear as the Folder value of their
                    // files.
                    if (ze.IsDirectory)
                    {
                        continue;
                    }

                    ZipPackageEntry newEntry = new ZipPackageEntry();

                    // The entry is added before its fields are filled, so one whose file name is
                    // null stays in the list with no data.
                    toReturn.Files.Add(newEntry);

                    newEntry.Folder = Path.GetDirectoryName(ze.Name);
                    newEntry.Filename = Path.GetFileName(ze.Name);

                    if (newEntry.Filename == null)
                    {
                        continue;
                    }

                    if (newEntry.Filename.StartsWith("/"))
                    {
                        newEntry.Filename = newEntry.Filename.Substring(1);
                    }
                    Stream zipStream = zf.GetInputStream(ze);
                    using (zipStream)
                    {
                        // The buffer is sized from the entry header, and ReadRequestedBytes reads
                        // exactly that many bytes.
                        byte[] data = new byte[ze.Size];
                        StreamUtils.ReadRequestedBytes(zipStream, data, 0, data.Length);
                        newEntry.Data = data;
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Builds an update request with no content only to carry the archive path and entry name
        /// to the retry loop.
        /// </summary>
        internal static string ReadTextEntry(string filename, string zipContentName, string fileName)
        {
            ZipUpdateRequest request = new ZipUpdateRequest()
            {
                ArchivePath = filename,
                EntryFolder = zipContentName,
                EntryName = fileName
            };
            return ReadTextEntryWithRetry(request);
        }

        private static string ReadTextEntryOnce(ZipUpdateRequest request)
        {
            // FileShare.None makes a concurrent reader or updater of the same archive fail with a
            // sharing violation, which the callers retry.
            FileStream fileStream = File.Open(request.ArchivePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            using (fileStream)
            {
                ZipFile zipFile = new ZipFile(fileStream);
                using (zipFile)
                {
                    // ZipFile.Add (ExecuteQueueItem) stores the entry name with '/', as zip names are.
                    ZipEntry entry = zipFile.GetEntry(request.EntryFolder + "/" + request.EntryName);
                    if (entry == null)
                    {
                        // A missing entry reads as an empty string, not as an error.
                        return String.Empty;
                    }

                    Stream stream = zipFile.GetInputStream(entry);
                    byte[] content = new byte[entry.Size];
                    StreamUtils.ReadRequestedBytes(stream, content, 0, content.Length);
                    return System.Text.Encoding.UTF8.GetString(content);
                }
            }
        }

        private static string ReadTextEntryWithRetry(ZipUpdateRequest request)
        {
            // The loop ends only when a read succeeds or fails with an IOException other than a
            // sharing violation (low word 32 of HResult), which reaches the caller.
            while (true)
            {
                try
                {
                    return ReadTextEntryOnce(request);
                }
                catch (IOException e) when ((e.HResult & 0xFFFF) == 32) // ERROR_SHARING_VIOLATION
                {
                    Thread.Sleep(50); // if open on another thread, try again
                }
            }
        }

        internal static void QueueEntryUpdate(string filename, string zipContentName, string fileName, string data)
        {
            m_Requests.Enqueue(new ZipUpdateRequest()
            {
                ArchivePath = filename,
                EntryFolder = zipContentName,
                EntryName = fileName,
                Content = data
            });
            ExecuteQueue();
        }

        private static void ExecuteQueue()
        {
            // Runs until the queue is empty, so a request put back after a sharing violation is
            // tried again in this same call.
            while (m_Requests.Any())
            {
                ZipUpdateRequest request;
                if (m_Requests.TryDequeue(out request))
                {
                    try
                    {
                        // An IOException other than a sharing violation leaves the loop and
                        // reaches the caller of QueueEntryUpdate, and that request is not put
                        // back.
                        ExecuteQueueItem(request);
                    }
                    catch (IOException e) when ((e.HResult & 0xFFFF) == 32) // ERROR_SHARING_VIOLATION
                    {
                        m_Requests.Enqueue(request); // the archive is open elsewhere: the update waits its turn again
                        Thread.Sleep(50);
                    }
                }
            }
        }

        private static void ExecuteQueueItem(ZipUpdateRequest request)
        {
            // create a zip structure for the new file
            FileStream fileStream = File.Open(request.ArchivePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            // written once the archive is open, so an attempt that finds it open elsewhere leaves no temp file
            string fileInTempFolder = Path.GetTempFileName();
            // The text goes to a temporary file because ZipFile.Add takes a file path.
            File.WriteAllText(fileInTempFolder, request.Content);
            using (fileStream)
            {
                ZipFile zipFile = new ZipFile(fileStream);
                using (zipFile)
                {
                    zipFile.BeginUpdate();
                    zipFile.Add(fileInTempFolder, request.EntryFolder + @"\" + request.EntryName);
                    // CommitUpdate writes the changed archive back through the exclusively opened
                    // stream, replacing any entry already stored under that name.
                    zipFile.CommitUpdate();
                    zipFile.Close();
                }
            }
            try
            {
                // Errors while removing the temporary file are ignored so an update that has been
                // committed is not reported as failed.
                DirectoryHelper.DeleteFileRecursively(fileInTempFolder);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null when the archive has no entry with that exact name.
        /// </summary>
        public static byte[] ReadFilefromZip(string zipPath, string fileName)
        {
            byte[] data = null;
            ZipFile zipFile = new ZipFile(zipPath);
            using (zipFile)
            {
                var ze = zipFile.GetEntry(fileName);
                if (ze != null)
                {
                    Stream zipStream = zipFile.GetInputStream(ze);
                    data = new byte[ze.Size];
                    StreamUtils.ReadRequestedBytes(zipStream, data, 0, data.Length);
                }
            }

            return data;
        }

        internal static byte[] ReadEntryFromBytes(byte[] zipContent, string fileName)
        {
            // The bytes go to a temporary file so the path-based ReadFilefromZip can be reused;
            // the file is removed in finally whatever the outcome.
            string fileInTempFolder = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(fileInTempFolder, zipContent);
                return ReadFilefromZip(fileInTempFolder, fileName);
            }
            finally
            {
                try
                {
                    File.Delete(fileInTempFolder);
                }
                catch
                {
                    // swallow exceptions
                }
            }
        }

        /// <summary>
        /// Names not found in the archive are skipped silently. Unlike ExtractZipToFolderHelper, no
        /// subfolder is created for an entry, so each name is joined to the folder as it stands.
        /// </summary>
        internal static void ExtractEntries(string zipPath, string folder, List<string> fileNames)
        {
            if (!LongFilenameHelper.DirectoryExists(folder))
            {
                LongFilenameHelper.CreateDirectoryRecursively(folder);
            }

            ZipFile zipFile = new ZipFile(zipPath);
            using (zipFile)
            {
                byte[] buffer;
                foreach (string fileName in fileNames)
                {
                    var ze = zipFile.GetEntry(fileName);
                    if (ze != null)
                    {
                        // Checked only after the entry is found, so a name outside the folder
                        // throws only if the archive holds it.
                        EnsureEntryStaysInFolder(fileName);
                        buffer = new byte[4096]; // 4K is optimum
                        Stream zipStream = zipFile.GetInputStream(ze);
                        // Opened by path: under Mono a FileStream built on a given handle leaves the file open.
                        using (FileStream streamWriter = LongFilenameHelper.OpenWrite(Path.Combine(folder, fileName)))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects rooted names and any path segment made only of dots and spaces that contains
        /// "..". For example "a\..\b" and "a/.../b" throw, while "a..b\c" passes because its
        /// segment holds other characters.
        /// </summary>
        private static void EnsureEntryStaysInFolder(string entryName)
        {
            string normalized = entryName.Replace('/', '\\');
            if (Path.IsPathRooted(normalized)
                || normalized.Split('\\').Any(s => s.Contains("..") && s.Trim(' ', '.').Length == 0))
            {
                throw new InvalidDataException("Entry '" + entryName + "' lies outside the target folder.");
            }
        }

        /// <summary>
        /// Describes one entry read or update; Content is set only for updates.
        /// </summary>
        internal sealed class ZipUpdateRequest
        {
            internal string ArchivePath;
            internal string EntryFolder;
            internal string EntryName;
            internal string Content;
        }
    }
}
