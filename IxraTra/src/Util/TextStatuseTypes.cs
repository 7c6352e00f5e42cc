/*
 * Lists three connection states, with Unconnect as the default zero value.
 */
namespace IxraTra.Util
{
    public enum TextStatuseTypes
    {
        Unconnect, Connecting, Connection
    }

}
