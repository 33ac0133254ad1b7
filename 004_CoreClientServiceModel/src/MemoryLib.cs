/*
 * Serializable named memory library with an id and a list of language directions, each with its
 * own entry count.
 */
using System;
using System.Collections.Generic;

namespace Core.ClientService.Model
{
    [Serializable]
    public class MemoryLib
    {
        public Guid Id { get; set; }

        /// <summary>
        /// 记忆库名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 语言方向列表
        /// </summary>
        public IList<TranslateDirection> Directions { get; set; }
    }
}
