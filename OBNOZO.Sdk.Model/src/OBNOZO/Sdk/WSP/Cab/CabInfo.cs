/*
 * Reads a cabinet file (the container format of a .wsp solution package) and unpacks its files.
 * Folders stored uncompressed or MSZIP-compressed are read. An MSZIP block is a deflate stream of
 * its own whose back references may reach into the previous block's output, so each block is
 * inflated with the previous block as its preset dictionary. Files end up under the folder paths
 * the cabinet names them with. Quantum, LZX and cabinets spanning several files are not read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace OBNOZO.Sdk.WSP.Cab
{
	/// <summary>
	/// A cabinet file on disk.
	/// </summary>
	public class CabInfo
	{
		private const int ReservePresent = 0x0004;
		private const int PreviousCabinet = 0x0001;
		private const int NextCabinet = 0x0002;
		private const int NameIsUtf8 = 0x80;

		private readonly string path;

		/// <summary>
		/// Initializes a new instance of the <see cref="CabInfo"/> class.
		/// </summary>
		/// <param name="path">The path of the cabinet file.</param>
		public CabInfo(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Extracts every file of the cabinet into the destination folder, creating the folders
		/// the file names hold.
		/// </summary>
		/// <param name="destDirectory">The destination folder.</param>
		public void Unpack(string destDirectory)
		{
			using (var reader = new BinaryReader(File.OpenRead(this.path)))
			{
				if (new string(reader.ReadChars(4)) != "MSCF")
				{
					throw new InvalidDataException("Not a cabinet file: " + this.path);
				}
				reader.ReadBytes(12);
				uint filesOffset = reader.ReadUInt32();
				reader.ReadBytes(6);
				int folderCount = reader.ReadUInt16();
				int fileCount = reader.ReadUInt16();
				int flags = reader.ReadUInt16();
				reader.ReadBytes(4);
				int folderReserve = 0, dataReserve = 0;
				if ((flags & ReservePresent) != 0)
				{
					int headerReserve = reader.ReadUInt16();
					folderReserve = reader.ReadByte();
					dataReserve = reader.ReadByte();
					reader.ReadBytes(headerReserve);
				}
				if ((flags & (PreviousCabinet | NextCabinet)) != 0)
				{
					throw new NotSupportedException("Cabinets spanning several files are not supported: " + this.path);
				}

				var folders = new List<CabFolder>();
				for (int i = 0; i < folderCount; i++)
				{
					folders.Add(new CabFolder { DataOffset = reader.ReadUInt32(), BlockCount = reader.ReadUInt16(), Compression = reader.ReadUInt16() & 0x000F });
					reader.ReadBytes(folderReserve);
				}

				reader.BaseStream.Position = filesOffset;
				var files = new List<CabFileEntry>();
				for (int i = 0; i < fileCount; i++)
				{
					var file = new CabFileEntry { Length = reader.ReadUInt32(), FolderOffset = reader.ReadUInt32(), Folder = reader.ReadUInt16() };
					reader.ReadBytes(4);
					int attributes = reader.ReadUInt16();
					file.Name = ReadName(reader, (attributes & NameIsUtf8) != 0);
					files.Add(file);
				}

				Directory.CreateDirectory(destDirectory);
				for (int i = 0; i < folders.Count; i++)
				{
					var folderFiles = files.Where(f => f.Folder == i).OrderBy(f => f.FolderOffset).ToList();
					ExtractFolder(reader, folders[i], dataReserve, folderFiles, destDirectory);
				}
				if (files.Any(f => f.Folder >= folders.Count))
				{
					throw new NotSupportedException("Files continued from or into another cabinet are not supported: " + this.path);
				}
			}
		}

		/// <summary>
		/// Reads the data blocks of one folder in order and writes their bytes into the files that
		/// lie in that folder.
		/// </summary>
		private static void ExtractFolder(BinaryReader reader, CabFolder folder, int dataReserve, List<CabFileEntry> files, string destDirectory)
		{
			if (folder.Compression != 0 && folder.Compression != 1)
			{
				throw new NotSupportedException("Cabinet compression type " + folder.Compression + " is not supported.");
			}
			reader.BaseStream.Position = folder.DataOffset;
			byte[] previous = null;
			long position = 0;
			int fileIndex = 0;
			FileStream output = null;
			try
			{
				for (int block = 0; block <= folder.BlockCount; block++)
				{
					// Files that start at the current position are opened here; empty files are
					// created and closed at once.
					while (output == null && fileIndex < files.Count && files[fileIndex].FolderOffset <= position)
					{
						output = CreateFile(destDirectory, files[fileIndex].Name);
						if (files[fileIndex].Length == 0)
						{
							output.Dispose();
							output = null;
							fileIndex++;
						}
					}
					if (block == folder.BlockCount)
					{
						break;
					}

					reader.ReadUInt32();
					int compressedLength = reader.ReadUInt16();
					int length = reader.ReadUInt16();
					reader.ReadBytes(dataReserve);
					byte[] compressed = reader.ReadBytes(compressedLength);
					byte[] data = folder.Compression == 0 ? compressed : InflateBlock(compressed, length, previous);
					previous = data;

					int offset = 0;
					while (offset < length && fileIndex < files.Count)
					{
						var file = files[fileIndex];
						if (output == null)
						{
							output = CreateFile(destDirectory, file.Name);
						}
						long fileEnd = file.FolderOffset + file.Length;
						int count = (int)Math.Min(length - offset, fileEnd - (position + offset));
						output.Write(data, offset, count);
						offset += count;
						if (position + offset >= fileEnd)
						{
							output.Dispose();
							output = null;
							fileIndex++;
						}
					}
					position += length;
				}
			}
			finally
			{
				if (output != null)
				{
					output.Dispose();
				}
			}
			if (fileIndex < files.Count)
			{
				throw new InvalidDataException("The cabinet ends inside the file " + files[fileIndex].Name + ".");
			}
		}

		/// <summary>
		/// Inflates one MSZIP block: the signature "CK" followed by a raw deflate stream. A zlib
		/// header announcing a preset dictionary is put in front so that the inflater takes the
		/// previous block's output as the window the block's back references reach into.
		/// </summary>
		private static byte[] InflateBlock(byte[] compressed, int length, byte[] previous)
		{
			if (compressed.Length < 2 || compressed[0] != (byte)'C' || compressed[1] != (byte)'K')
			{
				throw new InvalidDataException("Bad MSZIP block signature.");
			}
			var inflater = new Inflater(false);
			byte[] input = new byte[compressed.Length - 2 + (previous == null ? 2 : 6)];
			input[0] = 0x78;
			if (previous == null)
			{
				input[1] = 0x9C;
			}
			else
			{
				// 0x78 0xBB: deflate with 32 KB window and the preset-dictionary flag (a multiple of 31).
				input[1] = 0xBB;
				var adler = new Adler32();
				adler.Update(new ArraySegment<byte>(previous));
				uint id = (uint)adler.Value;
				input[2] = (byte)(id >> 24);
				input[3] = (byte)(id >> 16);
				input[4] = (byte)(id >> 8);
				input[5] = (byte)id;
			}
			Array.Copy(compressed, 2, input, input.Length - (compressed.Length - 2), compressed.Length - 2);
			inflater.SetInput(input);

			byte[] data = new byte[length];
			int done = 0;
			while (done < length)
			{
				int count = inflater.Inflate(data, done, length - done);
				if (count == 0)
				{
					if (inflater.IsNeedingDictionary)
					{
						inflater.SetDictionary(previous);
						continue;
					}
					throw new InvalidDataException("The MSZIP block ends before its " + length + " bytes.");
				}
				done += count;
			}
			return data;
		}

		private static FileStream CreateFile(string destDirectory, string name)
		{
			string file = Path.Combine(destDirectory, name.Replace('\\', Path.DirectorySeparatorChar));
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			return File.Create(file);
		}

		private static string ReadName(BinaryReader reader, bool utf8)
		{
			var bytes = new List<byte>();
			for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
			{
				bytes.Add(b);
			}
			return (utf8 ? Encoding.UTF8 : Encoding.Default).GetString(bytes.ToArray());
		}

		private class CabFolder
		{
			public uint DataOffset;
			public int BlockCount;
			public int Compression;
		}

		private class CabFileEntry
		{
			public string Name;
			public uint Length;
			public uint FolderOffset;
			public int Folder;
		}
	}
}
