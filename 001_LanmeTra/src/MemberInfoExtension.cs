/*
 * Lets reflection code read, write and get the type of a member without caring whether it is a
 * field or a property. Values can be read and written only for fields and properties, while
 * GetMemberType also accepts events.
 */
using System;
using System.Reflection;

namespace LanmeTra
{
    static class MemberInfoExtension
    {
        /// <summary>
        /// The parameter named property is the object that owns the member, not a property. Members
        /// other than fields and properties throw.
        /// </summary>
        public static void SetValue(this MemberInfo member, object property, Object value)
        {

            if (member.MemberType == MemberTypes.Property)
                ((PropertyInfo)member).SetValue(property, value, null);
            else if (member.MemberType == MemberTypes.Field)
                ((FieldInfo)member).SetValue(property, value);
            else
                throw new Exception("Property must be of type FieldInfo or PropertyInfo");
        }

        public static Object GetMemberValue(this MemberInfo member, object property)
        {
            if (member.MemberType == MemberTypes.Property)
                return ((PropertyInfo)member).GetValue(property, null);
            else if (member.MemberType == MemberTypes.Field)
                return ((FieldInfo)member).GetValue(property);
            else
                throw new Exception("Property must be of type FieldInfo or PropertyInfo");
        }

        /// <summary>
        /// For an event this gives the handler delegate type; any other member kind throws
        /// ArgumentException.
        /// </summary>
        public static Type GetMemberType(this MemberInfo member)
        {
            switch (member.MemberType)
            {
                case MemberTypes.Field:
                    return ((FieldInfo)member).FieldType;
                case MemberTypes.Property:
                    return ((PropertyInfo)member).PropertyType;
                case MemberTypes.Event:
                    return ((EventInfo)member).EventHandlerType;
                default:
                    throw new ArgumentException("MemberInfo must be if type FieldInfo, PropertyInfo or EventInfo", "member");
            }
        }

    }
}
