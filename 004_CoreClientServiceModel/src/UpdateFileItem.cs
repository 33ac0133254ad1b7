/*
 * Update payload that carries a file item's Id and its new target text.
 */
using System;

namespace Core.ClientService.Model
{

    [Serializable]
    public class UpdateFileItem
    {
        public Guid Id { get; set; }

        public string TgtContent { get; set; }
    }
}
