/*
 * Keeps an ordered list of rectangular-pattern bar shapes and mirrors each add, remove and clear
 * into an optional shared CadShapeList so the two stay in step. Adding gives the shape the
 * control, an index one above the current maximum, and a name built from Prefix and a zero-padded
 * index. List order, changed by BringToFront and SendToBack, is separate from the index and is the
 * order used for enumeration and serialization.
 */
using System;
using System.Collections.Generic;
using DalbeTec;
using DalbeTec.UI;
using DalbeTec.Shape;
using DalbeTec.Data;
using System.Collections;

namespace DalbeTec.Shapes
{
    public class CadRectangularPatternBarList : IEnumerable
    {
        #region Properties
        private readonly List<CadRectangularPatternBar> _Shapes = new List<CadRectangularPatternBar>();

        /// <summary>
        /// Handed to each shape as it is added.
        /// </summary>
        public CadControl BuddyControl { get; set; }
        /// <summary>
        /// May be null; then only the local list changes.
        /// </summary>
        public CadShapeList CadShapeList { get; set; }

        public List<CadRectangularPatternBar> Shapes
        {
            get { return _Shapes; }
        }

        /// <summary>
        /// With the default prefix, index 3 becomes "rpb03" and index 12 becomes "rpb12".
        /// </summary>
        private string _Prefix = "rpb";
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }

        public int Count
        {
            get { return _Shapes.Count; }
        }
        #endregion

        public void Add(CadRectangularPatternBar shape)
        {
            if (this.CadShapeList != null)
            {
                 this.CadShapeList.Add(shape);
            }
            shape.BuddyControl = this.BuddyControl;
            // The new index is the largest item Index plus one, so it does not depend on
            // list order. For example 1,2,3 gives 4, and an empty list gives 1.
            shape.Index = GetMaxIndex();
            int index = shape.Index;
            string idx = "";
            // Only indices below 10 get a leading zero; index 100 gives "rpb100".
            if (index < 10)
            {
                idx = "0" + index.ToString();
            }
            else
            {
                idx = index.ToString();
            }
            shape.Name = this._Prefix + idx;
            this._Shapes.Add(shape);
        }

        /// <summary>
        /// Removes from the shared list and the local one; a shape that is not present leaves both
        /// unchanged.
        /// </summary>
        public void Remove(CadRectangularPatternBar shape)
        {
            if (this.CadShapeList != null)
            {
                 this.CadShapeList.Remove(shape);
            }
            _Shapes.Remove(shape);
        }

        /// <summary>
        /// An out-of-range index throws when the shape is read, before anything has been removed.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (this.CadShapeList != null)
            {
                 this.CadShapeList.Remove(_Shapes[index]);
            }
            _Shapes.RemoveAt(index);
        }

        /// <summary>
        /// Each shape is removed from the shared list before the local list is emptied.
        /// </summary>
        public void Clear()
        {
            if (this.CadShapeList != null)
            {
                foreach (var item in _Shapes)
                {
                    this.CadShapeList.Remove(item);
                }
            }
            _Shapes.Clear();
        }

        /// <summary>
        /// Indices are not reused unless the highest one is removed: with 1,2,3, removing 2 still
        /// gives 4 next, while removing 3 gives 3 again.
        /// </summary>
        private int GetMaxIndex()
        {
            if (this._Shapes.Count < 1) { return 1; }
            int max = _Shapes[0].Index;
            foreach (var item in _Shapes)
            {
                if (item.Index > max) { max = item.Index; }
            }
            return max + 1;
        }

        /// <summary>
        /// Yields shapes in list order; changing the list during enumeration makes the underlying
        /// List enumerator throw.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (var item in _Shapes)
            {
                yield return item;
            }
            yield break;
        }

        public CadRectangularPatternBar this[int index]
        {
            get
            {
                return _Shapes[index];
            }
        }

        /// <summary>
        /// Serializes each shape in current list order.
        /// </summary>
        public List<ShapeSerialization> ToSerialization()
        {
            List<ShapeSerialization> list = new List<ShapeSerialization>();
            foreach (var item in _Shapes)
            {
                list.Add(item.Serialization());
            }
            return list;
        }

        /// <summary>
        /// Front means the start of the list; only a shape already in the list is moved.
        /// </summary>
        public void BringToFront(CadRectangularPatternBar shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Insert(0, shape);
            }
        }

        /// <summary>
        /// Moves a contained shape to the end of the list; other shapes are ignored.
        /// </summary>
        public void SendToBack(CadRectangularPatternBar shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Add(shape);
            }
        }

        public bool Contains(CadRectangularPatternBar shape)
        {
            return _Shapes.Contains(shape);
        }
    }
}
