/*
 * Serializable remaining PDF pages and words, plus a nullable due date.
 */
using System;

namespace Core.ClientService.Model
{
    [Serializable]
    public class UserWord
    {
        public Int32 RemainPdfPages { get; set; }
        public Int32 RemainWords { get; set; }
        public DateTimeOffset? DateDue { get; set; }
    }
}
