/*
 * Named record that pairs a machine code with a MAC address, plus an id and a free-text comment.
 */
using System;

namespace Core.ClientService.Model
{
    public class MachineCodeInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string MachineCode { get; set; }
        public string MACAddress { get; set; }
        public string Comment { get; set; }
    }
}
