/*
 * Exception type carrying a message, passed to System.Exception.
 */
namespace Geometry {
    public class HullException : System.Exception {
        public HullException(string message) : base(message) {
        }
    }
}
