/*
 * Saves a reference to an analysed folder as a small JSON file with the caffolder extension, and
 * reads it back. WriteFolderInfoToTempFolder serialises an InputFolderInfo holding the title and
 * path into the given folder and returns the file's full path. ReadFromFolderInfo deserialises
 * such a file and turns its path into an InputFolder.
 */
using System;
using System.Web.Script.Serialization;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk
{
    public class InputFolder : IInputData
    {
        /// <summary>
        /// Stored without a leading dot; the dot is added when the file name is built.
        /// </summary>
        public static string Extension = "caffolder";

        public string FullSourcePath { get; set; }
        public string FullSourceFolder { get; set; }
        public string RootSearchFolder { get; set; }

        public ObjectType InferredType
        {
            get { return ObjectType.Unknown; }
        }

        /// <summary>
        /// Writes a special file with a reference to the input directory, for it to be easily referenced from explorer or dropped onto the GUI.
        /// </summary>
        public static string WriteFolderInfoToTempFolder(string title, string directoryPath, string tempFolder)
        {
            var folderInfo = new InputFolderInfo()
            {
                Title = title,
                Path = directoryPath,
            };

            var serializer = new JavaScriptSerializer();
            var json = serializer.Serialize(folderInfo);

            // The name is "Folder", then the first five characters of a new GUID, then the
            // extension, for example Folder1a2b3.caffolder. Five hex digits give 1,048,576
            // possible names.
            var tempFilename = "Folder" + Guid.NewGuid().ToString().Substring(0,5) + "."+ Extension; // we need a "unique" name to be able to handle several such folder specs in same temp folder
            var fullTempFilename = System.IO.Path.Combine(tempFolder, tempFilename);

            LongFilenameHelper.WriteAllText(fullTempFilename, json);

            return fullTempFilename;
        }


        public static InputFolder ReadFromFolderInfo(string filename)
        {
            var text = LongFilenameHelper.ReadAllText(filename);

            var serializer = new JavaScriptSerializer();
            var folderInfo = serializer.Deserialize(text, typeof(InputFolderInfo)) as InputFolderInfo;

            // All three paths get the same stored folder path, and the Title read from the file is
            // not kept on the InputFolder.
            var inputFolder = new InputFolder()
            {
                FullSourcePath = folderInfo.Path,
                FullSourceFolder = folderInfo.Path,
                RootSearchFolder = folderInfo.Path
            };
            

            return inputFolder;
        }

    }

    public class InputFolderInfo
    {
        public string Title { get; set; }
        public string Path { get; set; }
    }
}
