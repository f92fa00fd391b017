using System;
using System.Collections.Generic;
using System.Linq;
using DalbeTec.Data;
using DalbeTec.UI;
using DalbeTec.Shape;


namespace DalbeTec.Shapes
{
 /// <summary>
 /// Single bars in drawing order. Every change is mirrored into CadShapeList when one is set.
 /// </summary>
 public   class CadSingleBarList : System.Collections.IEnumerable
    {
     public CadControl BuddyControl { get; set; }
     public CadShapeList CadShapeList { get; set; }

     private readonly List<CadSingleBar> _Shapes = new List<CadSingleBar>();



        #region Properties

     private string _Prefix = "sb";

     public int Count
     {
         get
         {
             return _Shapes.Count;
         }
     }

     #endregion

      #region Methods

     public void Add(CadSingleBar shape)
     {
         if (CadShapeList != null)
         {
             CadShapeList.Add(shape);
         }
         shape.BuddyControl = this.BuddyControl;
         // The new index is the last bar's index plus 1, not the count. After a
         // removal, indexes can repeat.
         shape.Index = GetMaxIndex();
         int indexx = shape.Index;
         string indexxx = "";
         // Indexes under 10 are padded to two digits, e.g. index 7 with the prefix "sb" gives the
         // name "sb07".
         if (indexx < 10)
         {
             indexxx = "0" + indexx;
         }
         else
         {
             indexxx = indexx.ToString();
         }
         shape.Name = _Prefix + indexxx;
         _Shapes.Add(shape);
     }

     public void Remove(CadSingleBar shape)
     {
         if (CadShapeList != null)
         {
             CadShapeList.Remove(shape);
         }
         _Shapes.Remove(shape);
     }

     public void RemoveAt(int index)
     {
         if (CadShapeList != null)
         {
             // The bar is removed from CadShapeList before it leaves _Shapes, while
             // _Shapes[index] still points to it.
             CadShapeList.Remove(_Shapes[index]);
         }
         _Shapes.RemoveAt(index);
     }

     public void Clear()
     {
         if (CadShapeList != null)
         {
             foreach (var shape in _Shapes)
             {
                 CadShapeList.Remove(shape);
             }
         }

         _Shapes.Clear();
         
         
     
     }

     private int GetMaxIndex()
     {
         if (_Shapes.Count < 1)
         {
             // An empty list starts numbering at 1.
             return 1;
         }
         // Reads the index of the last bar in the list, which is not always the highest one.
         return _Shapes[_Shapes.Count - 1].Index + 1;
     }
     #endregion

      #region IEnumerable 成员

     public System.Collections.IEnumerator GetEnumerator()
     {
         foreach (var shape in _Shapes)
         {
             yield return shape;
         }
     }

     #endregion
     #region Indexer

     public CadSingleBar this[int index]
     {
         get
         {
             return _Shapes[index];
         }
     }

     #endregion
     #region Store
     public List<ShapeSerialization> ToSerialization()
     {
         List<ShapeSerialization> list = new List<ShapeSerialization>();
         foreach (var shape in _Shapes)
         {
             list.Add(shape.Serialization());
             
         }
         return list;
     }
     #endregion

    }
}
