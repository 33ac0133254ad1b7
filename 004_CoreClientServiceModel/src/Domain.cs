/*
 * Serializable tree node: each Domain holds an id, content, a stored depth and a list of nested
 * child Domains.
 */
using System;
using System.Collections.Generic;

namespace Core.ClientService.Model
{
    [Serializable]
    public class Domain
    {
        public Guid Id { get; set; }
        public string Content { get; set; }
        public int Depth { get; set; }
        public List<Domain> Domains { get; set; }
    }
}
