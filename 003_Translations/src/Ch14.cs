using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    ///  <summary>
    /// Database class. Encapsulates a list of rows with matching columns.
    ///  Every field is initialized upon first access using the singleton design pattern.
    ///  </summary>
    public sealed class Ch14 : DB
    {
        /// <summary>
        /// Access a written representation of a row ID in the Ch14 spreadsheet database.
        /// </summary>
        public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
        /// <summary>
        /// Database rows.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// Backing fields for public accessors.
        /// </summary>
        public List<string> _rowIDs = new List<string>();

        /// <summary>
        /// Constructor.
        /// </summary>
        Ch14() { }

        /// <summary>
        /// Returns the associated Row. 
        /// </summary>
        public Row GetRow(string in_RowString)
        {
            Row row = null;
            // The position of the ID in rowIDs is used to index Rows, so both lists must keep the
            // same length and order.
            if (!rowIDs.Contains(in_RowString))
            {
                // An unknown ID logs an error and returns null, so callers must check the result
                // before reading any text.
                Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Ch14\" IDs enumeration.");
                return row;
            }
            // IndexOf returns the first match, so if an ID was added twice, only its first row is
            // ever returned.
            row = Rows[rowIDs.IndexOf(in_RowString)];
            return row;
        }

        /// <summary>
        /// Adds a single row.
        /// </summary>
        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            // The ID and its row go in at the same index in both lists. Adding to only one would
            // shift every later lookup onto the wrong row.
            rowIDs.Add(ID);
            Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
        }

        /// <summary>
        /// Clears the database.
        /// </summary>
        public void ClearRows()
        {
            // Both lists are emptied together so their indexes stay paired. Until rows are added
            // again, every GetRow call logs an error and returns null.
            rowIDs.Clear();
            Rows.Clear();
        }

        /// <summary>
        /// Instance accessor for a static instance of this Database.
        /// This is thread safe. No instance is created unless the static accessor is called.
        /// </summary>
        public static Ch14 Instance { get { return NestedDB.instance; } }

        /// <summary>
        /// Nested DB class used exclusively for the Instance Getter.
        /// </summary>
        class NestedDB
        {
            /// <summary>
            /// The empty static constructor stops the runtime from running the field initializer
            /// early, so the instance is built on the first read of Instance.
            /// </summary>
            static NestedDB() { }
            /// <summary>
            /// Backing field for the Ch14 Instance Getter.
            /// </summary>
            internal static readonly Ch14 instance = new Ch14();
        }
    }
}
