/*
 * Serializable record for one source and target text pair of a file, with word counts, consumed
 * words and the translation engine used.
 */
using System;
using Core.Model;

namespace Core.ClientService.Model
{
    [Serializable]
    public class FileItem
    {
        public Guid Id { get; set; }
        public string SrcContent { get; set; }
        public string TgtContent { get; set; }
        /// <summary>
        /// The source and target word counts are stored values; nothing here keeps them in step
        /// with the content strings.
        /// </summary>
        public int SrcWordsCount { get; set; }
        public int TgtWordsCount { get; set; }
        /// <summary>
        /// 消耗的字数
        /// </summary>
        public int ConsumeWordsCount { get; set; }
        public TranslateEngineType EngineType { get; set; }
        /// <summary>
        /// 排序，生成文件的时候按照这个字段来生成文件
        /// </summary>
        public int Seq { get; set; }
    }
}
