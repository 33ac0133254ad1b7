/*
 * Describes a file that belongs to an organisation and a user. It holds the file's size, type and
 * name, and its source, converted and target paths along with the view URLs. It also carries the
 * language pair and the FileItems that make up its content.
 */
using System;
using System.Collections.Generic;
using Core.Model;

namespace Core.ClientService.Model
{
    /// <summary>
    /// Unlike most of the other models here, this class has no Serializable attribute.
    /// </summary>
    public class FileLib
    {
        public Guid OrgId { get; set; }

        public Guid UserId { get; set; }

        public FileType FileType { get; set; }

        /// <summary>
        /// 文件的大小
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// 源文件的全路径
        /// </summary>
        public string SrcFullPath { get; set; }

        /// <summary>
        /// 源文件查看URL
        /// </summary>
        public string SrcViewFullPath { get; set; }

        /// <summary>
        /// 中间格式文档的全路径，用于界面显示的
        /// </summary>
        public string ConvertedFullPath { get; set; }

        /// <summary>
        /// 目标文件的全路径
        /// </summary>
        public string TgtFullPath { get; set; }

        /// <summary>
        /// 目标文件查看URL
        /// </summary>
        public string TgtViewFullPath { get; set; }

        public string FileName { get; set; }

        public Core.Model.LanguageType SrcLanguageType { get; set; }

        public Core.Model.LanguageType TgtLanguageType { get; set; }

        /// <summary>
        /// The segments of the file; FileItem's own comment says output is generated by Seq, so
        /// list order does not decide file order.
        /// </summary>
        public List<FileItem> FileItems { get; set; }
    }
}
