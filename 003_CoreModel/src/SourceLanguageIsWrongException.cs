/*
 * Signals that a document's detected language differs from the chosen source language, and carries
 * the detected value.
 */
using System;
using System.Runtime.Serialization;

namespace Core.Model
{
    /// <summary>
    /// 文档的语言与所选源语言不符
    /// </summary>
    [Serializable]
    public class SourceLanguageIsWrongException : Exception
    {
        /// <summary>
        /// 检测到的语言
        /// </summary>
        public LanguageType DetectedLanguageType { get; set; }

        public SourceLanguageIsWrongException() { }

        /// <summary>
        /// Constructor used when the exception is rebuilt from serialized data.
        /// </summary>
        protected SourceLanguageIsWrongException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
