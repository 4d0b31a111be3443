/*
 * Names the two formatter choices a caller can pick for serialization.
 */
namespace IrisNetworkViewer
{
    public enum SerializeType
    {
        BinaryFormatter,
        SoapFormatter
    }
}
