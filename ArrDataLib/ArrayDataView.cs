using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace ArrDataLib
{
    /// <summary>
    /// A read-only view of a two-dimensional array for data binding: its items are the first
    /// indices of the array, one per row, and it describes one column per name, so a bound
    /// DataGridView shows the array as it is without copying it.
    /// </summary>
    public class ArrayDataView : ReadOnlyCollection<int>, ITypedList
    {
        private PropertyDescriptorCollection columns;

        /// <summary>
        /// Column i shows data[row, i] under columnNames[i].
        /// </summary>
        public ArrayDataView(object[,] data, string[] columnNames) : base(Enumerable.Range(0, data.GetLength(0)).ToArray())
        {
            PropertyDescriptor[] descriptors = new PropertyDescriptor[columnNames.Length];
            for (int i = 0; i < columnNames.Length; i++)
                descriptors[i] = new ColumnDescriptor(data, i, columnNames[i]);
            columns = new PropertyDescriptorCollection(descriptors, true);
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return columns;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "";
        }

        /// <summary>
        /// One column of the view: its value for a row item is the array element at that first
        /// index and the column's second index.
        /// </summary>
        private class ColumnDescriptor : PropertyDescriptor
        {
            private object[,] data;
            private int column;

            public ColumnDescriptor(object[,] data, int column, string name) : base(name, null)
            {
                this.data = data;
                this.column = column;
            }

            public override Type ComponentType { get { return typeof(int); } }
            public override Type PropertyType { get { return typeof(object); } }
            public override bool IsReadOnly { get { return true; } }

            public override object GetValue(object component)
            {
                return data[(int)component, column];
            }

            public override void SetValue(object component, object value)
            {
                throw new NotSupportedException();
            }

            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
