/*
 * An ordered list of circular pattern bars. Each add and remove is repeated on an optional
 * CadShapeList. Add gives each bar the list's BuddyControl, an Index one past the current largest,
 * and a name made of Prefix and a zero-padded index. BringToFront and SendToBack reorder the list,
 * and that order is the one seen when enumerating, indexing and serializing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DalbeTec.UI;
using DalbeTec.Shape;
using DalbeTec.Data;
using System.Windows.Forms;

namespace DalbeTec.Shapes
{
  public  class CadCircularPatternBarList: IEnumerable
    {
        private readonly List<CadCircularPatternBar> _Shapes = new List<CadCircularPatternBar>();
        /// <summary>
        /// The default name prefix. Changing it only affects bars added afterwards.
        /// </summary>
        private string _Prefix="cpb";
      /// <summary>
      /// 控件指针 
      /// </summary>
      public CadControl BuddyControl { get; set; }
      /// <summary>
      /// 构建物体时作为临时存放对象
      /// </summary>
        public CadShapeList CadShapeList { get; set; }

        public List<CadCircularPatternBar> Shapes { get { return _Shapes; } }

        public string Prefix { get { return _Prefix; } set { _Prefix = value; } }

        public int Count { get { return _Shapes.Count; } }

        public void Add( CadCircularPatternBar shape)
        {
            //判断如果shapelist不为null
            if (this.CadShapeList != null)
            {
                // The bar is added to the shared shape list before it is numbered and named.
                this.CadShapeList.Add(shape);
            }
            // The control is copied at add time. Changing BuddyControl later does not update bars
            // already in the list.
            shape.BuddyControl = this.BuddyControl;

            //后插入
            shape.Index = this.GetMaxIndex();
            // Indexes are never reused below the maximum. With indexes 1, 2 and 5 the next is 6,
            // and an empty list starts at 1.
            int index = shape.Index;//设置index
            string strIndex = "";
            // Single digits are padded to two places. Index 3 gives "cpb03", 12 gives "cpb12" and
            // 100 gives "cpb100".
            if (index < 10)
            {
                strIndex = "0" + index.ToString();
            }
            else
            {
                strIndex = index.ToString();
            }
            shape.Name = this._Prefix + strIndex;//生成名字 prefix+00
            _Shapes.Add(shape);

        }

        public void Remove( CadCircularPatternBar shape)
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
                // The bar is looked up before removal, so an invalid index throws before either
                // list changes.
                this.CadShapeList.Remove(_Shapes[index]);
            }
            _Shapes.RemoveAt(index);

        }

        public void Clear()
        {
            if (this.CadShapeList != null)
            {
                // Each bar is removed from the shape list while only _Shapes is iterated, so the
                // loop is not disturbed.
                foreach (CadCircularPatternBar cc in _Shapes)
                {
                    this.CadShapeList.Remove(cc);
                }
            }
            _Shapes.Clear();

        }

        //计算获取最大index
        private int GetMaxIndex()
        {
            // An empty list numbers its first bar 1.
            if (_Shapes.Count < 1) return 1;
            int max = _Shapes[0].Index;
            foreach (CadCircularPatternBar s in _Shapes)
            {
                if (s.Index > max) max = s.Index;
            }
            return max + 1;
        }

        public IEnumerator GetEnumerator()
        {
            // Yields the bars in their current order, front first.
            for (int i = 0; i < _Shapes.Count; i++)
            {
                yield return _Shapes[i];
            }
        }
        //利用下标索引获取pbarlist中的Cadcirularpatternbar
        public CadCircularPatternBar this[int index]
        {
            get
            {
                return _Shapes[index];
            }
        }
       /// <summary>
       /// 序列化为记录
       /// </summary>
       /// <returns></returns>
        public List<ShapeSerialization> ToSerialization()
        {
            // Records are produced in list order, so the front bar comes first.
            List<ShapeSerialization> list = new List<ShapeSerialization>();

            foreach (CadCircularPatternBar b in _Shapes)
            {
                //对象构造产生记录
                list.Add(b.Serialization());
            }

            return list;
        }

        /// <summary>
        ///  放置到第一
        /// </summary>
        /// <param name="shape"></param>
        public void BringToFront(CadCircularPatternBar shape)
        {
            // The front is index 0. A bar that is not in the list is ignored.
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                _Shapes.Insert(0, shape);
            }
        }

        /// <summary>
        ///  放置到末尾
        /// </summary>
        /// <param name="shape"></param>
        public void SendToBack(CadCircularPatternBar shape)
        {
            if (Contains(shape))
            {
                _Shapes.Remove(shape);
                // Moves the bar to the end. A bar that is not in the list is ignored.
                _Shapes.Add(shape);
            }
        }

        /// <summary>
        /// 是否包含对象
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool Contains(CadCircularPatternBar shape)
        {
            return _Shapes.Contains(shape);
        }
    }
}
