/*
 * Marks a method with a command value; AllowMultiple lets one method carry several commands.
 */
using System;

namespace LanmeTra
{
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class PacketActionAttribute : Attribute
    {
        public object Command { get; protected set; }

        public PacketActionAttribute(object command)
        {
            Command = command;
        }
        
    }
}
