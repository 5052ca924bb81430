// Stand-in for the PST writer of the Aspose.Email library (see README). No served package writes
// Outlook's PST format and a writer would outgrow all its callers, so the file it leaves is a plain
// text listing: the display name, then a line for each folder (its path from the root) and for each
// message (its folder's path, a tab, and its subject).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public sealed class PersonalStorage : IDisposable
    {
        private readonly string path;

        private readonly List<string> lines = new List<string>();

        private PersonalStorage(string path)
        {
            this.path = path;
            RootFolder = new FolderInfo("/", lines);
        }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            File.WriteAllText(path, string.Empty);
            return new PersonalStorage(path);
        }

        /// <summary>The store's root folder, whose display name is the store's.</summary>
        public FolderInfo Store => RootFolder;

        public FolderInfo RootFolder { get; }

        public void Dispose()
        {
            File.WriteAllLines(path, new[] { RootFolder.DisplayName }.Concat(lines));
        }
    }

    public sealed class FolderInfo
    {
        private readonly string path;

        private readonly List<string> lines;

        internal FolderInfo(string path, List<string> lines)
        {
            this.path = path;
            this.lines = lines;
        }

        internal string DisplayName { get; private set; } = string.Empty;

        public void ChangeDisplayName(string displayName)
        {
            DisplayName = displayName;
        }

        public FolderInfo AddSubFolder(string name)
        {
            FolderInfo folder = new FolderInfo(path.TrimEnd('/') + "/" + name, lines);
            lines.Add(folder.path);
            return folder;
        }

        public void AddMessage(MapiMessage message)
        {
            lines.Add(path + "\t" + message.Subject);
        }
    }
}
