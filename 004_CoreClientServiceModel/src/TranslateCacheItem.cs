/*
 * Serializable cache entry that holds the source text, TgtConent, an integer Match value and the
 * engine type.
 */
using System;
using Core.Model;

namespace Core.ClientService.Model
{
    [Serializable]
    public class TranslateCacheItem
    {
        public string SrcContent { get; set; }
        public string TgtConent { get; set; }
        public int Match { get; set; }
        public TranslateEngineType EngineType { get; set; }
    }
}
