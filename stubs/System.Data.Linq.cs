// Stand-in for the phone's local database, LINQ to SQL over SQL Server Compact, which can't be had
// here. Only the members DailyTask calls: a DataContext whose public Table<T> fields are queried
// with LINQ to Objects and written, every table, to one XML file at the connection string's
// Data Source on SubmitChanges.
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace System.Data.Linq.Mapping
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        public bool IsPrimaryKey { get; set; }

        public bool IsDbGenerated { get; set; }

        public string DbType { get; set; }
    }
}

namespace System.Data.Linq
{
    interface IStoredTable
    {
        void Clear();
        void ApplyChanges();
        XElement Save();
        void Load(XElement database);
    }

    public class DataContext
    {
        readonly string path;
        readonly List<IStoredTable> tables = new List<IStoredTable>();

        public DataContext(string connectionString)
        {
            path = connectionString.Substring(connectionString.IndexOf('=') + 1).Trim().Replace("isostore:/", "");
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(Table<>))
                {
                    var table = (IStoredTable)Activator.CreateInstance(field.FieldType, true);
                    field.SetValue(this, table);
                    tables.Add(table);
                }
            }
            if (DatabaseExists())
            {
                // The whole file is read once, here, and later queries run against these in-memory
                // rows. Writes made through another context therefore stay unseen until a new
                // context is built, whereas the real context queries the database each time.
                XElement root = XElement.Load(path);
                foreach (var table in tables)
                {
                    table.Load(root);
                }
            }
        }

        public bool DatabaseExists()
        {
            return File.Exists(path);
        }

        public void CreateDatabase()
        {
            if (DatabaseExists())
            {
                throw new InvalidOperationException("Database already exists: " + path);
            }
            Write();
        }

        public void DeleteDatabase()
        {
            File.Delete(path);
            foreach (var table in tables)
            {
                table.Clear();
            }
        }

        public void SubmitChanges()
        {
            if (!DatabaseExists())
            {
                throw new InvalidOperationException("Database does not exist: " + path);
            }
            foreach (var table in tables)
            {
                table.ApplyChanges();
            }
            Write();
        }

        void Write()
        {
            var root = new XElement("Database");
            foreach (var table in tables)
            {
                root.Add(table.Save());
            }
            root.Save(path);
        }
    }

    public sealed class Table<T> : IQueryable<T>, IStoredTable where T : class
    {
        readonly List<T> rows = new List<T>();
        readonly List<T> inserted = new List<T>();
        readonly List<T> deleted = new List<T>();
        readonly IQueryable<T> query;
        readonly PropertyInfo[] columns;

        Table()
        {
            query = rows.AsQueryable();
            columns = typeof(T).GetProperties().Where(p => p.IsDefined(typeof(ColumnAttribute), false)).ToArray();
        }

        public void InsertOnSubmit(T entity)
        {
            inserted.Add(entity);
        }

        public void DeleteOnSubmit(T entity)
        {
            // Records the entity without checking that it is a stored row, and at submit, removing
            // one that isn't stored does nothing. The real Table<T> throws for an entity that is
            // not attached.
            deleted.Add(entity);
        }

        void IStoredTable.Clear()
        {
            rows.Clear();
            inserted.Clear();
            deleted.Clear();
        }

        void IStoredTable.ApplyChanges()
        {
            PropertyInfo key = columns.FirstOrDefault(p => ((ColumnAttribute)p.GetCustomAttributes(typeof(ColumnAttribute), false)[0]).IsDbGenerated);
            foreach (T entity in inserted)
            {
                if (key != null)
                {
                    // The new key is one more than the highest key present, so deleting the top
                    // row frees its number for the next submit. A real IDENTITY column does not
                    // reuse numbers.
                    int next = rows.Count == 0 ? 1 : rows.Max(r => Convert.ToInt32(key.GetValue(r, null))) + 1;
                    key.SetValue(entity, Convert.ChangeType(next, key.PropertyType), null);
                }
                rows.Add(entity);
            }
            foreach (T entity in deleted)
            {
                rows.Remove(entity);
            }
            inserted.Clear();
            deleted.Clear();
        }

        XElement IStoredTable.Save()
        {
            var table = new XElement(typeof(T).Name);
            foreach (T row in rows)
            {
                var element = new XElement("Row");
                foreach (PropertyInfo column in columns)
                {
                    object value = column.GetValue(row, null);
                    if (value != null)
                    {
                        element.Add(new XElement(column.Name, value));
                    }
                }
                table.Add(element);
            }
            return table;
        }

        void IStoredTable.Load(XElement database)
        {
            foreach (XElement element in database.Element(typeof(T).Name).Elements())
            {
                T row = (T)Activator.CreateInstance(typeof(T));
                foreach (PropertyInfo column in columns)
                {
                    XElement value = element.Element(column.Name);
                    if (value != null)
                    {
                        Type type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                        object parsed;
                        if (type.IsEnum)
                        {
                            parsed = Enum.Parse(type, value.Value);
                        }
                        else if (type == typeof(DateTime))
                        {
                            parsed = XmlConvert.ToDateTime(value.Value, XmlDateTimeSerializationMode.RoundtripKind);
                        }
                        else
                        {
                            parsed = Convert.ChangeType(value.Value, type, CultureInfo.InvariantCulture);
                        }
                        column.SetValue(row, parsed, null);
                    }
                }
                rows.Add(row);
            }
        }

        public Type ElementType
        {
            get { return query.ElementType; }
        }

        public Expression Expression
        {
            get { return query.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return query.Provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
