/*
 * Identifies a model by an integer Key and sorts identifiers by Order first, then Key, while
 * equality and hashing use only Key. The relational operators go through CompareTo, and == and !=
 * go through Equals, so equal instances can still sort apart when their Order differs.
 */
using System;
using System.Linq;

namespace LanmeTra {
    public class ModelKey : IComparable<ModelKey> {
        public int Key {
            get;
            set;
        }

        public int Order {
            get;
            set;
        }

        public ModelKey() { }

        public ModelKey(int key) {
            this.Key = key;
        }

        public ModelKey(int key, int order) {
            this.Key = key;
            this.Order = order;
        }

        /// <summary>
        /// A null other counts as smaller, so non-null keys sort after null; for example, (key 5,
        /// order 1) sorts before (key 2, order 3) because Order decides first.
        /// </summary>
        public int CompareTo(ModelKey other) {
            if(other == null) {
                return 1;
            }
            int result = this.Order.CompareTo(other.Order);
            if(result == 0) {
                return this.Key.CompareTo(other.Key);
            }
            return result;
        }

        public override int GetHashCode() {
            return this.Key;
        }

        public override bool Equals(object obj) {
            if(obj == null) {
                return false;
            }
            ModelKey w = obj as ModelKey;
            return !ReferenceEquals(w, null) && this.Key == w.Key;
        }

        public static bool operator >(ModelKey operand1, ModelKey operand2) {
            // This tests for exactly 1, so it relies on CompareTo returning exactly 1 or -1.
            return (operand1.CompareTo(operand2) == 1);
        }

        public static bool operator <(ModelKey operand1, ModelKey operand2) {
            return (operand1.CompareTo(operand2) == -1);
        }

        public static bool operator >=(ModelKey operand1, ModelKey operand2) {
            return (operand1.CompareTo(operand2) >= 0);
        }

        public static bool operator <=(ModelKey operand1, ModelKey operand2) {
            return (operand1.CompareTo(operand2) <= 0);
        }

        public static bool operator ==(ModelKey operand1, ModelKey operand2) {
            // ReferenceEquals keeps this check from calling the operator recursively.
            if(ReferenceEquals(operand1, null)) {
                return ReferenceEquals(operand2, null);
            }
            return (operand1.Equals(operand2));
        }

        public static bool operator !=(ModelKey operand1, ModelKey operand2) {
            return !(operand1 == operand2);
        }
    }
}
