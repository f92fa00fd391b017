using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.UI;
using System;
using System.Collections.Generic;

namespace DalbeTec.Shapes
{
    /// <summary>
    /// Rectangle-only list that also adds and removes each rectangle in the shared CadShapeList
    /// when one is set.
    /// </summary>
    public class CadRectangleList : System.Collections.IEnumerable
    {
        private readonly List<CadRectangle> _Shapes = new List<CadRectangle>();
        private string _Prefix = "rect";

        public CadControl BuddyControl { get; set; }
        /// <summary>
        /// Gets or sets the shape list that mirrors this list.
        /// </summary>
        public CadShapeList CadShapeList { get; set; }
        /// <summary>
        /// Gets the rectangle list.
        /// </summary>
        public List<CadRectangle> Shapes { get { return _Shapes; } }
        /// <summary>
        /// Gets or sets the prefix of the rectangle names.
        /// </summary>
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }
        /// <summary>
        /// Gets the count of rectangles.
        /// </summary>
        public int Count { get { return _Shapes.Count; } }

        /// <summary>
        /// Add a rectangle to the list and name it.
        /// </summary>
        /// <param name="shape"></param>
        public void Add(CadRectangle shape)
        {
            if (this.CadShapeList != null)
                this.CadShapeList.Add(shape);
            shape.BuddyControl = BuddyControl;
            shape.Index = GetMaxIndex();
            int index = shape.Index;
            string number = "";
            // Indexes below 10 get a leading zero, e.g. index 3 with prefix "rect" gives "rect03";
            // 100 gives "rect100".
            if (index < 10)
                number = "0" + index.ToString();
            else
                number = index.ToString();
            shape.Name = _Prefix + number;
            _Shapes.Add(shape);
        }
        /// <summary>
        /// Remove a rectangle from the list.
        /// </summary>
        /// <param name="shape"></param>
        public void Remove(CadRectangle shape)
        {
            if (this.CadShapeList != null)
                this.CadShapeList.Remove(shape);
            _Shapes.Remove(shape);
        }
        /// <summary>
        /// Remove a rectangle at a index from the list.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            if (this.CadShapeList != null)
                this.CadShapeList.Remove(_Shapes[index]);
            _Shapes.RemoveAt(index);
        }
        public void Clear()
        {
            if (this.CadShapeList != null)
            {
                foreach (CadRectangle item in _Shapes)
                    this.CadShapeList.Remove(item);
            }
            _Shapes.Clear();
        }
        /// <summary>
        /// Gets the next index after the largest rectangle index.
        /// </summary>
        /// <returns></returns>
        private int GetMaxIndex()
        {
            if (_Shapes.Count < 1) return 1;
            // The next index follows the largest index in the list, whatever the list order.
            int max = 0;
            foreach (CadRectangle item in _Shapes)
                if (item.Index > max) max = item.Index;
            return max + 1;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < _Shapes.Count; i++)
                yield return _Shapes[i];
        }
        /// <summary>
        /// Return the rectangle at the index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CadRectangle this[int index]
        {
            get
            {
                return _Shapes[index];
            }
        }
        #region Serialization
        public List<ShapeSerialization> ToSerialization()
        {
            List<ShapeSerialization> items = new List<ShapeSerialization>();
            foreach (CadRectangle item in _Shapes)
            {
                items.Add(item.Serialization());
            }
            return items;
        }
        #endregion
        /// <summary>
        /// Move a rectangle to the start of the list.
        /// </summary>
        /// <param name="shape"></param>
        public void BringToFront(CadRectangle shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Insert(0, shape);
            }
        }
        /// <summary>
        /// Move a rectangle to the end of the list.
        /// </summary>
        /// <param name="shape"></param>
        public void SendToBack(CadRectangle shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Add(shape);
            }
        }
        /// <summary>
        /// Determine whether current list contains a rectangle.
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool Contains(CadRectangle shape)
        {
            return _Shapes.Contains(shape);
        }
    }
}
