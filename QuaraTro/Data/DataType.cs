/*
 * Names the two byte orders, most significant byte first or last.
 */
namespace QuaraTro.Data {
    public enum DataType {
        BigEndian,
        LittleEndian
    }
}
