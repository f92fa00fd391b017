/*
 * Exception holding only a message handed to System.Exception.
 */
namespace Geometry {
    public class HullStateException : System.Exception {
        public HullStateException(string message) : base(message) {
        }
    }
}
