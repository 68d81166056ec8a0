// Replacement for the ComponentOne zip library (C1.Zip): the members CompareTool's cache calls,
// handing on to System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace C1.Zip
{
    /// <summary>A zip file on disk or in a stream; entries are written when it is disposed.</summary>
    public class C1ZipFile : IDisposable
    {
        private readonly ZipArchive archive;

        /// <summary>create: a new, empty zip file replaces any file of that name; else the file is opened for changes.</summary>
        public C1ZipFile(string fileName, bool create)
        {
            archive = new ZipArchive(new FileStream(fileName, create ? FileMode.Create : FileMode.Open),
                create ? ZipArchiveMode.Create : ZipArchiveMode.Update);
            Entries = new C1ZipEntryCollection(archive);
        }

        /// <summary>Reads the zip held in the stream.</summary>
        public C1ZipFile(Stream stream)
        {
            archive = new ZipArchive(stream, ZipArchiveMode.Read, true);
            Entries = new C1ZipEntryCollection(archive);
        }

        public C1ZipEntryCollection Entries { get; }

        public void Dispose() => archive.Dispose();
    }

    public class C1ZipEntryCollection
    {
        private readonly ZipArchive archive;

        internal C1ZipEntryCollection(ZipArchive archive) => this.archive = archive;

        public int Count => archive.Entries.Count;

        public C1ZipEntry this[int index] => new(archive.Entries[index]);

        /// <summary>Compresses the stream's content from its current position into an entry of that name.</summary>
        public void Add(Stream stream, string entryName)
        {
            using var target = archive.CreateEntry(entryName).Open();
            stream.CopyTo(target);
        }
    }

    public class C1ZipEntry
    {
        private readonly ZipArchiveEntry entry;

        internal C1ZipEntry(ZipArchiveEntry entry) => this.entry = entry;

        /// <summary>A stream of the entry's uncompressed content.</summary>
        public Stream OpenReader() => entry.Open();
    }
}
