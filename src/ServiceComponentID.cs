/*
 * Identifies a service component by a name and version pair, with value equality over both
 * strings, plus a collection that enumerates a snapshot of its IDs. Equality, hashing and ToString
 * all use the same two fields, which are fixed at construction.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Minonex.WVH
{
    /*
     * Used to uniqualy identify a Service Component.
     * 
     */
    [Serializable, ComVisible(false)]
    public class ServiceComponentID
    {
        private string m_Name;
        private string m_Version;

        /*
         * Name of the Service Component, i.e. "user_provision", or "domain create"
         */
        public string Name
        {
            get { return m_Name; }
        }

        /*
         * Version in the format xx.yy.zz
         */
        public string Version
        {
            get { return m_Version; }
        }

        public ServiceComponentID(string name, string version)
        {
            m_Name = name;
            m_Version = version;
        }

        /// <summary>
        /// Casts to object so the null tests do not call this operator again. Two nulls are equal,
        /// a null and a non-null are not, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(ServiceComponentID left, ServiceComponentID right)
        {
            if (((object) left) == null)
                return ((object) right) == null;

            return left.Equals(right);
        }

        public static bool operator !=(ServiceComponentID left, ServiceComponentID right)
        {
            return !(left==right);
        }

        
        /// <summary>
        /// Hashes the concatenated name and version, so IDs that are equal also hash alike. A null
        /// Name or Version concatenates as an empty string.
        /// </summary>
        public override int GetHashCode()
        {
            string str = Name + Version;
            return str.GetHashCode();
        }


        /// <summary>
        /// Compares Name and Version with string ==, which is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj==null) return false;

            ServiceComponentID o = (ServiceComponentID) obj;
            if (Name != o.Name) return false;
            if (Version != o.Version) return false;

            return true;
        }


        public override string ToString()
        {
            // For example, name user_provision with version 1.2.3 gives user_provision-1.2.3.
            return m_Name + "-" + m_Version;
        }
    }


    [Serializable, ComVisible(false)]
    public class ServiceComponentIDCollection : IEnumerable
    {
        private ArrayList m_Items = new ArrayList();

        public virtual void Add(ServiceComponentID id)
        {
            m_Items.Add(id);
        }

        public IEnumerator GetEnumerator()
        {
            // Each enumerator copies the list when it is created, so IDs added afterwards are not
            // seen by it.
            return new Enumerator(m_Items);
        }

        class Enumerator : IEnumerator
        {
            private int index = -1;
            private ArrayList m_Items = new ArrayList();

            public Enumerator(ArrayList items)
            {
                foreach (ServiceComponentID id in items)
                {
                    m_Items.Add(id);
                }
                Reset();
            }

            public bool MoveNext()
            {
                return ++index < m_Items.Count;
            }

            public object Current
            {
                get
                {
                    // Throws before the first MoveNext; past the end it returns null instead of
                    // throwing.
                    if (index == -1) throw new InvalidOperationException("Use MoveNext before calling Current");

                    if (index < m_Items.Count) return m_Items[index];

                    return null;
                }
            }

            public void Reset()
            {
                index = -1;
            }
        }
    }
}
