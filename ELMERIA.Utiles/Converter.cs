using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace ELMERIA.Utiles
{
    public static class Converter<T> where T : new()
    {
        /// <summary>
        /// One column per public property with its type (a nullable property gives a column of the
        /// underlying type, its null a DBNull); an empty list gives a table with columns and no rows.
        /// </summary>
        public static System.Data.DataTable Convert(List<T> items)
        {
            DataTable dt = new DataTable();

            Type TypeItem = typeof(T);

            foreach (PropertyInfo pi in TypeItem.GetProperties())
            {
                DataColumn dc = new DataColumn(pi.Name);
                dc.DataType = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                dt.Columns.Add(dc);
            }

            foreach (T item in items)
            {
                Int32 index = 0;
                object[] values = new object[dt.Columns.Count];

                // Values fill by position, relying on GetProperties returning the same order as in
                // the column loop.
                foreach (PropertyInfo pi in TypeItem.GetProperties())
                {
                    values[index] = pi.GetValue(item, null);
                    index++;
                }

                dt.Rows.Add(values);
            }

            return dt;
        }
    }

}
