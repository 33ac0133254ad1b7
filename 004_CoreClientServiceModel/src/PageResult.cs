/*
 * Generic wrapper that pairs a list of T items with a separately set total count.
 */
using System;
using System.Collections.Generic;

namespace Core.ClientService.Model
{
    /// <summary>
    /// 用于客户端列表页面的返回结果
    /// </summary>
    [Serializable]
    public class PageResult<T>
    {
        public IList<T> Result { get; set; }

        public int TotalCount { get; set; }
    }
}
