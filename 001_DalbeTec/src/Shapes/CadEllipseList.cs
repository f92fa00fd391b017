/*
 * Keeps the ellipses of one drawing in an ordered list and names each one as it is added. Every
 * add, remove and clear is mirrored into an optional shared CadShapeList, which keeps the two
 * lists in step. Names are Prefix plus an index one above the current maximum, so a gap left by
 * removing a middle shape is never refilled. BringToFront and SendToBack only move an entry to the
 * start or the end of this list, and ToSerialization converts the shapes in that same order.
 */
using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.UI;
using System;
using System.Collections.Generic;

namespace DalbeTec.Shapes
{
    public class CadEllipseList : System.Collections.IEnumerable
    {
        #region NotUndo

        #region
        private readonly List<DalbeTec.Shape.CadEllipse> _Shapes = new List<DalbeTec.Shape.CadEllipse>();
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
        /// Returns the internal list itself, so adding to it directly skips the naming, the
        /// BuddyControl assignment and the CadShapeList mirroring that Add performs.
        /// </summary>
        public List<DalbeTec.Shape.CadEllipse> Shapes
        {
            get { return _Shapes; }
        }
        private string _Prefix = "ep";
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
        /// <summary>
        /// The shape is numbered one higher than the highest number in the list.
        /// Numbers under 10 get a leading zero, so the names are ep01, ep02 and so on up
        /// to ep10.
        /// </summary>
        public void Add(DalbeTec.Shape.CadEllipse shape)
        {
            // The shared list receives the shape before its Index and Name are set below; when
            // CadShapeList is null, only this list holds the shape.
            if (this.CadShapeList != null)
            {
                this.CadShapeList.Add(shape);
            }
            shape.BuddyControl = this.BuddyControl;
            // With indices 1, 2 and 5 already present, the new ellipse gets 6 and the name ep06;
            // in an empty list it gets 1.
            shape.Index = this.GetMaxIndex();

            int index = shape.Index;
            String index_ = "";
            if (index < 10)
            {
                // Adding a char to a string concatenates in C# instead of adding numbers, so index
                // 7 gives "07".
                index_ = '0' + index.ToString();
            }
            else
            {
                index_ = index.ToString();
            }
            shape.Name = _Prefix + index_;
            _Shapes.Add(shape);
        }
        public void Remove(DalbeTec.Shape.CadEllipse shape)
        {
            if (this.CadShapeList != null)
            {
                this.CadShapeList.Remove(shape);
            }
            _Shapes.Remove(shape);
        }
        public void RemoveAt(int index)
        {
            if (this.CadShapeList != null)
            {
                // The shape is read by index before anything is removed, so an out-of-range index
                // throws from the List indexer before either list changes.
                this.CadShapeList.Remove(_Shapes[index]);
            }
            _Shapes.RemoveAt(index);
        }
        public void Clear()
        {
            if (this.CadShapeList != null)
            {
                // Each ellipse is taken out of the shared list first, because the _Shapes.Clear
                // call that follows would lose the references.
                foreach (DalbeTec.Shape.CadEllipse item in _Shapes)
                {
                    this.CadShapeList.Remove(item);
                }
            }
            _Shapes.Clear();
        }
        private int GetMaxIndex()
        {
            // Returns 1 for an empty list; otherwise max starts at 0, so a list whose indices are
            // all 0 or below also yields 1.
            if (_Shapes.Count < 1)
            {
                return 1;
            }
            int max = 0;
            foreach (DalbeTec.Shape.CadEllipse item in _Shapes)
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
            // Walks the live list by index instead of with List's enumerator, so a change made
            // during the loop raises no modified-collection exception.
            for (int i = 0; i < _Shapes.Count; i++)
            {
                yield return _Shapes[i];
            }
        }


        #endregion

        public DalbeTec.Shape.CadEllipse this[int index]
        {
            get
            {
                return _Shapes[index];
            }
        }


        #region 将类对象转换为序列化类的集合
        /// <summary>
        /// 返回由当前类对象集合转换的u序列化类对象的集合
        /// </summary>
        /// <returns></returns>
        public List<ShapeSerialization> ToSerialization()
        {
            // Produces one ShapeSerialization per ellipse, in the current list order; an empty
            // list gives an empty result.
            List<ShapeSerialization> res = new List<ShapeSerialization>();
            foreach (CadEllipse item in _Shapes)
            {
                res.Add(item.Serialization());
            }
            return res;
        }
        #endregion
        #endregion
        #region
        /// <summary>
        /// 该图形的前后 显示关系
        /// </summary>
        /// <param name="shape"></param>
        public void BringToFront(DalbeTec.Shape.CadEllipse shape)
        {
            // A shape not held here is ignored; otherwise it is reinserted at index 0, while
            // SendToBack reinserts it at the end. The shared CadShapeList's order is not touched.
            if (this.Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Insert(0, shape);
            }
        }
        public void SendToBack(DalbeTec.Shape.CadEllipse shape)
        {
            if (this.Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Add(shape);
            }
        }
        public bool Contains(DalbeTec.Shape.CadEllipse shape)
        {
            return _Shapes.Contains(shape);
        }
        #endregion
    }
}
