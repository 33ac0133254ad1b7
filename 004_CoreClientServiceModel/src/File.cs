/*
 * Serializable record describing a file: its id, name, file type, creation time, source and target
 * languages, and a memory count.
 */
using System;
using Core.Model;

namespace Core.ClientService.Model
{
    [Serializable]
    public class File
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public FileType FileType { get; set; }
        public DateTimeOffset CreateTime { get; set; }
        public Core.Model.LanguageType SrcLanguageType { get; set; }
        public Core.Model.LanguageType TgtLanguageType { get; set; }
        public int MemoryCount { get; set; }
    }
}
