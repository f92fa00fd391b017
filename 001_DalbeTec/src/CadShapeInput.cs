/*
 * Holds one named input outline: a void flag and its list of vertices.
 */
using System.Collections.Generic;

namespace DalbeTec
{
    public class CadShapeInput
    {
        public string shapeName;
        public bool isVoid;
        public List<MapPoint> vertices;
        public CadShapeInput()
        {
            // The list starts empty, so callers can add vertices without a null check.
            vertices = new List<MapPoint>();
        }
    }
}
