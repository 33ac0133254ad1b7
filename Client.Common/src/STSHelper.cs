/*
 * Keeps each table as one JSON file of key/value rows under DataFolder. SetRow rereads the whole
 * file, drops any rows with an equal key, puts the new row first and rewrites the file. The
 * finders read the file, convert each row to the caller's types and filter them. One lock orders
 * these calls within a process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Client.Common.File
{
    /// <summary>
    /// 本地表存储：每个表是一个文件，保存键值行，最新写入的行在最前
    /// </summary>
    public static class STSHelper
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// 数据文件夹
        /// </summary>
        public static string DataFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TranslateClient");

        private class Row
        {
            public JsonElement Key { get; set; }
            public JsonElement Value { get; set; }
        }

        /// <summary>
        /// 写入一行，替换同键的行；返回是否写入
        /// </summary>
        public static bool SetRow<TKey, TValue>(string table, TKey key, TValue value)
        {
            // Keys are compared as JSON, so two keys match when they serialize alike, whatever
            // their .NET equality.
            var keyElement = JsonSerializer.SerializeToElement(key);
            lock (_lock)
            {
                try
                {
                    var rows = Read(table);
                    rows.RemoveAll(r => JsonElement.DeepEquals(r.Key, keyElement));
                    // Removing and then inserting at 0 keeps one row per key, newest first:
                    // writing keys a, b, a leaves [a, b].
                    rows.Insert(0, new Row { Key = keyElement, Value = JsonSerializer.SerializeToElement(value) });
                    Directory.CreateDirectory(DataFolder);
                    System.IO.File.WriteAllText(TablePath(table), JsonSerializer.Serialize(rows));
                    return true;
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    // Only file-system errors land here; for example, a DataFolder that is an
                    // existing file makes CreateDirectory throw IOException. Invalid JSON in a
                    // table still throws.
                    return false;
                }
            }
        }

        /// <summary>
        /// 把数组作为一行的值写入
        /// </summary>
        public static bool SetRows<TKey, TValue>(string table, TKey key, TValue[] values)
        {
            return SetRow(table, key, values);
        }

        /// <summary>
        /// 第一条匹配的值，没有则为默认值
        /// </summary>
        public static TValue FindRecord<TKey, TValue>(string table, Func<TKey, TValue, bool> match)
        {
            // Rows are stored newest first, so this returns the newest match. No match gives
            // default, which is null for reference types.
            return FindAllRecords(table, match).FirstOrDefault();
        }

        /// <summary>
        /// 全部匹配的值，最新的在前
        /// </summary>
        public static IEnumerable<TValue> FindAllRecords<TKey, TValue>(string table, Func<TKey, TValue, bool> match)
        {
            List<Row> rows;
            lock (_lock)
            {
                rows = Read(table);
            }
            // Deserializing runs outside the lock, on the local list. A row that does not fit TKey
            // or TValue throws, and ToList runs match now rather than at enumeration.
            return rows.Select(r => (Key: r.Key.Deserialize<TKey>(), Value: r.Value.Deserialize<TValue>()))
                .Where(r => match(r.Key, r.Value))
                .Select(r => r.Value)
                .ToList();
        }

        private static string TablePath(string table)
        {
            return Path.Combine(DataFolder, table + ".json");
        }

        private static List<Row> Read(string table)
        {
            var path = TablePath(table);
            // A table with no file reads as empty, and files appear only on the first write.
            return System.IO.File.Exists(path)
                ? JsonSerializer.Deserialize<List<Row>>(System.IO.File.ReadAllText(path))
                : new List<Row>();
        }
    }
}
