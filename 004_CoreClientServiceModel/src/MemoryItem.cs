/*
 * Two serializable shapes of a memory entry: MemoryItem carries an id, a creation time and a
 * language pair as well as the texts, while MemoryItemForAdd holds only the texts.
 */
using System;
using Core.Model;

namespace Core.ClientService.Model
{
    [Serializable]
    public class MemoryItem
    {
        public Guid Id { get; set; }
        public DateTimeOffset CreateTime { get; set; }
        public Core.Model.LanguageType SrcLanguageType { get; set; }
        public Core.Model.LanguageType TgtLanguageType { get; set; }
        public string SrcContent { get; set; }
        public string TgtContent { get; set; }
    }

    /// <summary>
    /// Carries only the two text fields, with no id, time or languages.
    /// </summary>
    [Serializable]
    public class MemoryItemForAdd
    {
        public string SrcContent { get; set; }
        public string TgtContent { get; set; }
    }
}
