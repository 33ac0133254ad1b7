/*
 * Holds translation options on one process-wide instance, Current, which every reader and writer
 * shares without locking. AllFlags is built once, when that instance is created: one FlagInfo per
 * LanguageType member, in the enum's value order, with only LangCode filled in.
 */
using Client.EntityModels.Menu;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Client.Service.StaticService {
    /// <summary>
    /// 翻译选项缓存
    /// </summary>
    public class CacheService {
        public static CacheService Current { get; } = new CacheService();

        /// <summary>
        /// 所选的文档类型
        /// </summary>
        public FileType TranslateSelectFileType { get; set; }

        public bool IsPreView { get; set; }

        public bool IsDebug { get; set; }

        /// <summary>
        /// 拆分时每部分的页数，null 为不拆分
        /// </summary>
        public int? SplitPages { get; set; }

        /// <summary>
        /// 每个语种一个旗帜，LangCode 为 LanguageType 的成员名
        /// </summary>
        public List<FlagInfo> AllFlags { get; } = Enum.GetValues<LanguageType>()
            .Select(t => new FlagInfo { LangCode = t.ToString() }).ToList();
    }
}
