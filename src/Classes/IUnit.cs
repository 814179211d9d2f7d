/*
 * Declares what a bus unit exposes: bank, model, identity, firmware, label, protocol and state
 * flags, plus firmware as a decimal, its addresses and channels, and copying from a UnitAbstract.
 */
namespace PEX2.Classes
{
    /// <summary>
    /// Bus unit
    /// </summary>
    public interface IUnit
    {
        int Bank { get; set; }
        UnitTypeEnum UnitType { get; set; }
        string Id { get; set; }
        string Firmware { get; set; }
        string Label { get; set; }
        ProtocolAbstract Protocol { get; set; }
        bool Connected { get; set; }
        bool Active { get; set; }
        bool NewUnit { get; set; }
        decimal getFirmwareDec();
        int[] getAddresses();
        void copyFrom(UnitAbstract source);
        string[] getChannels();
    }
}
