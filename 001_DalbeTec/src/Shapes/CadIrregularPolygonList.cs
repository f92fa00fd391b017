using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalbeTec.Shape;
using DalbeTec.Data;
using DalbeTec.UI;
using System.Collections;

namespace DalbeTec.Shapes
{
    /// <summary>
    /// Keeps its own ordered list of polygons and mirrors each add and remove into the parent
    /// CadShapeList when one is set.
    /// </summary>
    public class CadIrregularPolygonList:IEnumerable
    {
        /// <summary>
        /// Gets or sets the containing control
        /// </summary>
        public CadControl BuddyControl
        {
            get;
            set;
        }
        /// <summary>
        /// 当前所有的几何体的父列表
        /// </summary>
        public CadShapeList CadShapeList
        {
            get;
            set;
        }

        private readonly List<CadIrregularPolygon> _Shapes = new List<CadIrregularPolygon>();

        /// <summary>
        /// Gets the shapes in the current list
        /// </summary>
        public List<CadIrregularPolygon> Shapes
        {
            get { return _Shapes; }
        }

        private string _Prefix = "ip";
        /// <summary>
        /// 名称前缀
        /// </summary>
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }

        /// <summary>
        /// 几何体数量
        /// </summary>
        public int Count
        {
            get
            {
                return _Shapes.Count;
            }
        }

        /// <summary>
        /// Adds a shape to the list
        /// </summary>
        /// <param name="shape"></param>
        public void Add(CadIrregularPolygon shape)
        {
            // The parent receives the shape before BuddyControl, Index and Name are assigned.
            if (this.CadShapeList != null)
                this.CadShapeList.Add(shape);
            shape.BuddyControl = this.BuddyControl;
            // The index is one more than the highest index currently in the list, whatever the order.
            shape.Index = GetMaxIndex();

            int index = shape.Index;
            string tempStr = "";
            // Pads to two digits: 7 gives "ip07", 12 gives "ip12", 100 gives "ip100".
            if (index < 10)
                tempStr = "0" + index.ToString();
            else
                tempStr = index.ToString();
            shape.Name = _Prefix + tempStr;

            _Shapes.Add(shape);
        }
        /// <summary>
        /// Removes a shape from the list
        /// </summary>
        /// <param name="shape"></param>
        public void Remove(CadIrregularPolygon shape)
        {
            //删除对应的对象
            if(this.CadShapeList != null)
                this.CadShapeList.Remove(shape);

            _Shapes.Remove(shape);
        }

        /// <summary>
        /// 按序删除某个几何体
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // An out-of-range index throws here, before anything is removed from either list.
            if (this.CadShapeList != null)
                this.CadShapeList.Remove(this._Shapes[index]);
            _Shapes.RemoveAt(index);
        }

        /// <summary>
        /// Removes all shapes from the list
        /// </summary>
        public void Clear()
        {
            //删除对应的对象
            if (this.CadShapeList != null)
            {
                // Each shape is removed from the parent before the local list is emptied.
                foreach (CadShape item in this._Shapes)
                {
                    this.CadShapeList.Remove(item);
                }
            }

            _Shapes.Clear();
        }

        /// <summary>
        /// 获得最大索引值
        /// </summary>
        /// <returns></returns>
        private int GetMaxIndex()
        {
            if (_Shapes.Count < 1)
                return 1;
            int max = _Shapes[0].Index;
            foreach (CadIrregularPolygon item in _Shapes)
            {
                if (item.Index > max)
                    max = item.Index;
            }
            return max + 1;
        }
        /// <summary>
        /// 枚举接口
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Yields untyped objects, so a foreach over this list must name CadIrregularPolygon as
            // its loop type.
            for (int i = 0; i < _Shapes.Count; i++)
            {
                yield return _Shapes[i];
            }
        }

        public CadIrregularPolygon this[int index]
        {
            get
            {
                return _Shapes[index];
            }
        }

        /// <summary>
        /// 此方法是将此列表中所有的对象序列化成ShapeSerializatiob的实例
        /// </summary>
        /// <returns></returns>
        public List<ShapeSerialization> ToSerialization()
        {
            List<ShapeSerialization> result = new List<ShapeSerialization>();
            foreach (CadIrregularPolygon item in this._Shapes)
                result.Add(item.Serialization());
            return result;
        }

        /// <summary>
        /// 移动至顶端
        /// </summary>
        public void BringToFront(CadIrregularPolygon shape)
        {
            // Moves the shape to position 0. A shape not in the list is ignored.
            if (this.Contains(shape))
            {
                this._Shapes.Remove(shape);
                this._Shapes.Insert(0, shape);
            }
        }
        /// <summary>
        /// 移动至底端
        /// </summary>
        public void SendToBack(CadIrregularPolygon shape)
        {
            if (this.Contains(shape))
            {
                this._Shapes.Remove(shape);
                // Appends the shape at the end of the list.
                this._Shapes.Insert(this._Shapes.Count, shape);
            }
        }
        /// <summary>
        /// 当前图形管理器中是否拥有对应的图形对象
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool Contains(CadIrregularPolygon shape)
        {
            return _Shapes.Contains(shape);
        }
    }
}
