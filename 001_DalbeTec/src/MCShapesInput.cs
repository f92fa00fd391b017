/*
 * Holds a list of CadShapeInput and a list of CadBarInput together.
 */
using System.Collections.Generic;

namespace DalbeTec
{
    public class MCShapesInput
    {
        public List<CadShapeInput> shapes;
        public List<CadBarInput> bars;
    }
}
