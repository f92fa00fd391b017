/*
 * Exception that only passes its message to System.Exception.
 */
namespace Geometry {
    public class HullArgumentException : System.Exception {
        public HullArgumentException(string message) : base(message) {
        }
    }
}
