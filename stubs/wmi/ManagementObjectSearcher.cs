// Stand-in for WMI: runs a WQL data query against the rows of WmiClasses.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        /// <summary>The scope is not used: every class answered here lives in root\CIMV2.</summary>
        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var query = WqlQuery.Parse(queryString);
            // Selected columns that a row lacks are silently dropped here. Real WMI rejects a
            // query that names a property its class does not define.
            var rows = WmiClasses.Rows(query.ClassName)
                .Select(properties => new ManagementObject(properties))
                .Where(query.Matches)
                .Select(row => query.Columns == null ? row : new ManagementObject(
                    query.Columns.Where(row.HasProperty).ToDictionary(column => column, column => row[column])))
                .ToList();
            return new ManagementObjectCollection(rows);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> rows;

        internal ManagementObjectCollection(List<ManagementObject> rows)
        {
            this.rows = rows;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(rows);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> rows;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> rows)
            {
                this.rows = rows;
            }

            public ManagementBaseObject Current
            {
                get { return rows[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++index < rows.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            public void Dispose()
            {
            }
        }
    }
}
