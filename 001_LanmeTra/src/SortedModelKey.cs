/*
 * Orders integer keys first by Order and then by Key, while equality and hashing look only at Key.
 * The comparison operators go through CompareTo, and == and != go through Equals.
 */
using System;
using System.Linq;

namespace LanmeTra
{
    /// <summary>
    /// Stores an order and key pair
    /// </summary>
    public class SortedModelKey : IComparable<SortedModelKey>
    {
        public int Key { get; set; }
        public int Order { get; set; }
        public SortedModelKey()
        { }

        /// <summary>
        /// Constructs the SortedModelKey without an order
        /// </summary>
        public SortedModelKey(int key)
        {
            // Order keeps its default of 0, so this instance sorts by Key among the other order-0
            // instances.
            this.Key = key;
        }

        /// <summary>
        /// Constructs the SortedModelKey with and Order
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="order">Smaller number means sorted closer to the front</param>
        public SortedModelKey(int key, int order)
        {
            this.Key = key;
            this.Order = order;
        }

        public int CompareTo(SortedModelKey other)
        {
            // A null other counts as smaller, so non-null instances sort after null.
            if (ReferenceEquals(other, null)) return 1;

            // For example, (key 5, order 1) against (key 2, order 3) gives -1 from Order alone.
            // Key only breaks ties when both Orders match.
            int comp = this.Order.CompareTo(other.Order);
            if (comp == 0)
            {
                return this.Key.CompareTo(other.Key);
            }
            else
                return comp;
        }

        /// <summary>
        /// Returning Key keeps equal instances hashing alike, because Equals also compares only
        /// Key.
        /// </summary>
        public override int GetHashCode()
        {
            return Key;
        }

        /// <summary>
        /// Two instances with key 7 and orders 1 and 2 are equal here, yet CompareTo returns -1 for
        /// them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            SortedModelKey rhs = obj as SortedModelKey;
            if (ReferenceEquals(rhs, null))
                return false;
            return Key == rhs.Key;
        }

        public static bool operator >(SortedModelKey operand1, SortedModelKey operand2)
        {
            // operand1 must not be null, because CompareTo is called on it. The strict operators
            // rely on int.CompareTo returning exactly 1 or -1.
            return (operand1.CompareTo(operand2) == 1);
        }

        public static bool operator <(SortedModelKey operand1, SortedModelKey operand2)
        {
            return (operand1.CompareTo(operand2) == -1);
        }

        public static bool operator >=(SortedModelKey operand1, SortedModelKey operand2)
        {
            return (operand1.CompareTo(operand2) >= 0);
        }

        public static bool operator <=(SortedModelKey operand1, SortedModelKey operand2)
        {
            return (operand1.CompareTo(operand2) <= 0);
        }

        public static bool operator ==(SortedModelKey operand1, SortedModelKey operand2)
        {
            // Checking for null first lets two null references compare equal without calling
            // Equals on null.
            if (ReferenceEquals(operand1, null))
                return ReferenceEquals(operand2, null);
            return (operand1.Equals(operand2));
        }

        public static bool operator !=(SortedModelKey operand1, SortedModelKey operand2)
        {
            return !(operand1 == operand2);
        }

    }
}
