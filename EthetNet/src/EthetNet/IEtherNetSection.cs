/*
 * Contract for a section that can hand out its header bytes and its data bytes.
 */
namespace EthetNet
{
    public interface IEtherNetSection
    {
        byte[] GetHeader();
        byte[] GetData();
    }
}
