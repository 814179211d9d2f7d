namespace PEX2.Classes
{
    /// <summary>
    /// Channel of a bus unit
    /// </summary>
    public interface IChannel
    {
        int ChannelId { get; set; }
        int ChannelNum { get; set; }
        /// <summary>
        /// What kind of value this holds is set by addressType.
        /// </summary>
        int Address { get; set; }
        string Name { get; set; }
        string Function();
    }
}
