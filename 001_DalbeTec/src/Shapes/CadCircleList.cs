/*
 * Keeps an ordered list of CadCircle shapes and, when a CadShapeList is attached, repeats every
 * add and remove on that list too. Each added circle gets the list's BuddyControl, an index one
 * above the highest in use, and a name made of Prefix plus that index padded to two digits.
 * BringToFront moves a circle to position 0 and SendToBack to the end; enumeration, the indexer
 * and ToSerialization all follow that position order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalbeTec.Data;
using DalbeTec.UI;
using DalbeTec.Shape;


namespace DalbeTec.Shapes
{
 public   class CadCircleList : System.Collections.IEnumerable
    {
     public CadControl BuddyControl { get; set; }
     public CadShapeList CadShapeList { get; set; }

     private readonly List<CadCircle> _Shapes = new List<CadCircle>();

     /// <summary>
     /// Returns the live list. Changes made through it skip the naming and the CadShapeList
     /// mirroring done by Add and Remove.
     /// </summary>
     public List<CadCircle> Shapes
     {
         get
         {
             return _Shapes;
         }

     }


        #region Properties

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
     /// <summary>
     /// A new Prefix applies only to circles added afterwards; existing names keep the old one.
     /// </summary>
     private string _Prefix = "cir";

     public int Count
     {
         get
         {
             return _Shapes.Count;
         }
     }

     #endregion

      #region Methods

     public void Add(CadCircle shape)
     {
         // The shared list receives the circle before the circle gets its control, index and name.
         if (CadShapeList != null)
         {
             CadShapeList.Add(shape);
         }
         shape.BuddyControl = this.BuddyControl;
         // The new index is the highest circle index plus 1, not the count. After BringToFront or a
         // removal, indexes stay unique.
         shape.Index = GetMaxIndex();
         int indexx = shape.Index;
         string indexxx = "";
         // Indexes below 10 get a leading zero: with the default prefix, 7 gives "cir07" and 12
         // gives "cir12"; 100 and above use all their digits.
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

     public void Remove(CadCircle shape)
     {
         if (CadShapeList != null)
         {
             CadShapeList.Remove(shape);
         }
         _Shapes.Remove(shape);
     }

     public void RemoveAt(int index)
     {
         // With a shared list attached, _Shapes[index] is read first, so an out-of-range index
         // throws before either list changes.
         if (CadShapeList != null)
         {
             CadShapeList.Remove(_Shapes[index]);
         }
         _Shapes.RemoveAt(index);
     }

     public void Clear()
     {
         if (CadShapeList != null)
         {
             // Removes each circle from the shared list before clearing the local one; the loop
             // only reads _Shapes, so the enumeration is not disturbed.
             foreach (var shape in _Shapes)
             {
                 CadShapeList.Remove(shape);
             }
         }

         _Shapes.Clear();
         
         
     
     }

     public void BringToFront(CadCircle shape)
     {
         // Changes only the position, not the circle's Index or Name; a circle not in the list is
         // ignored.
         if (Contains(shape))
         {
             _Shapes.Remove(shape);
             _Shapes.Insert(0, shape);
         }
     }

     public void SendToBack(CadCircle shape)
     {
         if (Contains(shape))
         {
             _Shapes.Remove(shape);
             _Shapes.Add(shape);
         }
     }

     public bool Contains(CadCircle shape)
     {
         // List.Contains compares using the element type's Equals.
         return _Shapes.Contains(shape);
     }

     private int GetMaxIndex()
     {
         // An empty list starts at 1, so with the default prefix the first circle is named
         // "cir01".
         if (_Shapes.Count < 1)
         {
             return 1;
         }
         // Reads the highest index of any circle in the list, wherever it sits.
         return _Shapes.Max(s => s.Index) + 1;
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

     /// <summary>
     /// index is a list position, not a circle's Index property.
     /// </summary>
     public CadCircle this[int index]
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
         // Serializes one entry per circle, in list position order.
         foreach (var shape in _Shapes)
         {
             list.Add(shape.Serialization());
             
         }
         return list;
     }
     #endregion

    }
}
