using DalbeTec;
using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.UI;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DalbeTec.Shapes
{
    /// <summary>
    /// Keeps shapes in list order and assigns OutIndex as a Z order; list position and OutIndex are
    /// kept in step by BringToFront and SendToBack.
    /// </summary>
    public class CadShapeList : System.Collections.IEnumerable
    {
        private readonly List<CadShape> _Shapes = new List<CadShape>();
        public delegate void ShapeEdit();

        public CadControl BuddyControl { get; set; }
        /// <summary>
        /// Gets the shape list;
        /// </summary>
        public List<CadShape> Shapes { get { return _Shapes; } }
        /// <summary>
        /// Gets the count of shapes.
        /// </summary>
        public int Count { get { return _Shapes.Count; } }
        /// <summary>
        /// Occurs when a shape is edit.
        /// </summary>
        public event ShapeEdit ShapeEditd;

        /// <summary>
        /// Add a shape to the list;
        /// </summary>
        /// <param name="shape"></param>
        public void Add(CadShape shape)
        {
            // -1 means no Z index yet; the shape is then placed above all existing shapes.
            if (shape.OutIndex == -1)
                shape.OutIndex = GetMaxIndex();
            shape.BuddyControl = BuddyControl;
            
            // LoadMapPoints needs the buddy control set on the line before to compute map values.
            shape.LoadMapPoints();
            _Shapes.Add(shape);
        }
        /// <summary>
        /// Remove a shape from the list;
        /// </summary>
        /// <param name="shape"></param>
        public void Remove(CadShape shape)
        {
            _Shapes.Remove(shape);
        }
        /// <summary>
        /// Remove a shape at a index from the list.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            _Shapes.RemoveAt(index);
        }
        public void Clear()
        {
            _Shapes.Clear();
        }
        /// <summary>
        /// Gets the max index by current list.
        /// </summary>
        /// <returns></returns>
        private int GetMaxIndex()
        {
            // An empty list starts numbering at 1.
            if (_Shapes.Count < 1) return 1;
            int max = Int32.MinValue;
            foreach (CadShape item in _Shapes)
            {
                max = Math.Max(max, item.OutIndex);
            }
            return max+ 1;
        }
        /// <summary>
        /// Gets the min index with current list.
        /// </summary>
        /// <returns></returns>
        private int GetMinIndex()
        {
            // An empty list gives 0; otherwise one below the lowest, so indices may become
            // negative.
            if (_Shapes.Count < 1) return 0;
            int min = Int32.MaxValue;
            foreach (CadShape item in _Shapes)
            {
                min = Math.Min(min, item.OutIndex);
            }
            return min - 1;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (object obj in _Shapes)
                yield return obj;
        }
        /// <summary>
        /// Return the shape at the index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CadShape this[int index]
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
            foreach (CadShape item in _Shapes)
            {
                items.Add(item.Serialization());
            }
            return items;
        }
        #endregion
        /// <summary>
        /// Gets a new list sorted in order od shape's Z index.
        /// </summary>
        /// <returns></returns>
        public List<CadShape> GetShapesInorder()
        {
            // A copy is sorted so the stored list order is left unchanged; equal OutIndex values
            // keep no guaranteed order.
            List<CadShape> cs = new List<CadShape>();
            cs.AddRange(_Shapes.ToArray());
            for (int i = 0; i < cs.Count - 1; i++)
            {
                for (int j = i + 1; j < cs.Count; j++)
                {
                    if (cs[i].OutIndex > cs[j].OutIndex)
                    {
                        CadShape t = cs[i];
                        cs[i] = cs[j];
                        cs[j] = t;
                    }
                }
            }
            return cs;
        }
        /// <summary>
        /// Bring these shapes to front.
        /// </summary>
        /// <param name="shapes"></param>
        public void BringToFront(List<CadShape> shapes)
        {
            foreach (CadShape shape in shapes)
                BringToFront(shape);
        }
        /// <summary>
        /// Send these shapes to back.
        /// </summary>
        /// <param name="shapes"></param>
        public void SendToBack(List<CadShape> shapes)
        {
            // Walks backwards so the first shape in the list ends up at the very back, keeping the
            // group's relative order.
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                SendToBack(shapes[i]);
            }
        }
        /// <summary>
        /// Bring a shape to the front.
        /// </summary>
        /// <param name="shape"></param>
        public void BringToFront(CadShape shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                // Removal happens first so the shape's own old index is not counted when picking
                // the new maximum.
                shape.OutIndex = GetMaxIndex();
                _Shapes.Add(shape);
            }
        }
        /// <summary>
        /// Send a shape to the back.
        /// </summary>
        /// <param name="shape"></param>
        public void SendToBack(CadShape shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                // Removal happens first so the shape's own old index is not counted when picking
                // the new minimum.
                shape.OutIndex = GetMinIndex();
                _Shapes.Insert(0, shape);
            }
        }
        /// <summary>
        /// Determine whether current list contains a shape.
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool Contains(CadShape shape)
        {
            return _Shapes.Contains(shape);
        }
    }
}
