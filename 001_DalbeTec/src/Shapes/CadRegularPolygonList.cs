using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.UI;
using System;
using System.Collections.Generic;

namespace DalbeTec.Shapes
{
    /// <summary>
    /// Holds the regular polygons of a drawing in order and names each one Prefix plus a
    /// zero-padded index when it is added through Add. Add, Remove, RemoveAt and Clear repeat their
    /// change on the optional shared CadShapeList, so both lists hold the same polygons. Reordering
    /// moves one entry to the head or tail of this list only, and ToSerialization follows that
    /// order.
    /// </summary>
    public class CadRegularPolygonList : System.Collections.IEnumerable
    {
        #region NotUndo

        #region
        private readonly List<DalbeTec.Shape.CadRegularPolygon> _Shapes = new List<DalbeTec.Shape.CadRegularPolygon>();
        public CadControl BuddyControl
        {
            get;
            set;
        }
        public CadShapeList CadShapeList
        {
            get;
            set;
        }
        /// <summary>
        /// Exposes the backing list itself, so code that edits it directly gets no rp name, no
        /// BuddyControl and no entry in CadShapeList.
        /// </summary>
        public List<DalbeTec.Shape.CadRegularPolygon> Shapes
        {
            get { return _Shapes; }
        }
        private string _Prefix = "rp";
        public string Prefix
        {
            get
            {
                return _Prefix;
            }
            set
            {
                _Prefix = value;
            }
        }
        public int Count
        {
            get
            {
                return _Shapes.Count;
            }
        }
        public void Add(DalbeTec.Shape.CadRegularPolygon shape)
        {
            if (this.CadShapeList != null)
            {
                this.CadShapeList.Add(shape);
            }
            // BuddyControl is copied onto the shape only at add time; setting the list's
            // BuddyControl later leaves earlier polygons unchanged.
            shape.BuddyControl = this.BuddyControl;
            // Indices 2 and 9 give 10, named rp10 without padding; had the maximum been 2, the
            // polygon would be rp03.
            shape.Index = this.GetMaxIndex();

            int index = shape.Index;
            String index_ = "";
            if (index < 10)
            {
                index_ = '0' + index.ToString();
            }
            else
            {
                index_ = index.ToString();
            }
            shape.Name = _Prefix + index_;
            _Shapes.Add(shape);
        }
        public void Remove(DalbeTec.Shape.CadRegularPolygon shape)
        {
            if (this.CadShapeList != null)
            {
                this.CadShapeList.Remove(shape);
            }
            _Shapes.Remove(shape);
        }
        public void RemoveAt(int index)
        {
            // Indexing _Shapes first means a bad index throws before the shared list is changed.
            if (this.CadShapeList != null)
            {
                this.CadShapeList.Remove(_Shapes[index]);
            }
            _Shapes.RemoveAt(index);
        }
        public void Clear()
        {
            if (this.CadShapeList != null)
            {
                // Removes each polygon from the shared list while the references still exist, and
                // only then empties this list.
                foreach (DalbeTec.Shape.CadRegularPolygon item in _Shapes)
                {
                    this.CadShapeList.Remove(item);
                }
            }
            _Shapes.Clear();
        }
        private int GetMaxIndex()
        {
            // An empty list restarts numbering at 1, so after Clear the next polygon is named rp01
            // again.
            if (_Shapes.Count < 1)
            {
                return 1;
            }
            int max = 0;
            foreach (DalbeTec.Shape.CadRegularPolygon item in _Shapes)
            {
                if (item.Index > max)
                {
                    max = item.Index;
                }
            }
            return max + 1;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Yields by index over the live list rather than through List's own enumerator.
            for (int i = 0; i < _Shapes.Count; i++)
            {
                yield return _Shapes[i];
            }
        }


        #endregion

        public DalbeTec.Shape.CadRegularPolygon this[int index]
        {
            get
            {
                return _Shapes[index];
            }
        }


        #region 将类对象转换为序列化类的集合
        /// <summary>
        /// 返回由当前类对象集合转换的序列化类对象的集合
        /// </summary>
        /// <returns></returns>
        public List<ShapeSerialization> ToSerialization()
        {
            // Produces one ShapeSerialization per polygon, in list order, so the layer order set
            // by BringToFront and SendToBack is kept.
            List<ShapeSerialization> res = new List<ShapeSerialization>();
            foreach (CadRegularPolygon item in _Shapes)
            {
                res.Add(item.Serialization());
            }
            return res;
        }
        #endregion
        #endregion

        #region
        /// <summary>
        ///该组合中图形的 前后 层次关系
        /// </summary>
        /// <param name="shape"></param>
        public void BringToFront(DalbeTec.Shape.CadRegularPolygon shape)
        {
            // A polygon not in this list is ignored; otherwise it is removed and reinserted at
            // position 0, while SendToBack reinserts it at the end.
            if (this.Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Insert(0, shape);
            }
        }
        public void SendToBack(DalbeTec.Shape.CadRegularPolygon shape)
        {
            if (this.Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Add(shape);
            }
        }
        public bool Contains(DalbeTec.Shape.CadRegularPolygon shape)
        {
            return _Shapes.Contains(shape);
        }
        #endregion
    }
}
